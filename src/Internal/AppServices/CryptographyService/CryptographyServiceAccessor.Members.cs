using System;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService
{
    internal sealed partial class CryptographyServiceAccessor
    {
        private CryptographyServiceAccessor(IApplicationEnvironment environment, string name)
        {
            throw new NotImplementedException(); // issue 6
        }
    }
}
