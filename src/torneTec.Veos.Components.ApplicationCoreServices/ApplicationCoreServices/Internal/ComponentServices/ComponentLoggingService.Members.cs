using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices
{
    internal sealed partial class ComponentLoggingService
    {
        /// <summary>
        /// Implements the <see cref="Foundation.Contracts.Services.IApplicationService.Stop"/> method.
        /// </summary>
        public void Stop()
        {
            throw new NotImplementedException(); // issue 4
        }

        /// <summary>
        /// Records the starting part in the central log.
        /// </summary>
        private void PerformPartStarting()
        {
            throw new NotImplementedException(); // issue 4
        }
    }
}
