using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal sealed partial class PrivilegeAccessor
    {
        private PrivilegeAccessor(ApplicationCoreServicesParameters parameters)
        {
            throw new NotImplementedException(); // issue 6
        }
    }
}
