using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService
{
    /// <summary>
    /// The public keys <c>name_version.pem</c> of a folder by version, and the key for a product version: the newest one not newer than it.
    /// </summary>
    internal partial class CryptographyKeyCache
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CryptographyKeyCache"/> class with the keys <paramref name="name"/> of the
        /// <paramref name="folder"/> and the key for the <paramref name="productVersion"/>.
        /// </summary>
        internal CryptographyKeyCache(string folder, string name, Version productVersion)
        {
            algorithmsByVersion = new Dictionary<Version, AsymmetricAlgorithm>();
            foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder, name + "_*.pem") : Array.Empty<string>())
            {
                RSA key = RSA.Create();
                key.ImportFromPem(File.ReadAllText(file));
                algorithmsByVersion[Version.Parse(Path.GetFileNameWithoutExtension(file).Substring(name.Length + 1))] = key;
            }
            Version = algorithmsByVersion.Keys.Where(keyVersion => keyVersion <= productVersion).Max();
            IsSupported = Version != null;
            Algorithm = IsSupported ? algorithmsByVersion[Version] : null;
        }

        /// <summary>
        /// Gets the keys by version.
        /// </summary>
        internal IReadOnlyDictionary<Version, AsymmetricAlgorithm> AlgorithmsByVersion => algorithmsByVersion;
    }
}
