using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices
{
    internal sealed partial class ApplicationVersionService
    {
        /// <summary>
        /// Loads the version parts and the special build label of the executing assembly.
        /// </summary>
        private void LoadApplicationVersion()
        {
            throw new NotImplementedException(); // issue 4
        }
    }
}
