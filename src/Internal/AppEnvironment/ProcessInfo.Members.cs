using System.Diagnostics;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    internal sealed partial class ProcessInfo
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessInfo" /> class with the id and name of the <paramref name="process" />.
        /// </summary>
        private ProcessInfo(Process process)
        {
            id = process.Id;
            name = process.ProcessName;
        }

        #endregion Constructors
    }
}
