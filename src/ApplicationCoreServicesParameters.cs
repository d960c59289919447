using torneTec.Common.Configuration;
using torneTec.Common.Help;
using torneTec.Common.RHFoundation.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices.Internal;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using torneTec.Veos.Libraries.VeosCore.SessionManager;

namespace torneTec.Veos.Components.ApplicationCoreServices
{
    /// <summary>
    /// Definition of any type of parameters of ApplicationCoreServices.
    /// </summary>  
    public class ApplicationCoreServicesParameters
    {
        private FileAccessHandleFactoryDelegate handleFactory;
        private ProductAccessHandleFactoryDelegate protectorHandleFactory;
        private ProductAccessVerificationFactoryDelegate verificationFactory;
        private ProductAccessInformationFactoryDelegate informationFactory;
        private ProductAccessUpdateFactoryDelegate productAccessUpdateFactory;
        private RestrictedVeosSessionManagerFactoryDelegate restrictedVeosSessionManagerFactory;
        private SessionManagerFactoryDelegate sessionManagerFactory;
        private EnvironmentAccessorFactoryDelegate environmentAccessorFactory;
        private HelpDeskFactoryDelegate helpDeskFactory;

        /// <summary>
        /// Gets or sets the factory for a product navigation window handle.
        /// </summary>
        public ProductAccessHandleFactoryDelegate ProductAccessHandleFactory { get => this.protectorHandleFactory; private set => this.protectorHandleFactory = value; }

        /// <summary>
        /// Gets or sets the factory for a service to access an environment accessor implementation.
        /// </summary>
        public EnvironmentAccessorFactoryDelegate EnvironmentAccessorFactory { get => this.environmentAccessorFactory; private set => this.environmentAccessorFactory = value; }

        /// <summary>
        /// Gets or sets the factory for a restricted veos session manager.
        /// </summary>
        public RestrictedVeosSessionManagerFactoryDelegate RestrictedVeosSessionManagerFactory { get => this.restrictedVeosSessionManagerFactory; private set => this.restrictedVeosSessionManagerFactory = value; }

        /// <summary>
        /// Gets or sets the factory for a product information handle.
        /// </summary>
        public ProductAccessInformationFactoryDelegate ProductAccessInformationFactory { get => this.informationFactory; private set => this.informationFactory = value; }

        /// <summary>
        /// Gets or sets the factory for the protector cookie verification handle.
        /// </summary>
        public ProductAccessVerificationFactoryDelegate ProductAccessVerificationHandleFactory { get => this.verificationFactory; private set => this.verificationFactory = value; }

        /// <summary>
        /// Gets or sets the factory for the file download handle.
        /// </summary>
        public FileAccessHandleFactoryDelegate FileAccessHandleFactory { get => this.handleFactory; private set => this.handleFactory = value; }

        /// <summary>
        /// Gets or sets the factory for the cookie update handle.
        /// </summary>
        public ProductAccessUpdateFactoryDelegate ProductAccessUpdateFactory { get => this.productAccessUpdateFactory; private set => this.productAccessUpdateFactory = value; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationCoreServicesParameters"/> class.
        /// </summary>
        public ApplicationCoreServicesParameters()
        {
        }

        /// <summary>
        /// Creates the restricted veos session manager by its factory, else the session manager library's own.
        /// </summary>
        internal RestrictedVeosSessionManager CreateRestrictedVeosSessionManager()
        {
            return (RestrictedVeosSessionManager)(this.RestrictedVeosSessionManagerFactory?.Invoke() ?? new RestrictedVeosSessionManager());
        }

        /// <summary>
        /// Creates the environment accessor by its factory, else the configuration library's own.
        /// </summary>
        internal IEnvironmentAccessor3 CreateEnvironmentAccessor()
        {
            return this.EnvironmentAccessorFactory?.Invoke() ?? new EnvironmentAccessor();
        }

        /// <summary>
        /// Gets or sets the factory for a veos session manager.
        /// </summary>
        public SessionManagerFactoryDelegate SessionManagerFactory { get => this.sessionManagerFactory; private set => this.sessionManagerFactory = value; }

        /// <summary>
        /// Gets or sets the factory for a help desk.
        /// </summary>
        public HelpDeskFactoryDelegate HelpDeskFactory { get => this.helpDeskFactory; private set => this.helpDeskFactory = value; }

        /// <summary>
        /// This delegate defines the factory for a product navigation window handle.
        /// </summary>
        public delegate ISimpleRHandler ProductAccessHandleFactoryDelegate();

        /// <summary>
        /// This delegate defines the factory for the protector cookie verification handle.
        /// </summary>
        public delegate ISimpleRHandler ProductAccessVerificationFactoryDelegate();

        /// <summary>
        /// This delegate defines the factory for the file download handle.
        /// </summary>
        public delegate IPerformDownloadCheck FileAccessHandleFactoryDelegate();

        /// <summary>
        /// This delegate defines the factory for a product information handle.
        /// </summary>
        public delegate ICookieInformationProvider ProductAccessInformationFactoryDelegate();

        /// <summary>
        /// This delegate defines the factory for the cookie update handle.
        /// </summary>
        public delegate IProductAccessUpdateHandle ProductAccessUpdateFactoryDelegate();

        /// <summary>
        /// This delegate defines the factory for a restricted veos session manager.
        /// </summary>
        public delegate object RestrictedVeosSessionManagerFactoryDelegate();

        /// <summary>
        /// This delegate defines the factory for a veos session manager.
        /// </summary>
        public delegate object SessionManagerFactoryDelegate();

        /// <summary>
        /// This delegate defines the factory for a service to access an environment accessor implementation.
        /// </summary>
        public delegate IEnvironmentAccessor3 EnvironmentAccessorFactoryDelegate();

        /// <summary>
        /// This delegate defines the factory to initialize the help desk instance.
        /// </summary>
        public delegate IHelpDesk HelpDeskFactoryDelegate();
    }
}
