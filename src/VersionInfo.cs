/*
 * Reports the running assembly's version number as a dotted string.
 */
using System.Reflection;

namespace guidude {
    public static class VersionInfo {
        public static string GetVersion() {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
