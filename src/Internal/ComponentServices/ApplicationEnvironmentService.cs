/*
 * Environment service handed out by the component; its Start and Stop bodies are empty, so
 * starting or stopping it changes no state.
 */
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Components.Foundation.Contracts.Services;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices
{
    internal sealed class ApplicationEnvironmentService : IApplicationEnvironmentService, IApplicationService
    {
        private ApplicationCoreServicesParameters parameters;

        public void Stop()
        {
        }

        public void Start()
        {
        }
    }
}
