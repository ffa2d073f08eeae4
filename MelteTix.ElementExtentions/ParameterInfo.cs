using Autodesk.Revit.DB;

namespace MelteTix.ElementExtentions
{
    /// <summary>
    /// A parameter by name and storage; a virtual one is backed by no element parameter.
    /// </summary>
    public class ParameterInfo
    {
        public ParameterInfo(string name, StorageType storageType)
        {
            Name = name;
            StorageType = storageType;
        }

        public string Name { get; }
        public StorageType StorageType { get; }
        public bool Virtual { get; set; }
        public string Uid { get; set; }
    }
}
