/*
 * Gives a temporary directory whose path is worked out statically from the process, the owning
 * environment, an environment accessor and the multi-instance flag.
 */
using System.IO;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    using torneTec.Common.Configuration;
    using torneTec.Veos.Libraries.VeosCore.FileSystem;

    /// <summary>
    /// Implementation of the <see cref="ITemporaryDirectoryAccess" /> interface.
    /// </summary>
    internal partial class TemporaryDirectory : DirectoryAccess, ITemporaryDirectoryAccess
    {
        #region Constructors
        /// <summary>
        /// GetTemporaryDirectoryPath runs before the base constructor, so it cannot use instance
        /// state. ApplicationEnvironment passes itself as owner mid-construction, while its user
        /// and log directories are still null.
        /// </summary>
        internal TemporaryDirectory(ProcessInfo process, IApplicationEnvironment owner, IEnvironmentAccessor3 environmentAccessor, bool isMultiInstanceProcess)
            : base(new DirectoryInfo(GetTemporaryDirectoryPath(process, owner, environmentAccessor, isMultiInstanceProcess)))
        {
        }
        #endregion Constructors
        /// <summary>
        /// Static, so one lock object is shared by every TemporaryDirectory.
        /// </summary>
        private static readonly object syncRoot = new object();
    }
}
