/*
 * Implements the encrypted archive service. It keeps its creation parameters, holds a sequence of
 * session-manager encrypted archives and keeps a flag that records whether it has been
 * initialized.
 */
using torneTec.Veos.Components.ApplicationCoreServices.ArchivesService;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService
{
    /// <summary>
    /// Implementation of the <see cref="IEncryptedArchiveService"/>.
    /// </summary>
    internal sealed partial class EncryptedArchiveService : torneTec.Veos.Components.ApplicationCoreServices.ArchivesService.IEncryptedArchiveService
    {
        #region Fields

        private readonly ApplicationCoreServicesParameters parameters;

        /// <summary>
        /// Declared as IEnumerable, so a lazily evaluated sequence can be enumerated again on each
        /// pass.
        /// </summary>
        private System.Collections.Generic.IEnumerable<torneTec.SessionManager.Interfaces.IEncryptedArchive> encryptedArchives;

        private bool isInitialized;

        #endregion Fields

        #region Internals
        /// <summary>
        /// Factory entry that wraps the constructor, so every instance starts from the given
        /// parameters.
        /// </summary>
        internal static EncryptedArchiveService Create(ApplicationCoreServicesParameters parameters)
        {
            return new EncryptedArchiveService(parameters);
        }
        #endregion Internals
    }
}
