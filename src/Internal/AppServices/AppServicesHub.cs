/*
 * Gathers the application-level services for privileges, help, logging, encrypted archives,
 * cryptography and extensions behind IApplicationServices, and returns each one from a read-only
 * property. The only constructor visible is private, so instances come from the two static
 * factories: CreateDefault, or Create with the component parameters and environment. Every
 * property returns its readonly field, so the set of services a hub hands out is fixed once
 * construction is done, and each call returns the same object.
 */
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ExtensionService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.HelpService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.LoggingService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices;
using torneTec.Veos.Components.Foundation.Contracts.Services;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices
{
    /// <summary>
    /// The <see cref="IApplicationServices"/> interface defines the set of high-level services like help or license management.
    /// </summary>
    internal sealed partial class AppServicesHub : IApplicationServices
    {
        private readonly IApplicationEnvironmentService environmentService;
        /// <summary>
        /// Each service field is readonly, so only a constructor can set it, and afterwards the
        /// matching property keeps returning that same reference.
        /// </summary>
        private readonly torneTec.Veos.Components.ApplicationCoreServices.Privileges.IPrivilegeAccessor accessor;
        private readonly torneTec.Veos.Components.ApplicationCoreServices.Help.IHelpAccessor helpService;
        private readonly torneTec.Veos.Components.ApplicationCoreServices.LoggingService.ILogAccessor logHandler;
        private readonly torneTec.Veos.Components.ApplicationCoreServices.ArchivesService.IEncryptedArchiveService archiveHandler;
        private readonly torneTec.Veos.Components.ApplicationCoreServices.CryptographyService.ICryptographyServiceAccessor cryptographyService;
        private readonly torneTec.Veos.Components.ApplicationCoreServices.ExtensionService.IExtensionAccessor extensionAccessor;

        public torneTec.Veos.Components.ApplicationCoreServices.Help.IHelpAccessor HelpController
        {
            get
            {
                return this.helpService;
            }
        }

        /// <summary>
        /// The body is empty and the fields have no initializers, so a hub built through this
        /// constructor leaves every service field at null.
        /// </summary>
        private AppServicesHub()
        {
        }

        public torneTec.Veos.Components.ApplicationCoreServices.CryptographyService.ICryptographyServiceAccessor CryptographyServiceAccessor
        {
            get
            {
                return this.cryptographyService;
            }
        }

        public torneTec.Veos.Components.ApplicationCoreServices.LoggingService.ILogAccessor LogController
        {
            get
            {
                return this.logHandler;
            }
        }

        /// <summary>
        /// Returns a hub with no services: every accessor property on the result returns null.
        /// </summary>
        internal static IApplicationServices CreateDefault()
        {
            return new AppServicesHub();
        }

        public torneTec.Veos.Components.ApplicationCoreServices.ExtensionService.IExtensionAccessor ExtensionAccessor
        {
            get
            {
                return this.extensionAccessor;
            }
        }

        public torneTec.Veos.Components.ApplicationCoreServices.Privileges.IPrivilegeAccessor PrivilegeController
        {
            get
            {
                return this.accessor;
            }
        }

        /// <summary>
        /// Passes all three arguments to the constructor that takes them. The result is typed as
        /// IApplicationServices, so callers only see the interface.
        /// </summary>
        internal static IApplicationServices Create(ApplicationCoreServicesParameters parameters, torneTec.Veos.Components.ApplicationCoreServices.Environment.IApplicationEnvironment environment, IApplicationEnvironmentService environmentService)
        {
            return new AppServicesHub(parameters, environment, environmentService);
        }

        /// <summary>
        /// The property name differs from the field name, but it returns the same stored archive
        /// service reference.
        /// </summary>
        public torneTec.Veos.Components.ApplicationCoreServices.ArchivesService.IEncryptedArchiveService ArchiveAccessor
        {
            get
            {
                return this.archiveHandler;
            }
        }
    }
}
