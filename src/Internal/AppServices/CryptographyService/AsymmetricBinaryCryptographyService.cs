using torneTec.Veos.Components.ApplicationCoreServices.CryptographyService;
using System.Security.Cryptography;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService
{
    /// <summary>
    /// Asymmetric cryptography service for encryption and decryption of data in binary stream format.
    /// </summary>
    internal partial class AsymmetricBinaryCryptographyService : IBinaryCryptographyService
    {
        #region Properties

        internal AsymmetricAlgorithm AsymmetricAlgorithm
        {
            get { return asymmetricAlgorithm; }
            private init { asymmetricAlgorithm = value; }
        }

        /// <summary>
        /// Gets the version of the currently used public key in string representation.
        /// </summary>
        public string Version
        {
            get { return version; }
            private set { version = value; }
        }

        /// <summary>
        /// Returns, whether this instance is associated to a specific version only (returned by
        /// <see cref="Version" />).
        /// </summary>
        public bool IsSpecificVersion
        {
            get { return isSpecificVersion; }
            private set { isSpecificVersion = value; }
        }
        #endregion Properties

        private readonly AsymmetricAlgorithm asymmetricAlgorithm;
        private string version;
        private bool isSpecificVersion;
    }
}
