using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors
{
    /// <summary>
    /// Base class to provide access to global resources.
    /// </summary>
    internal abstract class GlobalResourceDetector
    {
        #region Constructors

        /// <summary>
        /// Protected constructor to prevent freestanding instances of this base class
        /// type.
        /// </summary>
        protected GlobalResourceDetector()
        {
        }

        #endregion Constructors

        public abstract IDirectoryAccess FindGlobalResourceByName(string name);
    }
}
