using System;
using torneTec.Common.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices;
using torneTec.Veos.Components.Foundation.Contracts.Services;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal
{
    internal sealed partial class ApplicationCoreServicesImplementation
    {
        /// <summary>
        /// Loads the configuration, the application information, the environment and the application services once.
        /// Loaded by the component's Start(); given the component's environment service, the process may hold several instances: its
        /// temporary directory is its own.
        /// </summary>
        internal void Load(ApplicationCoreServicesParameters parameters, IApplicationEnvironmentService environmentService)
        {
            lock (mutex)
            {
                if (!this.CanLoad)
                {
                    return;
                }

                this.wasConfigurationLoadingRequested = true;
                this.parameters = parameters;
                this.serviceImplementationMode = environmentService != null;
                this.envAccessor = new Lazy<IEnvironmentAccessor3>(() => parameters.CreateEnvironmentAccessor());
                this.configuration = Configuration2.Create(parameters);
                this.isConfigurationFilePresent = this.configuration.CurrentProduct.IsInstalled;
                this.applicationInformation = new ApplicationInformation(this.configuration);
                this.applicationEnvironment = new ApplicationEnvironment(parameters, this.configuration, this.applicationInformation, this.envAccessor, this.serviceImplementationMode);
                this.applicationServices = AppServicesHub.Create(parameters, this.applicationEnvironment, environmentService);
            }
        }
    }
}
