using torneTec.Veos.Components.ApplicationCoreServices.ArchivesService;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService
{
    /// <summary>
    /// Implementation of the <see cref="IProductArchive" />.
    /// </summary>
    internal sealed partial class ProductArchive : IProductArchive
    {
        #region Fields
        private readonly string filePath;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets the associated file path
        /// </summary>
        public string FilePath => filePath;
        #endregion Properties
    }
}
