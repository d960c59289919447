/*
 * Gives config directory access one lock object that every instance shares, because the field is
 * static.
 */
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    internal partial class ConfigDirectoryAccess : DirectoryAccess, IConfigDirectoryAccess
    {
        private static readonly object acDirLocker = new object();
    }
}
