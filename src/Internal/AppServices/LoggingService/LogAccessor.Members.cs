using torneTec.Veos.Components.Foundation.Logging;
using torneTec.Veos.Libraries.VeosCore.Logging;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.LoggingService
{
    internal sealed partial class LogAccessor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LogAccessor"/> class with the central log.
        /// </summary>
        private LogAccessor()
        {
            this.logFile = new LogFile(CentralLog.FilePath);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Marks the log accessor as disposed.
        /// </summary>
        public void Dispose()
        {
            this.disposed = true;
        }

        #endregion Methods
    }
}
