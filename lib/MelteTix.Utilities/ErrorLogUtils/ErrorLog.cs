using System.IO;

namespace MelteTix.Utilities.ErrorLogUtils
{
    public static class ErrorLog
    {
        /// <summary>
        /// Appends the error, with the time, to the suite's error log in the tool's folder.
        /// </summary>
        public static void LogError(this Exception error)
        {
            var folder = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "ErrorLog.txt"), $"{DateTime.Now:s} {error}{Environment.NewLine}");
        }
    }
}
