using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ExtensionService
{
    internal sealed partial class ExtensionAccessor
    {
        private ExtensionAccessor(ApplicationCoreServicesParameters parameters)
        {
            throw new NotImplementedException(); // issue 6
        }
    }
}
