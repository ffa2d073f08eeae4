using System.IO;
using MelteTix.Utilities;

namespace MelteTix.Repository.Repositories.Implementations
{
    /// <summary>
    /// A repository of configurations of one type, kept in a folder.
    /// </summary>
    public class GenericRepository<T>
    {
        public GenericRepository(bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
        }

        /// <summary>
        /// A read-only repository (a library) is only read from.
        /// </summary>
        protected bool IsReadOnly { get; }

        /// <summary>
        /// The folder of the configurations: by default one named after the type in the tool's folder.
        /// </summary>
        public virtual string GetPath()
        {
            return Path.Combine(AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder(), typeof(T).Name);
        }
    }
}
