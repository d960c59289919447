/*
 * Windows variant of the global resource detector. CreateDetector builds it only after an
 * IsWindowsVersionAtLeast(10) check, which matches the windows10.0 platform attribute.
 */
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors
{
    /// <summary>
    /// Provides access to global resources on Windows systems.
    /// </summary>
    [SupportedOSPlatform("windows10.0")]
    internal sealed partial class WindowsGlobalResourceDetector : GlobalResourceDetectorBase
    {
        #region Fields

        /// <summary>
        /// Readonly, so it is fixed at construction; the base class reads it through
        /// DirectoryNameComparer.
        /// </summary>
        private readonly IEqualityComparer<string> directoryNameComparer;
        #endregion Fields

        protected override IEqualityComparer<string> DirectoryNameComparer => directoryNameComparer;
    }
}
