using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using System;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    /// <summary>
    /// Implementation of the <see cref="IConfiguration" /> interface.
    /// </summary>
    internal class Configuration2 : IConfiguration
    {
        #region Fields
        private const string InstallationInformationKey = "InstallationInformation";

        private readonly IInstallationInformation installationInformation;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets an <see cref="IProduct" /> instance of the current product.
        /// </summary>
        public IProduct CurrentProduct { get; }

        /// <summary>
        /// Gets a <see cref="Guid" /> of the current installation set instance.
        /// </summary>
        public Guid InstallationSetInstanceGuid { get; }
        #endregion Properties

        #region Constructors
        private Configuration2(IInstallationInformation data)
        {
            installationInformation = data;
            CurrentProduct = data.CurrentProduct;
            InstallationSetInstanceGuid = data.InstallationSetId;
        }
        #endregion Constructors

        #region Internals
        /// <summary>
        /// Creates the configuration of the installation that the session manager of the <paramref name="parameters" /> describes.
        /// </summary>
        internal static Configuration2 Create(ApplicationCoreServicesParameters parameters)
        {
            return new Configuration2(new InstallationInformation(parameters));
        }
        #endregion Internals
    }
}
