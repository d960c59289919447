using System;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    internal partial class ProductReleaseInfo
    {
        /// <summary>
        /// Validates the installed product.
        /// </summary>
        internal static bool ValidateProduct(InstalledProduct product)
        {
            throw new NotImplementedException(); // issue 5
        }

        /// <summary>
        /// Gets the highest installed extension of the product.
        /// </summary>
        internal static IProductExtension GetHighestProductExtension(IProduct product, bool includeHotfixes)
        {
            throw new NotImplementedException(); // issue 5
        }

        /// <summary>
        /// Gets the version label that the parameters give.
        /// </summary>
        internal static bool TryGetLabel(ApplicationCoreServicesParameters parameters, out string label)
        {
            throw new NotImplementedException(); // issue 5
        }

        /// <summary>
        /// Returns a descriptive version string of the extension.
        /// </summary>
        internal static string ToDescriptiveVersionString(IProductExtension extension)
        {
            throw new NotImplementedException(); // issue 5
        }
    }
}
