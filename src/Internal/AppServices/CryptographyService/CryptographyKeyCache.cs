/*
 * Holds an asymmetric algorithm, its support flag and version, and a per-Version dictionary of
 * algorithms guarded by a lock object.
 */
using System;
using System.Security.Cryptography;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService
{
    internal partial class CryptographyKeyCache
    {
        internal AsymmetricAlgorithm Algorithm { get; }

        internal bool IsSupported { get; }

        internal Version Version { get; }

        private AsymmetricAlgorithm algorithm;
        private bool isSupported;

        private Version version;
        private readonly object syncRoot;
        /// <summary>
        /// Keyed by Version, so each version maps to at most one algorithm.
        /// </summary>
        private System.Collections.Generic.Dictionary<Version, AsymmetricAlgorithm> algorithmsByVersion;
    }
}
