using System.Reflection;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    /// <summary>
    /// Implementation of the <see cref="IProduct" /> interface.
    /// </summary>
    internal sealed class Product : IProduct
    {
        #region Fields

        private readonly bool isDefault;

        private readonly IProductExtension[] installationExtensions;

        private readonly bool isInstalled;

        private readonly bool hasLabel;

        private readonly string label;

        private readonly string displayName;

        private readonly string uniqueName;

        private readonly string version;

        private readonly string description;

        private readonly string relativePath;

        private readonly uint majorVersion;

        private readonly uint minorVersion;

        private readonly uint maintenanceVersion;

        private readonly uint buildVersion;

        private readonly string user;

        private readonly string releaseName;

        private readonly IProductVersion effectiveProductVersion;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Product" /> class: the default product, named and versioned by the
        /// <paramref name="assembly" />, where no product is installed.
        /// </summary>
        internal Product(Assembly assembly, ApplicationCoreServicesParameters parameters)
        {
            AssemblyName name = assembly.GetName();
            isDefault = true;
            installationExtensions = new IProductExtension[0];
            hasLabel = ProductReleaseInfo.TryGetLabel(parameters, out label);
            displayName = name.Name;
            uniqueName = name.Name;
            version = name.Version.ToString();
            description = string.Empty;
            relativePath = string.Empty;
            majorVersion = (uint)name.Version.Major;
            minorVersion = (uint)name.Version.Minor;
            maintenanceVersion = (uint)name.Version.Build;
            buildVersion = (uint)name.Version.Revision;
            user = System.Environment.UserName;
            releaseName = string.Empty;
            effectiveProductVersion = new ProductVersion(this);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the build version of the product
        /// </summary>
        public uint BuildVersion => buildVersion;

        /// <summary>
        /// Gets the effective product version of the product
        /// </summary>
        public IProductVersion EffectiveProductVersion => effectiveProductVersion;

        /// <summary>
        /// Gets the version label of the product
        /// </summary>
        public string Label => label;

        /// <summary>
        /// Gets the running user
        /// </summary>
        public string User => user;

        /// <summary>
        /// Gets the unique name of the product
        /// </summary>
        public string UniqueName => uniqueName;

        /// <summary>
        /// Gets the release name of the product
        /// </summary>
        public string ReleaseName => releaseName;

        /// <summary>
        /// States whether the product has a label
        /// </summary>
        public bool HasLabel => hasLabel;

        /// <summary>
        /// Gets the displayed of the product
        /// </summary>
        public string DisplayName => displayName;

        /// <summary>
        /// States whether the product is installed
        /// </summary>
        public bool IsInstalled => isInstalled;

        /// <summary>
        /// Gets the minor version of the product
        /// </summary>
        public uint MinorVersion => minorVersion;

        /// <summary>
        /// Gets the installation extensions of the product
        /// </summary>
        public IProductExtension[] InstallationExtensions => installationExtensions;

        /// <summary>
        /// Gets the major version of the product
        /// </summary>
        public uint MajorVersion => majorVersion;

        /// <summary>
        /// Gets the description of the product
        /// </summary>
        public string Description => description;
        #endregion Properties

        #region Methods
        public IProductExtension GetHighestProductExtension(bool includeHotfixes = true)
        {
            return null;
        }

        /// <summary>
        /// Gets the maintenance version of the product
        /// </summary>
        public uint MaintenanceVersion => maintenanceVersion;

        /// <summary>
        /// Gets the relative path of the product
        /// </summary>
        public string RelativePath => relativePath;

        /// <summary>
        /// Gets the product version
        /// </summary>
        public string Version => version;
        #endregion Methods
    }
}
