using System;
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal sealed partial class PrivilegeService2
    {
        /// <summary>
        /// Demands the product access privilege.
        /// </summary>
        public override bool Demand(PrivilegeDemand privilegeDemand)
        {
            throw new NotImplementedException(); // issue 6
        }

        /// <summary>
        /// Releases the product access privilege.
        /// </summary>
        public override bool Release()
        {
            throw new NotImplementedException(); // issue 6
        }

        protected override bool Leave()
        {
            throw new NotImplementedException(); // issue 6
        }

        private void RefreshProductAccess()
        {
            throw new NotImplementedException(); // issue 6
        }

        public void Dispose()
        {
            throw new NotImplementedException(); // issue 6
        }
    }
}
