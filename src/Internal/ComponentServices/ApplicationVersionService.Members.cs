using System.Diagnostics;
using System.Reflection;
using torneTec.Veos.Libraries.VeosCore.Infrastructure;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices
{
    internal sealed partial class ApplicationVersionService
    {
        /// <summary>
        /// Loads the version parts and the special build label of the executing assembly.
        /// </summary>
        private void LoadApplicationVersion()
        {
            this.executingAssembly = Assembly.GetExecutingAssembly();
            FileVersionInfo versionInfo = AssemblyVersionInformation.Get(this.executingAssembly);
            this.VersionMajorPart = (uint)versionInfo.FileMajorPart;
            this.VersionMinorPart = (uint)versionInfo.FileMinorPart;
            this.VersionMaintenancePart = (uint)versionInfo.FileBuildPart;
            this.VersionBuildRevisionPart = (uint)versionInfo.FilePrivatePart;
            this.SpecialBuildLabel = versionInfo.SpecialBuild;
        }
    }
}
