using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Configuration
{
    /// <summary>
    /// Defines the configuration of the application: the current product of the current installation set.
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>
        /// Gets an <see cref="IProduct" /> instance of the current product.
        /// </summary>
        IProduct CurrentProduct { get; }

        /// <summary>
        /// Gets a <see cref="Guid" /> of the current installation set instance.
        /// </summary>
        Guid InstallationSetInstanceGuid { get; }
    }

    /// <summary>
    /// Defines a product.
    /// </summary>
    public interface IProduct
    {
        /// <summary>
        /// Gets the build version of the product
        /// </summary>
        uint BuildVersion { get; }

        /// <summary>
        /// Gets the effective product version of the product
        /// </summary>
        IProductVersion EffectiveProductVersion { get; }

        /// <summary>
        /// Gets the version label of the product
        /// </summary>
        string Label { get; }

        /// <summary>
        /// Gets the running user
        /// </summary>
        string User { get; }

        /// <summary>
        /// Gets the unique name of the product
        /// </summary>
        string UniqueName { get; }

        /// <summary>
        /// Gets the release name of the product
        /// </summary>
        string ReleaseName { get; }

        /// <summary>
        /// States whether the product has a label
        /// </summary>
        bool HasLabel { get; }

        /// <summary>
        /// Gets the displayed of the product
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// States whether the product is installed
        /// </summary>
        bool IsInstalled { get; }

        /// <summary>
        /// Gets the minor version of the product
        /// </summary>
        uint MinorVersion { get; }

        /// <summary>
        /// Gets the installation extensions of the product
        /// </summary>
        IProductExtension[] InstallationExtensions { get; }

        /// <summary>
        /// Gets the major version of the product
        /// </summary>
        uint MajorVersion { get; }

        /// <summary>
        /// Gets the description of the product
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the maintenance version of the product
        /// </summary>
        uint MaintenanceVersion { get; }

        /// <summary>
        /// Gets the relative path of the product
        /// </summary>
        string RelativePath { get; }

        /// <summary>
        /// Gets the product version
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Gets the highest installed product extension.
        /// </summary>
        /// <param name="includeHotfixes">States whether hotfixes are taken into account.</param>
        IProductExtension GetHighestProductExtension(bool includeHotfixes = true);
    }

    /// <summary>
    /// Defines an installed extension (patch or hotfix) of a product.
    /// </summary>
    public interface IProductExtension
    {
        /// <summary>
        /// Gets the kind of the extension.
        /// </summary>
        ProductExtensionKind Type { get; }

        /// <summary>
        /// Gets the version string.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Gets the issue id.
        /// </summary>
        string IssueId { get; }

        /// <summary>
        /// Gets the user who installed the extension.
        /// </summary>
        string InstalledBy { get; }

        /// <summary>
        /// Gets the major version.
        /// </summary>
        uint MajorVersion { get; }

        /// <summary>
        /// Gets the minor version.
        /// </summary>
        uint MinorVersion { get; }

        /// <summary>
        /// Gets the maintenance version.
        /// </summary>
        uint MaintenanceVersion { get; }

        /// <summary>
        /// Gets the build version.
        /// </summary>
        uint BuildVersion { get; }

        /// <summary>
        /// Gets the patch level.
        /// </summary>
        uint PatchLevel { get; }

        /// <summary>
        /// Gets the hotfix level.
        /// </summary>
        uint HotfixLevel { get; }

        /// <summary>
        /// Gets the version number.
        /// </summary>
        uint VersionNumber { get; }

        /// <summary>
        /// Returns a descriptive version string of the extension.
        /// </summary>
        string ToDescriptiveVersionString();
    }

    /// <summary>
    /// Defines the kind of a product extension.
    /// </summary>
    public enum ProductExtensionKind
    {
        /// <summary>
        /// A patch.
        /// </summary>
        Patch,

        /// <summary>
        /// A hotfix.
        /// </summary>
        Hotfix,
    }

    /// <summary>
    /// Defines the version of a product.
    /// </summary>
    public interface IProductVersion
    {
        /// <summary>
        /// Gets the major version part.
        /// </summary>
        uint MajorVersionPart { get; }

        /// <summary>
        /// Gets the minor version part.
        /// </summary>
        uint MinorVersionPart { get; }

        /// <summary>
        /// Gets the maintenance version part.
        /// </summary>
        uint MaintenanceVersionPart { get; }

        /// <summary>
        /// Gets the build version part.
        /// </summary>
        uint BuildVersionPart { get; }

        /// <summary>
        /// Gets the patch level.
        /// </summary>
        uint PatchLevel { get; }

        /// <summary>
        /// Gets the hotfix level.
        /// </summary>
        uint HotfixLevel { get; }

        /// <summary>
        /// Gets the release name.
        /// </summary>
        string ReleaseName { get; }
    }

    /// <summary>
    /// Defines the information about the current application.
    /// </summary>
    public interface IApplicationInformation
    {
        /// <summary>
        /// Gets the AssemblyVersion of the executing tool dll.
        /// </summary>
        string ApplicationVersionAsString { get; }

        /// <summary>
        /// Gets the vendors name.
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// Gets the application version.
        /// </summary>
        Version ApplicationVersion { get; }

        /// <summary>
        /// Sets the readable name of the application.
        /// </summary>
        string ApplicationReadableName { set; }

        /// <summary>
        /// Gets the product version.
        /// </summary>
        string ProductVersionAsString { get; }

        /// <summary>
        /// Gets the application's name.
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Returns the string form of the vendors name.
        /// </summary>
        /// <returns>The vendor's short name.</returns>
        string GetVendorsShortName();
    }
}
