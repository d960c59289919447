using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Components.ApplicationCoreServices.ArchivesService;
using torneTec.Veos.Libraries.VeosCore.SessionManager;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService
{
    internal sealed partial class EncryptedArchiveService
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="EncryptedArchiveService"/> class, which asks the restricted session manager of the
        /// <paramref name="parameters"/> for the archives.
        /// </summary>
        private EncryptedArchiveService(ApplicationCoreServicesParameters parameters)
        {
            this.parameters = parameters;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Gets the encrypted archives of the installation, which the session manager gives on the first access.
        /// </summary>
        public IEnumerable<IProductArchive> ProductArchives
        {
            get
            {
                if (!isInitialized)
                {
                    RestrictedVeosSessionManager sessionManager = parameters.CreateRestrictedVeosSessionManager();
                    encryptedArchives = sessionManager.InstallationSet.EncryptedArchives;
                    isInitialized = true;
                }
                return encryptedArchives.Select(archive => new ProductArchive(archive.FilePath));
            }
        }
        #endregion Properties
    }
}
