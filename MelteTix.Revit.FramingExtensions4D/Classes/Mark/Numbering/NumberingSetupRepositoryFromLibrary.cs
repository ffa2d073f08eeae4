/*
 * Stores numbering setup configurations as a generic repository whose folder is "Numbering Setup
 * Configurations" under the component library path from the config app-domain utility.
 */
using System.IO;
using System.Security.Policy;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    public class NumberingSetupRepositoryFromLibrary : MelteTix.Repository.Repositories.Implementations.GenericRepository<NumberingSetupConfiguration>
    {
        public NumberingSetupRepositoryFromLibrary() : base(true) { }

        /// <summary>
        /// The path is rebuilt on each call, so it follows whatever library path the utility
        /// returns then.
        /// </summary>
        public override string GetPath()
        {
            return Path.Combine(MelteTix.Utilities.AppDomainUtils.ConfigAppDomain.GetComponentLibaryPathToMetricOrImperial(),
                "Numbering Setup Configurations");
        }
    }
}
