using System.Security.Cryptography;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService
{
    internal partial class AsymmetricBinaryCryptographyService
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AsymmetricBinaryCryptographyService"/> class with the key <paramref name="algorithm"/>
        /// of the <paramref name="version"/>.
        /// </summary>
        internal AsymmetricBinaryCryptographyService(AsymmetricAlgorithm algorithm, string version, bool isSpecificVersion)
        {
            AsymmetricAlgorithm = algorithm;
            Version = version;
            IsSpecificVersion = isSpecificVersion;
        }

        #endregion Constructors
    }
}
