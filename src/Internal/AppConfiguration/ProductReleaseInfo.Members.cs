using System.Linq;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    internal partial class ProductReleaseInfo
    {
        #region Fields

        private const string VersionLabelVariable = "VEOS_VERSION_LABEL";

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductReleaseInfo" /> class.
        /// </summary>
        /// <param name="releaseName">The release name of the installation set.</param>
        internal ProductReleaseInfo(string releaseName)
        {
            this.releaseName = releaseName;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Validates the installed product: it is installed, named and belongs to a release.
        /// </summary>
        internal static bool ValidateProduct(InstalledProduct product)
        {
            return product.IsInstalled && !string.IsNullOrEmpty(product.UniqueName) && !string.IsNullOrEmpty(product.ReleaseName);
        }

        /// <summary>
        /// Gets the highest installed extension of the product (null if none).
        /// </summary>
        internal static IProductExtension GetHighestProductExtension(IProduct product, bool includeHotfixes)
        {
            return product.InstallationExtensions
                .Where(extension => includeHotfixes || extension.Type != ProductExtensionKind.Hotfix)
                .OrderBy(extension => (extension.MajorVersion, extension.MinorVersion, extension.MaintenanceVersion, extension.BuildVersion, extension.PatchLevel, extension.HotfixLevel))
                .LastOrDefault();
        }

        /// <summary>
        /// Gets the version label that the parameters give: the variable <see cref="VersionLabelVariable" /> of their environment accessor.
        /// </summary>
        internal static bool TryGetLabel(ApplicationCoreServicesParameters parameters, out string label)
        {
            label = parameters.CreateEnvironmentAccessor().GetEnvironmentVariable(VersionLabelVariable);
            return !string.IsNullOrEmpty(label);
        }

        /// <summary>
        /// Returns a descriptive version string of the extension, e.g. "4.2.1.0 Patch 2 Hotfix 1".
        /// </summary>
        internal static string ToDescriptiveVersionString(IProductExtension extension)
        {
            return extension.Version + " Patch " + extension.PatchLevel + (extension.HotfixLevel != 0 ? " Hotfix " + extension.HotfixLevel : string.Empty);
        }

        #endregion Methods
    }
}
