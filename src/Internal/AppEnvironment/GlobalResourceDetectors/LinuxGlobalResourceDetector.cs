/*
 * Linux variant of the global resource detector. GlobalResourceEnumerable.CreateDetector builds it
 * only when OperatingSystem.IsLinux() is true, which matches the platform attribute.
 */
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors
{
    /// <summary>
    /// Provides access to global resources on Linux systems.
    /// </summary>
    [SupportedOSPlatform("linux")]
    internal sealed partial class LinuxGlobalResourceDetector : GlobalResourceDetectorBase
    {
        #region Fields
        /// <summary>
        /// Readonly, so it is set only during construction and stays the same for the detector's
        /// lifetime.
        /// </summary>
        private readonly IEqualityComparer<string> directoryNameComparer;
        #endregion Fields

        protected override IEqualityComparer<string> DirectoryNameComparer => directoryNameComparer;
    }
}
