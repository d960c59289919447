using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.HelpService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.LoggingService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService;
using torneTec.Veos.Components.Foundation.Contracts.Services;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices
{
    internal sealed partial class AppServicesHub
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppServicesHub"/> class with the services for the <paramref name="environment"/>.
        /// </summary>
        private AppServicesHub(ApplicationCoreServicesParameters parameters, IApplicationEnvironment environment, IApplicationEnvironmentService environmentService)
        {
            this.environmentService = environmentService;
            this.accessor = PrivilegeAccessor.Create(parameters);
            this.helpService = HelpAccessor.Create(parameters);
            this.logHandler = LogAccessor.Instance;
            this.archiveHandler = EncryptedArchiveService.Create(parameters);
            this.cryptographyService = CryptographyService.CryptographyServiceAccessor.Create(environment, environment.ApplicationVendor);
            this.extensionAccessor = ExtensionService.ExtensionAccessor.Create(parameters);
        }
    }
}
