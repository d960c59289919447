using System.Timers;
using torneTec.Common.RHRTV;
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal sealed partial class PrivilegeService2
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivilegeService2"/> class for the product feature <paramref name="name"/>.
        /// </summary>
        internal PrivilegeService2(ApplicationCoreServicesParameters parameters, string name)
        {
            this.Name = name;
            this.CanDemand = true;
            this.PrimaryHandler = parameters.ProductAccessHandleFactory?.Invoke() ?? new RuntimeInformationSupport(true);
            this.SecondaryHandler = parameters.ProductAccessVerificationHandleFactory?.Invoke() ?? new RuntimeInformationSupport(true);
            this.CookieInformationProvider = parameters.ProductAccessInformationFactory?.Invoke() ?? new RuntimeInformationSupport(true);
            this.Description = this.CookieInformationProvider.GetInformation(name);
            this.Timer = new Timer((parameters.ProductAccessUpdateFactory ?? GetProductAccessUpdateHandle)().UpdateInterval * 1000);
            this.Timer.Elapsed += this.OnUpdateTimerElapsed;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Demands the product access privilege: the primary licence handler grants or refuses it.
        /// </summary>
        public override bool Demand(PrivilegeDemand privilegeDemand)
        {
            lock (SyncRoot)
            {
                if (this.disposed || !this.CanDemand)
                {
                    return this.isAccessGranted;
                }
                this.CanDemand = false;
                this.isAccessGranted = this.PrimaryHandler.RequestAccess(this.Name);
                this.OnPrivilegeUpdate(this.isAccessGranted ? PrivilegeStatus.Granted : PrivilegeStatus.Denied, this.CookieInformationProvider.GetInformation(this.Name));
                if (privilegeDemand == PrivilegeDemand.Continuous)
                {
                    this.Timer.Start();
                }
                return this.isAccessGranted;
            }
        }

        /// <summary>
        /// Releases the product access privilege.
        /// </summary>
        public override bool Release()
        {
            return this.Leave();
        }

        protected override bool Leave()
        {
            lock (SyncRoot)
            {
                if (!this.CanLeave)
                {
                    return false;
                }
                this.Timer.Stop();
                this.isAccessGranted = false;
                this.CanDemand = true;
                this.OnPrivilegeUpdate(PrivilegeStatus.Released, this.CookieInformationProvider.GetInformation(this.Name));
                return true;
            }
        }

        /// <summary>
        /// Verifies the demanded product access again with the secondary licence handler; a change is raised as update.
        /// </summary>
        private void RefreshProductAccess()
        {
            lock (SyncRoot)
            {
                if (this.CanDemand || this.SecondaryHandler.RequestAccess(this.Name) == this.isAccessGranted)
                {
                    return;
                }
                this.isAccessGranted = !this.isAccessGranted;
                this.OnPrivilegeUpdate(this.isAccessGranted ? PrivilegeStatus.Granted : PrivilegeStatus.Denied, this.CookieInformationProvider.GetInformation(this.Name));
            }
        }

        public void Dispose()
        {
            if (!this.disposed)
            {
                this.Leave();
                this.Timer.Dispose();
                this.disposed = true;
            }
        }

        #endregion Methods
    }
}
