using System.Collections.Generic;
using torneTec.Common.RHRTV;
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal sealed partial class FileDownloadPrivilegeHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileDownloadPrivilegeHandler"/> class.
        /// </summary>
        internal FileDownloadPrivilegeHandler(ApplicationCoreServicesParameters parameters, string name)
        {
            this.Name = name;
            this.CanDemand = true;
            this.fileList = new List<string>();
            this.HandleTransfer = (parameters.FileAccessHandleFactory ?? CreateDownloadCheck)();
            this.InformationHandle = parameters.ProductAccessInformationFactory?.Invoke() ?? new RuntimeInformationSupport(true);
            this.Description = this.InformationHandle.GetInformation(name);
        }

        /// <summary>
        /// Demands the file download privilege: the download check allows or refuses the download of the <see cref="Files"/>.
        /// </summary>
        public override bool Demand(PrivilegeDemand privilegeDemand)
        {
            lock (syncLock)
            {
                if (this.isDisposed || !this.CanDemand)
                {
                    return this.isDemanded;
                }
                this.CanDemand = false;
                this.isDemanded = this.HandleTransfer.PerformDownloadCheck(this.Files);
                this.OnPrivilegeUpdate(this.isDemanded ? PrivilegeStatus.Granted : PrivilegeStatus.Denied, this.InformationHandle.GetInformation(this.Name));
                return this.isDemanded;
            }
        }

        /// <summary>
        /// Leaves the demanded file download privilege and raises the release.
        /// </summary>
        protected override bool Leave()
        {
            lock (syncLock)
            {
                if (!this.CanLeave)
                {
                    return false;
                }
                this.isDemanded = false;
                this.CanDemand = true;
                this.OnPrivilegeUpdate(PrivilegeStatus.Released, this.InformationHandle.GetInformation(this.Name));
                return true;
            }
        }

        /// <summary>
        /// Leaves the privilege.
        /// </summary>
        public void Dispose()
        {
            if (!this.isDisposed)
            {
                this.Leave();
                this.isDisposed = true;
            }
        }
    }
}
