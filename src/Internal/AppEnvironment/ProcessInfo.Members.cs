using System.Diagnostics;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    internal sealed partial class ProcessInfo
    {
        #region Constructors

        private ProcessInfo(Process process)
        {
            id = process.Id;
            name = process.ProcessName;
        }

        #endregion Constructors
    }
}
