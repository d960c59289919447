namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal sealed partial class PrivilegeAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrivilegeAccessor"/> class with the product access privileges and the file
        /// download privilege.
        /// </summary>
        private PrivilegeAccessor(ApplicationCoreServicesParameters parameters)
        {
            this.simulationPrivilege = new PrivilegeService2(parameters, "Simulation");
            this.modelingPrivilege = new PrivilegeService2(parameters, "Modeling");
            this.adaptivePrivilege = new PrivilegeService2(parameters, "Adaptive");
            this.bypassingAccessPrivilege = new PrivilegeService2(parameters, "BypassingAccess");
            this.fileDownloadPrivilege = new FileDownloadPrivilegeHandler(parameters, "FileDownload");
        }
    }
}
