using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Components.ApplicationCoreServices.CryptographyService;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService
{
    internal sealed partial class CryptographyServiceAccessor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CryptographyServiceAccessor"/> class with the keys <paramref name="name"/> of the
        /// configuration folder: a service for each key version and one under the <paramref name="name"/> for the product version.
        /// </summary>
        private CryptographyServiceAccessor(IApplicationEnvironment environment, string name)
        {
            CryptographyKeyCache keyCache = new CryptographyKeyCache(environment.ApplicationRootDirectory.ConfigFolder.FullPath, name, environment.ProductVersion);
            cryptographyServices = keyCache.AlgorithmsByVersion.ToDictionary(key => key.Key.ToString(), key => (IBinaryCryptographyService)new AsymmetricBinaryCryptographyService(key.Value, key.Key.ToString(), true));
            if (keyCache.IsSupported)
            {
                cryptographyServices.Add(name, new AsymmetricBinaryCryptographyService(keyCache.Algorithm, keyCache.Version.ToString(), false));
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the cryptography services: one for each key version and one for the key of the product version.
        /// </summary>
        public IEnumerable<IBinaryCryptographyService> CryptographyServices => cryptographyServices.Values;

        #endregion Properties
    }
}
