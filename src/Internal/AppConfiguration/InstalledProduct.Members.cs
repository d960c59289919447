using torneTec.Veos.Components.ApplicationCoreServices.Configuration;
using SM = torneTec.SessionManager.Interfaces;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    internal partial class ProductVersion
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductVersion" /> class with the effective version of the product:
        /// its version parts and release, raised by the levels of its highest extension.
        /// </summary>
        internal ProductVersion(IProduct product)
        {
            IProductExtension highest = product.GetHighestProductExtension();
            this.majorVersionPart = product.MajorVersion;
            this.minorVersionPart = product.MinorVersion;
            this.maintenanceVersionPart = product.MaintenanceVersion;
            this.buildVersionPart = product.BuildVersion;
            this.patchLevel = highest?.PatchLevel ?? 0;
            this.hotfixLevel = highest?.HotfixLevel ?? 0;
            this.releaseName = product.ReleaseName;
        }
    }

    internal sealed partial class InstalledProductExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InstalledProductExtension" /> class.
        /// </summary>
        /// <param name="instance">The session manager's product extension.</param>
        internal InstalledProductExtension(object instance) : base(instance)
        {
            SM.IProductExtension extension = this.GetObject<SM.IProductExtension>();
            this.type = (ProductExtensionKind)extension.Type;
            this.version = extension.Version;
            this.issueId = extension.IssueId;
            this.installedBy = extension.InstalledBy;
            this.majorVersion = (uint)extension.MajorVersion;
            this.minorVersion = (uint)extension.MinorVersion;
            this.maintenanceVersion = (uint)extension.MaintenanceVersion;
            this.buildVersion = (uint)extension.BuildVersion;
            this.patchLevel = (uint)extension.PatchLevel;
            this.hotfixLevel = (uint)extension.HotfixLevel;
            this.VersionNumber = this.type == ProductExtensionKind.Hotfix ? this.hotfixLevel : this.patchLevel;
        }
    }
}
