using System;
using torneTec.Veos.Components.ApplicationCoreServices.LoggingService;
using torneTec.Veos.Libraries.VeosCore.Logging;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.LoggingService
{
    /// <summary>
    /// Implementation of the ILogAccessor interface (Logfile)
    /// </summary>
    internal sealed partial class LogAccessor : IDisposable, ILogAccessor
    {
        #region Fields

        /// <summary>
        /// This field holds the associated <see cref="LogFile"/> object.
        /// </summary>
        private readonly LogFile logFile;

        /// <summary>
        /// This field holds the <c>disposed</c> state of the object.
        /// </summary>
        private bool disposed;

        private static readonly Lazy<LogAccessor> lazyInstance = new Lazy<LogAccessor>(CreateInstance);

        #endregion Fields

        #region Constructors

        private static LogAccessor CreateInstance()
        {
            return new LogAccessor();
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Access the <see cref="LogFile"/> instance.
        /// </summary>
        public ILog LogFile
        {
            get { return logFile; }
        }
        internal ILogFile LogFileHandle
        {
            get { return logFile; }
        }
        internal static LogAccessor Instance
        {
            get
            {
                return lazyInstance.Value;
            }
        }

        #endregion Properties
    }
}
