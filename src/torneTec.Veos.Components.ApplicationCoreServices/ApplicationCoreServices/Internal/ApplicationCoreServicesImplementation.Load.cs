using System;
using torneTec.Veos.Components.Foundation.Contracts.Services;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal
{
    internal sealed partial class ApplicationCoreServicesImplementation
    {
        /// <summary>
        /// Loads the configuration, the application information, the environment and the application services once.
        /// </summary>
        internal void Load(ApplicationCoreServicesParameters parameters, IApplicationEnvironmentService environmentService)
        {
            throw new NotImplementedException();
        }
    }
}
