using System;
using System.Reflection;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    /// <summary>
    /// Provides information about the current application.
    /// </summary>
    internal sealed class ApplicationInformation : IApplicationInformation
    {
        #region Fields

        private const string Space = " ";

        private const string ApplicationInformationKey = "ApplicationInformation";

        private readonly IConfiguration configuration;

        private Assembly assembly;

        private Version applicationVersion;

        private string applicationReadableName;

        private string vendor;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationInformation" /> class from the assembly of the tool and the
        /// current product of the <paramref name="configuration" />.
        /// </summary>
        internal ApplicationInformation(IConfiguration configuration)
        {
            this.configuration = configuration;
            assembly = typeof(ApplicationInformation).Assembly;
            Vendor = assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
            ApplicationVersion = assembly.GetName().Version;
            ApplicationVersionAsString = ApplicationVersion.ToString();
            ProductVersionAsString = configuration.CurrentProduct.Version;
            ApplicationName = Vendor + Space + configuration.CurrentProduct.DisplayName;
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Gets the AssemblyVersion of the executing tool dll.
        /// </summary>
        public string ApplicationVersionAsString { get; }

        /// <summary>
        /// Gets the vendors name.
        /// </summary>
        public string Vendor
        {
            get { return vendor; }
            private set { vendor = value; }
        }

        /// <summary>
        /// Gets the application version.
        /// </summary>
        public Version ApplicationVersion
        {
            get { return applicationVersion; }
            private set { applicationVersion = value; }
        }

        /// <summary>
        /// Sets the readable name of the application.
        /// </summary>
        public string ApplicationReadableName
        {
            set { applicationReadableName = value; }
        }

        public string ProductVersionAsString { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the string form of the vendors name.
        /// </summary>
        /// <returns>The vendor's short name.</returns>
        public string GetVendorsShortName()
        {
            return Vendor;
        }

        /// <summary>
        /// Gets the application's name.
        /// </summary>
        public string ApplicationName { get; }

        #endregion Methods
    }
}
