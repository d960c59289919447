using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.LoggingService
{
    internal sealed partial class LogAccessor
    {
        private LogAccessor()
        {
            throw new NotImplementedException(); // issue 6
        }

        public void Dispose()
        {
            throw new NotImplementedException(); // issue 6
        }
    }
}
