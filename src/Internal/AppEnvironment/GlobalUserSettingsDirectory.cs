/*
 * Exposes subfolders of the global user settings directory as read-only properties, each returning
 * a stored directory-access object.
 */
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    internal partial class GlobalUserSettingsDirectory : DirectoryAccess, IGlobalUserSettingsDirectoryAccess
    {
        public IDirectoryAccess DecryptedTargetCode => targetCode;

        /// <summary>
        /// UtilityDemos reads the field named demoFiles, while DecryptedDemos below reads the
        /// separate decryptedDemoFiles field.
        /// </summary>
        public IDirectoryAccess UtilityDemos => demoFiles;

        public IDirectoryAccess DecryptedDemos => decryptedDemoFiles;

        public IDirectoryAccess Utilities => utilities;
    }
}
