using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.HelpService
{
    internal sealed partial class HelpAccessor
    {
        private HelpAccessor(ApplicationCoreServicesParameters parameters)
        {
            throw new NotImplementedException(); // issue 6
        }

        public void Dispose()
        {
            throw new NotImplementedException(); // issue 6
        }
    }
}
