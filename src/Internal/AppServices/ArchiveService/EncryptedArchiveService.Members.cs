using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Components.ApplicationCoreServices.ArchivesService;
using torneTec.Veos.Libraries.VeosCore.SessionManager;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService
{
    internal sealed partial class EncryptedArchiveService
    {
        #region Constructors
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
                if (!this.isInitialized)
                {
                    RestrictedVeosSessionManager sessionManager = this.parameters.CreateRestrictedVeosSessionManager();
                    this.encryptedArchives = sessionManager.InstallationSet.EncryptedArchives;
                    this.isInitialized = true;
                }
                return this.encryptedArchives.Select(archive => new ProductArchive(archive.FilePath));
            }
        }
        #endregion Properties
    }
}
