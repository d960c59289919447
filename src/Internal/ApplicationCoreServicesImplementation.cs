/*
 * Holds the environment, configuration, application services and application information behind
 * IApplicationCoreServices, and reads each one straight from a field. The constructor sets
 * nothing, so until the component's Start calls Load, every object property returns null and every
 * flag is false.
 */
using torneTec.Common.Help;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal
{
    internal sealed partial class ApplicationCoreServicesImplementation : IApplicationCoreServices
    {
        // results of lazy implementations
        private IApplicationEnvironment applicationEnvironment;
        private IConfiguration configuration;
        private IApplicationServices applicationServices;
        private IApplicationInformation applicationInformation;

        private bool isConfigurationFilePresent;
        private bool wasConfigurationLoadingRequested;
        private Lazy<Common.Configuration.IEnvironmentAccessor3> envAccessor;

        // parameters for initialization
        private ApplicationCoreServicesParameters parameters;
        private bool serviceImplementationMode;

        /// <summary>
        /// Static, so a single lock is shared by every instance.
        /// </summary>
        private static readonly object mutex = new object();

        public bool IsConfigurationAvailable => this.isConfigurationFilePresent;

        public IApplicationServices ApplicationServices => this.applicationServices;

        public ApplicationCoreServicesImplementation()
        {
        }

        /// <summary>
        /// True until loading has been requested once, which makes the request a one-time step.
        /// </summary>
        private bool CanLoad => !this.wasConfigurationLoadingRequested;

        public bool IsEnvironmentAvailable => this.isConfigurationFilePresent;

        public bool IsApplicationInformationAvailable => this.isConfigurationFilePresent;

        public IConfiguration ApplicationConfiguration => this.configuration;

        public IApplicationInformation ApplicationInformation => this.applicationInformation;

        /// <summary>
        /// The three other availability flags depend on the configuration file being found, but
        /// this one only reports that loading was requested, so it can be true when no file was
        /// found.
        /// </summary>
        public bool IsApplicationServicesAvailable => this.wasConfigurationLoadingRequested;

        public IApplicationEnvironment ApplicationEnvironment => this.applicationEnvironment;

        private bool CanLoadConfiguration { get; set; }
    }
}
