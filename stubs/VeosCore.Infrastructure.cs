// Stands in for torneTec.Veos.Libraries.VeosCore.Infrastructure and .Windows (the maker's base library):
// the version resource of an assembly file; the Windows namespace that the privileges import.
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
    /// <summary>The windows of this process (the component uses none of their members).</summary>
    public static class ApplicationWindow
    {
    }
}
