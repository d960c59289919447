namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors
{
    /// <summary>
    /// Creates instances of subclasses of <see cref="GlobalResourceDetector" />.
    /// </summary>
    internal sealed class GlobalResourceEnumerable
    {
        #region Fields

        private ApplicationCoreServicesParameters parameters;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalResourceEnumerable" /> class.
        /// </summary>
        internal GlobalResourceEnumerable(ApplicationCoreServicesParameters parameters)
        {
            this.parameters = parameters;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Creates the <see cref="GlobalResourceDetector" /> of this platform for the root of the installation that the restricted
        /// session manager describes (null on a platform without one).
        /// </summary>
        internal GlobalResourceDetector CreateDetector()
        {
            string root = parameters.CreateRestrictedVeosSessionManager().InstallationSet.RootDirectory;
            if (System.OperatingSystem.IsWindowsVersionAtLeast(10))
            {
                return new WindowsGlobalResourceDetector(root);
            }

            return System.OperatingSystem.IsLinux() ? new LinuxGlobalResourceDetector(root) : null;
        }
        #endregion Methods
    }
}
