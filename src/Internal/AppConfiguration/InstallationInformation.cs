using System;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    /// <summary>
    /// Provides information about the current installation.
    /// </summary>
    internal sealed class InstallationInformation : IInstallationInformation
    {
        #region Fields

        private readonly Guid installationSetId;

        private readonly IProduct currentProduct;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the current product.
        /// </summary>
        public IProduct CurrentProduct
        {
            get { return currentProduct; }
        }

        /// <summary>
        /// Gets a <see cref="Guid" /> of the current installation set
        /// </summary>
        public Guid InstallationSetId
        {
            get { return installationSetId; }
        }
        #endregion Properties
    }
}
