using torneTec.Common.Configuration;
using torneTec.Common.Help;
using torneTec.Common.RHFoundation.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Components.ApplicationCoreServices.Help;
using torneTec.Veos.Components.ApplicationCoreServices.Internal;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ExtensionService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;
using torneTec.Veos.Components.Foundation.Contracts;
using torneTec.Veos.Components.Foundation.Contracts.Services;
using torneTec.Veos.Configurations.General.SessionManager;
using torneTec.Veos.Libraries.VeosCore.SessionManager;
using System;
using System.Collections.Generic;

namespace torneTec.Veos.Components
{
    /// <summary>
    /// This <see cref="ApplicationCoreServicesComponent"/> class provides the access to the implementation of the <see cref="IApplicationCoreServices"/> interface.
    /// </summary>
    public sealed class ApplicationCoreServicesComponent :
        ComponentBase,
        IServiceProvider<ILoggingService>,
        IServiceProvider<IApplicationEnvironmentService>,
        IServiceProvider<IApplicationVersionService>,
        IRunPriming,
        IExternallyDependent,
        IInitializable,
        IProvidingPort
    {
        internal const string ServiceDisplayName = "Core Services";
        internal const int StartupPriority = 99;
        internal const int ComponentIdentifier = 1535;

        // services
        private readonly ComponentLoggingService loggingService;
        private readonly IApplicationEnvironmentService environmentService;
        private readonly IApplicationVersionService versionService;

        private ApplicationCoreServicesImplementation applicationCore;

        private readonly ApplicationCoreServicesParameters parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationCoreServicesComponent"/> class.
        /// </summary>
        public ApplicationCoreServicesComponent()
        {
            this.parameters = new ApplicationCoreServicesParameters();
            this.loggingService = new ComponentLoggingService(this.parameters, this);
            this.environmentService = new ApplicationEnvironmentService();
            this.versionService = new ApplicationVersionService();
            this.applicationCore = new ApplicationCoreServicesImplementation();
        }

        /// <summary>
        /// Gets the implementation of the <see cref="IApplicationCoreServices"/> interface.
        /// </summary>
        public IApplicationCoreServices ApplicationCoreServices
        {
            get
            {
                return this.applicationCore;
            }
        }

        /// <summary>
        /// Gets the ApplicationCoreServices parameters.
        /// </summary>
        public ApplicationCoreServicesParameters Parameters
        {
            get
            {
                return this.parameters;
            }
        }

        /// <summary>
        /// Gets the service implementation of <see cref="IApplicationEnvironmentService"/>.
        /// </summary>
        IApplicationEnvironmentService IServiceProvider<IApplicationEnvironmentService>.GetProvidedServiceInstance()
        {
            return this.environmentService;
        }

        /// <summary>
        /// Gets the service implementation of <see cref="ILoggingService"/>.
        /// </summary>
        ILoggingService IServiceProvider<ILoggingService>.GetProvidedServiceInstance()
        {
            return this.loggingService;
        }

        /// <summary>
        /// Gets the service implementation of <see cref="IApplicationVersionService"/>.
        /// </summary>
        IApplicationVersionService IServiceProvider<IApplicationVersionService>.GetProvidedServiceInstance()
        {
            return this.versionService;
        }

        /// <summary>
        /// Implements the <see cref="IEntryPointPart.Start"/> method of the <see cref="IComponentPartProvider"/> interface.
        /// </summary>
        public override void Start()
        {
            this.applicationCore.Load(this.parameters, this.environmentService);
        }

        /// <summary>
        /// Gets the list of all active parts.
        /// </summary>
        public IEnumerable<IComponentPartProvider> GetActiveProviders()
        {
            yield break;
        }
    }
}
