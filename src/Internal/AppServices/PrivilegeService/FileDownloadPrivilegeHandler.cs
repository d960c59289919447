/*
 * Models the file-download privilege on top of PrivilegeBase. It holds lazily built download-check
 * and cookie-information helpers, demand and disposal flags, and a list of files. Release passes
 * straight through to the Leave step that PrivilegeBase requires of its subclasses.
 */
using System;
using System.Collections.Generic;
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;
using torneTec.Common.RHFoundation.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal sealed partial class FileDownloadPrivilegeHandler : PrivilegeBase, IDisposable, IFileAccessPrivilege, IPrivilege
    {
        private readonly Lazy<IPerformDownloadCheck> downloadCheck;
        private readonly Lazy<ICookieInformationProvider> informationProvider;
        private bool isDisposed;
        private bool isDemanded;
        private readonly List<string> fileList;
        private bool initialized;

        /// <summary>
        /// Returns the one static lock object, so a lock taken through it blocks across all handler
        /// instances, not just this one.
        /// </summary>
        private static object syncLock
        {
            get
            {
                return FileDownloadPrivilegeHandler.syncRoot;
            }
        }

        /// <summary>
        /// Builds a new download check on every call; nothing is cached here.
        /// </summary>
        internal static IPerformDownloadCheck CreateDownloadCheck()
        {
            return new torneTec.Common.RHRTV.RuntimeInformationSupport(true);
        }

        private IPerformDownloadCheck HandleTransfer
        {
            get;
        }

        public override bool Release()
        {
            return this.Leave();
        }

        private bool IsInitialized
        {
            get
            {
                return this.initialized;
            }
            set
            {
                this.initialized = value;
            }
        }

        private ICookieInformationProvider InformationHandle
        {
            get;
        }

        /// <summary>
        /// Hands out the handler's own list rather than a copy, so changes made by callers also
        /// change what the handler holds.
        /// </summary>
        public List<string> Files
        {
            get
            {
                return this.fileList;
            }
        }

        private static readonly object syncRoot = new object();
    }
}
