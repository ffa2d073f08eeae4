namespace MelteTix.Common.DTO
{
    /// <summary>
    /// A stored folder path; null while nothing is stored.
    /// </summary>
    public class PathSettings
    {
        private string _path;

        public PathSettings(string path)
        {
            _path = path;
        }

        public string GetPath() => _path;

        public void SetPath(string path) => _path = path;
    }
}
