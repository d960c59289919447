using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ArchiveService
{
    internal sealed partial class EncryptedArchiveService
    {
        private EncryptedArchiveService(ApplicationCoreServicesParameters parameters)
        {
            throw new NotImplementedException(); // issue 6
        }
    }
}
