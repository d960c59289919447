/*
 * Keeps one privilege object each for simulation, modeling, adaptive, bypassing access and file
 * download, and exposes them through the read-only properties of IPrivilegeAccessor. Create builds
 * the accessor from the component parameters, which carry the optional handle factories.
 */
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;
using torneTec.Veos.Libraries.VeosCore.Windows;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal sealed partial class PrivilegeAccessor : IPrivilegeAccessor
    {
        /// <summary>
        /// Four fields share the product-access privilege type, and file download alone uses the
        /// file-access type. All five are readonly, so each property returns the same object for
        /// the whole lifetime of the accessor.
        /// </summary>
        private readonly IProductAccessPrivilege simulationPrivilege;

        private readonly IProductAccessPrivilege modelingPrivilege;

        private readonly IProductAccessPrivilege adaptivePrivilege;

        private readonly IProductAccessPrivilege bypassingAccessPrivilege;

        private readonly IFileAccessPrivilege fileDownloadPrivilege;

        internal static IPrivilegeAccessor Create(ApplicationCoreServicesParameters parameters)
        {
            return new PrivilegeAccessor(parameters);
        }

        public IFileAccessPrivilege FileDownloadPrivilege
        {
            get
            {
                return this.fileDownloadPrivilege;
            }
        }

        public IProductAccessPrivilege AdaptivePrivilege
        {
            get
            {
                return this.adaptivePrivilege;
            }
        }

        public IProductAccessPrivilege ModelingPrivilege
        {
            get
            {
                return this.modelingPrivilege;
            }
        }

        public IProductAccessPrivilege SimulationPrivilege
        {
            get
            {
                return this.simulationPrivilege;
            }
        }

        public IProductAccessPrivilege BypassingAccessPrivilege
        {
            get
            {
                return this.bypassingAccessPrivilege;
            }
        }
    }
}
