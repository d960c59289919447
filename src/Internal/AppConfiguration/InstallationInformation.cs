using System;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using torneTec.Veos.Configurations.General.SessionManager;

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

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallationInformation" /> class from the session manager that the
        /// <paramref name="parameters" /> create: its installation set and its product, or a <see cref="Product" /> that is not installed.
        /// </summary>
        internal InstallationInformation(ApplicationCoreServicesParameters parameters)
        {
            VeosSessionManager sessionManager = (VeosSessionManager)(parameters.SessionManagerFactory?.Invoke() ?? new VeosSessionManager());
            installationSetId = sessionManager.CurrentInstallationSet.Id;
            currentProduct = sessionManager.CurrentProduct == null
                ? new Product(typeof(InstallationInformation).Assembly, parameters)
                : new InstalledProduct(new ProductReleaseInfo(sessionManager.CurrentInstallationSet.ReleaseName), sessionManager.CurrentProduct, parameters);
        }

        #endregion Constructors
    }
}
