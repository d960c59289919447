namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService
{
    internal sealed partial class ProductArchive
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductArchive"/> class for the archive file <paramref name="filePath"/>.
        /// </summary>
        internal ProductArchive(string filePath)
        {
            this.filePath = filePath;
        }
        #endregion Constructors
    }
}
