namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    internal class ProductReleaseInfo
    {
        public string ReleaseName
        {
            get { return releaseName; }
        }

        readonly string releaseName;
    }
}
