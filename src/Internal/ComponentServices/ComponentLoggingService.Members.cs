using torneTec.Veos.Components.Foundation.Contracts;
using torneTec.Veos.Components.Foundation.Logging;
using torneTec.Veos.Libraries.VeosCore.Logging;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices
{
    internal sealed partial class ComponentLoggingService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentLoggingService"/> class.
        /// </summary>
        /// <param name="parameters">The ApplicationCoreServices parameters.</param>
        /// <param name="entryPointPart">The part whose start the central log records.</param>
        internal ComponentLoggingService(ApplicationCoreServicesParameters parameters, IEntryPointPart entryPointPart)
        {
            this.parameters = parameters;
            this.entryPointPart = entryPointPart;
            this.logFile = new LogFile(CentralLog.FilePath);
        }

        /// <summary>
        /// Implements the <see cref="Foundation.Contracts.Services.IApplicationService.Stop"/> method.
        /// </summary>
        public void Stop()
        {
        }

        /// <summary>
        /// Records the starting part in the central log.
        /// </summary>
        private void PerformPartStarting()
        {
            this.logFile.WriteLine(ApplicationCoreServicesComponent.ServiceDisplayName + ": starting part " + this.entryPointPart.GetType().FullName);
        }
    }
}
