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
            Name = name;
            CanDemand = true;
            PrimaryHandler = parameters.ProductAccessHandleFactory?.Invoke() ?? new RuntimeInformationSupport(true);
            SecondaryHandler = parameters.ProductAccessVerificationHandleFactory?.Invoke() ?? new RuntimeInformationSupport(true);
            CookieInformationProvider = parameters.ProductAccessInformationFactory?.Invoke() ?? new RuntimeInformationSupport(true);
            Description = CookieInformationProvider.GetInformation(name);
            Timer = new Timer((parameters.ProductAccessUpdateFactory ?? GetProductAccessUpdateHandle)().UpdateInterval * 1000);
            Timer.Elapsed += OnUpdateTimerElapsed;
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
                if (disposed || !CanDemand)
                {
                    return isAccessGranted;
                }
                CanDemand = false;
                isAccessGranted = PrimaryHandler.RequestAccess(Name);
                OnPrivilegeUpdate(isAccessGranted ? PrivilegeStatus.Granted : PrivilegeStatus.Denied, CookieInformationProvider.GetInformation(Name));
                if (privilegeDemand == PrivilegeDemand.Continuous)
                {
                    Timer.Start();
                }
                return isAccessGranted;
            }
        }

        /// <summary>
        /// Releases the product access privilege.
        /// </summary>
        public override bool Release()
        {
            return Leave();
        }

        /// <summary>
        /// Leaves the demanded product access privilege: stops its verification and raises the release.
        /// </summary>
        protected override bool Leave()
        {
            lock (SyncRoot)
            {
                if (!CanLeave)
                {
                    return false;
                }
                Timer.Stop();
                isAccessGranted = false;
                CanDemand = true;
                OnPrivilegeUpdate(PrivilegeStatus.Released, CookieInformationProvider.GetInformation(Name));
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
                if (CanDemand || SecondaryHandler.RequestAccess(Name) == isAccessGranted)
                {
                    return;
                }
                isAccessGranted = !isAccessGranted;
                OnPrivilegeUpdate(isAccessGranted ? PrivilegeStatus.Granted : PrivilegeStatus.Denied, CookieInformationProvider.GetInformation(Name));
            }
        }

        /// <summary>
        /// Leaves the privilege and releases its timer.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                Leave();
                Timer.Dispose();
                disposed = true;
            }
        }

        #endregion Methods
    }
}
