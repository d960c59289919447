/*
 * Exposes a release name from a readonly field, so it is fixed once construction ends.
 */
namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    internal partial class ProductReleaseInfo
    {
        public string ReleaseName
        {
            get { return releaseName; }
        }

        readonly string releaseName;
    }
}
