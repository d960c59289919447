// Stands in for the installation registry: torneTec.SessionManager.Interfaces, torneTec.Veos.Configurations.General.SessionManager
// and torneTec.Veos.Libraries.VeosCore.SessionManager. It describes the installation that the running component belongs to.
using System;
using System.Collections.Generic;

namespace torneTec.SessionManager.Interfaces
{
    /// <summary>An installation set.</summary>
    public interface IInstallationSet
    {
        /// <summary>Gets the root directory of the installation.</summary>
        string RootDirectory { get; }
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

    /// <summary>An installed product extension.</summary>
    public interface IProductExtension
    {
    }

    /// <summary>An encrypted archive of the installation.</summary>
    public interface IEncryptedArchive
    {
    }
}

namespace torneTec.Veos.Configurations.General.SessionManager
{
    /// <summary>The session manager: the installation registry.</summary>
    public sealed class VeosSessionManager
    {
        /// <summary>Creates the session manager.</summary>
        public VeosSessionManager()
        {
            throw new NotImplementedException(); // issue 5
        }
    }
}

namespace torneTec.Veos.Libraries.VeosCore.SessionManager
{
    /// <summary>The restricted session manager.</summary>
    public sealed class RestrictedVeosSessionManager
    {
        /// <summary>Creates the restricted session manager.</summary>
        public RestrictedVeosSessionManager()
        {
            throw new NotImplementedException(); // issue 5
        }
    }
}
