/*
 * Logging service that the component creates with its parameters and itself and provides as
 * ILoggingService. Start runs PerformPartStarting, and LogFile returns the single readonly central
 * log as ILog.
 */
using torneTec.Veos.Components.Foundation.Contracts;
using torneTec.Veos.Components.Foundation.Contracts.Services;
using torneTec.Veos.Components.Foundation.Logging;
using torneTec.Veos.Libraries.VeosCore.Logging;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices
{
    internal sealed partial class ComponentLoggingService : ILoggingService, IApplicationService
    {
        private ApplicationCoreServicesParameters parameters;
        private IEntryPointPart entryPointPart;

        private readonly LogFile logFile; // central logging

        public void Start()
        {
            PerformPartStarting();
        }

        public ILog LogFile
        {
            get
            {
                return logFile;
            }
        }
    }
}
