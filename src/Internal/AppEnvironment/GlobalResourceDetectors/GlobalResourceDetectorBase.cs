using System.Collections.Generic;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors
{
    /// <summary>
    /// Base class to provide access to global resources.
    /// </summary>
    internal abstract partial class GlobalResourceDetectorBase : GlobalResourceDetector
    {
        #region Constructors

        /// <summary>
        /// Protected constructor to prevent freestanding instances of this base class
        /// type.
        /// </summary>
        protected GlobalResourceDetectorBase()
        {
        }

        #endregion Constructors

        #region Protected

        protected abstract System.IO.DirectoryInfo GetGlobalResourcesInstallationRoot();
        protected abstract IEqualityComparer<string> DirectoryNameComparer { get; }

        #endregion Protected
    }
}
