using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    internal partial class ProductVersion
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductVersion" /> class with the effective version of the product.
        /// </summary>
        internal ProductVersion(InstalledProduct product)
        {
            throw new NotImplementedException(); // issue 5
        }
    }

    internal sealed partial class InstalledProductExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InstalledProductExtension" /> class.
        /// </summary>
        /// <param name="instance">The session manager's product extension.</param>
        internal InstalledProductExtension(object instance) : base(instance)
        {
            throw new NotImplementedException(); // issue 5
        }
    }
}
