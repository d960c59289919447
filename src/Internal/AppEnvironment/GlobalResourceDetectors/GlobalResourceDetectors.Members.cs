using System;
using System.IO;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors
{
    internal abstract partial class GlobalResourceDetectorBase
    {
        /// <summary>
        /// Finds the global resource folder named <paramref name="name" /> under the installation root.
        /// </summary>
        public override IDirectoryAccess FindGlobalResourceByName(string name)
        {
            throw new NotImplementedException(); // issue 5
        }
    }

    internal sealed partial class LinuxGlobalResourceDetector
    {
        protected override DirectoryInfo GetGlobalResourcesInstallationRoot()
        {
            throw new NotImplementedException(); // issue 5
        }
    }

    internal sealed partial class WindowsGlobalResourceDetector
    {
        protected override DirectoryInfo GetGlobalResourcesInstallationRoot()
        {
            throw new NotImplementedException(); // issue 5
        }
    }
}
