// Stands in for torneTec.Veos.Libraries.VeosCore.Infrastructure and .Windows (the maker's base library):
// the version resource of an assembly file and the process's main window.
using System;
using System.Diagnostics;
using System.Reflection;

namespace torneTec.Veos.Libraries.VeosCore.Infrastructure
{
    /// <summary>Reads the version resource of an assembly file.</summary>
    public static class AssemblyVersionInformation
    {
        /// <summary>Gets the version resource of the file of <paramref name="assembly" />.</summary>
        public static FileVersionInfo Get(Assembly assembly)
        {
            return FileVersionInfo.GetVersionInfo(assembly.Location);
        }
    }
}

namespace torneTec.Veos.Libraries.VeosCore.Windows
{
    /// <summary>The main window of this process.</summary>
    public static class ApplicationWindow
    {
        /// <summary>Gets the handle of this process's main window (zero if it has none).</summary>
        public static IntPtr MainWindowHandle => Process.GetCurrentProcess().MainWindowHandle;
    }
}
