// Stands in for the installation registry: torneTec.SessionManager.Interfaces, torneTec.Veos.Configurations.General.SessionManager
// and torneTec.Veos.Libraries.VeosCore.SessionManager. It describes the installation that the running component belongs to:
// the folder named by the environment variable VEOS_INSTALLATION_ROOT, else the folder of the running application, and the
// description (installation.json) that the folder holds; without a description no product is installed there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace torneTec.SessionManager.Interfaces
{
    /// <summary>An installation set.</summary>
    public interface IInstallationSet
    {
        /// <summary>Gets the id of the installation set.</summary>
        Guid Id { get; }

        /// <summary>Gets the release name of the installation set.</summary>
        string ReleaseName { get; }

        /// <summary>Gets the root directory of the installation.</summary>
        string RootDirectory { get; }
        /// <summary>Gets the encrypted archives of the installation.</summary>
        IEnumerable<IEncryptedArchive> EncryptedArchives { get; }
    }

    /// <summary>An installed product.</summary>
    public interface IProduct
    {
        /// <summary>Gets the major version.</summary>
        int MajorVersion { get; }

        /// <summary>Gets the minor version.</summary>
        int MinorVersion { get; }

        /// <summary>Gets the maintenance version.</summary>
        int MaintenanceVersion { get; }

        /// <summary>Gets the build version.</summary>
        int BuildVersion { get; }

        /// <summary>Gets the description.</summary>
        string Description { get; }

        /// <summary>Gets the display name.</summary>
        string DisplayName { get; }

        /// <summary>Gets the unique name.</summary>
        string UniqueName { get; }

        /// <summary>Gets the version.</summary>
        string Version { get; }

        /// <summary>Gets the user who installed the product.</summary>
        string InstallationUser { get; }

        /// <summary>Gets the installation set the product belongs to.</summary>
        IInstallationSet InstallationSet { get; }

        /// <summary>Gets the installed extensions (patches, hotfixes).</summary>
        IEnumerable<IProductExtension> ProductExtensions { get; }
    }

    /// <summary>The kind of a product extension.</summary>
    [JsonConverter(typeof(JsonStringEnumConverter<ProductExtensionType>))]
    public enum ProductExtensionType
    {
        /// <summary>A patch.</summary>
        Patch,

        /// <summary>A hotfix.</summary>
        Hotfix,
    }

    /// <summary>An installed product extension.</summary>
    public interface IProductExtension
    {
        /// <summary>Gets the kind of the extension.</summary>
        ProductExtensionType Type { get; }

        /// <summary>Gets the product version that the extension applies to.</summary>
        string Version { get; }

        /// <summary>Gets the major version.</summary>
        int MajorVersion { get; }

        /// <summary>Gets the minor version.</summary>
        int MinorVersion { get; }

        /// <summary>Gets the maintenance version.</summary>
        int MaintenanceVersion { get; }

        /// <summary>Gets the build version.</summary>
        int BuildVersion { get; }

        /// <summary>Gets the patch level.</summary>
        int PatchLevel { get; }

        /// <summary>Gets the hotfix level.</summary>
        int HotfixLevel { get; }

        /// <summary>Gets the issue id.</summary>
        string IssueId { get; }

        /// <summary>Gets the user who installed the extension.</summary>
        string InstalledBy { get; }
    }

    /// <summary>An encrypted archive of the installation.</summary>
    public interface IEncryptedArchive
    {
        /// <summary>Gets the path of the archive file.</summary>
        string FilePath { get; }
    }

    /// <summary>An encrypted archive that the description lists (relative to the installation's folder).</summary>
    internal sealed class EncryptedArchive(string filePath) : IEncryptedArchive
    {
        public string FilePath => filePath;
    }

    /// <summary>The installation in its folder, as its description gives it.</summary>
    internal sealed class Installation : IInstallationSet
    {
        public Guid Id { get; set; }

        public string ReleaseName { get; set; }

        public ProductEntry Product { get; set; }

        [JsonIgnore]
        public string RootDirectory { get; private set; }

        public string[] EncryptedArchives { get; set; } = [];

        IEnumerable<IEncryptedArchive> IInstallationSet.EncryptedArchives => Array.ConvertAll(EncryptedArchives, file => new EncryptedArchive(Path.Combine(RootDirectory, file)));

        /// <summary>Reads the installation that the running component belongs to.</summary>
        internal static Installation Load()
        {
            string root = Path.TrimEndingDirectorySeparator(Path.GetFullPath(Environment.GetEnvironmentVariable("VEOS_INSTALLATION_ROOT") ?? AppContext.BaseDirectory));
            string file = Path.Combine(root, "installation.json");
            Installation installation = File.Exists(file) ? JsonSerializer.Deserialize<Installation>(File.ReadAllText(file)) : new Installation();
            installation.RootDirectory = root;
            if (installation.Product != null)
            {
                installation.Product.InstallationSet = installation;
            }

            return installation;
        }
    }

    /// <summary>A product of the description.</summary>
    internal sealed class ProductEntry : IProduct
    {
        public string UniqueName { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string Version { get; set; }

        public string InstallationUser { get; set; }

        public ExtensionEntry[] Extensions { get; set; } = [];

        [JsonIgnore]
        public IInstallationSet InstallationSet { get; set; }

        public int MajorVersion => System.Version.Parse(Version).Major;

        public int MinorVersion => System.Version.Parse(Version).Minor;

        public int MaintenanceVersion => System.Version.Parse(Version).Build;

        public int BuildVersion => System.Version.Parse(Version).Revision;

        IEnumerable<IProductExtension> IProduct.ProductExtensions => Extensions;
    }

    /// <summary>An extension of the description.</summary>
    internal sealed class ExtensionEntry : IProductExtension
    {
        public ProductExtensionType Type { get; set; }

        public string Version { get; set; }

        public int PatchLevel { get; set; }

        public int HotfixLevel { get; set; }

        public string IssueId { get; set; }

        public string InstalledBy { get; set; }

        public int MajorVersion => System.Version.Parse(Version).Major;

        public int MinorVersion => System.Version.Parse(Version).Minor;

        public int MaintenanceVersion => System.Version.Parse(Version).Build;

        public int BuildVersion => System.Version.Parse(Version).Revision;
    }
}

namespace torneTec.Veos.Configurations.General.SessionManager
{
    using torneTec.SessionManager.Interfaces;

    /// <summary>The session manager: the installation registry.</summary>
    public sealed class VeosSessionManager
    {
        private readonly Installation installation;

        /// <summary>Creates the session manager.</summary>
        public VeosSessionManager()
        {
            installation = Installation.Load();
        }

        /// <summary>Gets the installation set that the running component belongs to.</summary>
        public IInstallationSet CurrentInstallationSet => installation;

        /// <summary>Gets the product that the running component belongs to (null if none is installed).</summary>
        public IProduct CurrentProduct => installation.Product;
    }
}

namespace torneTec.Veos.Libraries.VeosCore.SessionManager
{
    using torneTec.SessionManager.Interfaces;

    /// <summary>The restricted session manager: read access to the installation set.</summary>
    public sealed class RestrictedVeosSessionManager
    {
        private readonly Installation installation;

        /// <summary>Creates the restricted session manager.</summary>
        public RestrictedVeosSessionManager()
        {
            installation = Installation.Load();
        }

        /// <summary>Gets the installation set that the running component belongs to.</summary>
        public IInstallationSet InstallationSet => installation;
    }
}
