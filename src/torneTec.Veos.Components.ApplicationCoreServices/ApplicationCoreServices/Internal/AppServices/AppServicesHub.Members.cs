using System;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Components.Foundation.Contracts.Services;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices
{
    internal sealed partial class AppServicesHub
    {
        private AppServicesHub(ApplicationCoreServicesParameters parameters, IApplicationEnvironment environment, IApplicationEnvironmentService environmentService)
        {
            throw new NotImplementedException(); // issue 6
        }
    }
}
