/*
 * Thin wrappers that report the process's working directory and the file path of the current
 * process's main module, which is the host executable.
 */
namespace brirelia
{
    using System.Diagnostics;
    using System.IO;

    public static class EnvironmentUtil
    {
        public static string GetCurrentDirectory()
        {
            return Directory.GetCurrentDirectory();
        }

        public static string GetExecutingAssemblyLocation()
        {
            var currProcess = Process.GetCurrentProcess();
            return currProcess.MainModule.FileName;
        }
    }
}
