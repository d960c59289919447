using System;
using System.Diagnostics;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    /// <summary>
    /// Wrapper class for the native process class which restricts the used methods and static fields of the native process
    /// class to the relevant amount.
    /// </summary>
    internal sealed partial class ProcessInfo
    {
        #region Fields
        private static readonly System.Lazy<ProcessInfo> lazyInstance = new System.Lazy<ProcessInfo>(CreateForCurrentProcess);

        /// <summary>
        /// Name of the process. Independent from file-extensions.
        /// </summary>
        private readonly string name;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the <see cref="Process.Id" /> of the current operating system process.
        /// </summary>
        public int Id
        {
            get { return id; }
        }
        private readonly int id;
        private static ProcessInfo CreateForCurrentProcess()
        {
            return new ProcessInfo(Process.GetCurrentProcess());
        }

            /// <summary>
            /// Gets the <see cref="Process.ProcessName" /> of the current operating system process.
            /// </summary>
            public string Name
        {
            get { return name; }
        }

        internal static ProcessInfo Instance
        {
            get
            {
                return lazyInstance.Value;
            }
        }

        #endregion Properties
    }
}
