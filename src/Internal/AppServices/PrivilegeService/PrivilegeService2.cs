/*
 * Grants or denies product access and keeps the outcome in isAccessGranted and isChecked. Two
 * rights handlers, an update handle and a cookie provider are held as Lazy values, so none of them
 * is created until it is first read. A System.Timers Elapsed handler reruns RefreshProductAccess.
 * A static lock object is shared by every instance. The nested default handle returns a fixed
 * update interval of 60.
 */
using System;
using System.Timers;
using torneTec.Common.RHFoundation.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    /// <summary>
    /// Implementation of the <see cref="IProductAccessPrivilege"/>
    /// </summary>
    internal sealed partial class PrivilegeService2 : PrivilegeBase, IDisposable, IProductAccessPrivilege, IPrivilege
    {
        #region Fields

        private bool disposed;

        private bool isAccessGranted;

        private bool isChecked;

        /// <summary>
        /// Each Lazy builds its handler, handle or provider on the first read of Value rather than
        /// when the service is constructed.
        /// </summary>
        private readonly Lazy<ISimpleRHandler> lazyPrimaryHandler;
        private readonly Lazy<ISimpleRHandler> lazySecondaryHandler;
        private readonly Lazy<IProductAccessUpdateHandle> lazyUpdateHandle;
        private readonly Lazy<ICookieInformationProvider> lazyCookieInformationProvider;

        private uint checkCounter;

        /// <summary>
        /// Readonly, so the limit set at construction cannot change later, while checkCounter can.
        /// </summary>
        private readonly uint checkLimit;

        private bool updatePending;

        #endregion Fields

        #region Properties
        /// <summary>
        /// Plain wrapper over updatePending; its getter and setter take no lock of their own.
        /// </summary>
        private bool UpdatePending
        {
            get
            {
                return updatePending;
            }
            set
            {
                updatePending = value;
            }
        }

        /// <summary>
        /// Static, so one lock object is shared by every PrivilegeService2 instance and returned by
        /// SyncRoot.
        /// </summary>
        static readonly object syncRootObject = new object();

        private ISimpleRHandler PrimaryHandler
        {
            get;
        }

        private ISimpleRHandler SecondaryHandler
        {
            get;
        }

        private ICookieInformationProvider CookieInformationProvider
        {
            get;
        }
        private static object SyncRoot
        {
            get
            { return syncRootObject; }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Matches the ElapsedEventHandler signature. Sender and event data are ignored, and each
        /// tick reruns RefreshProductAccess.
        /// </summary>
        private void OnUpdateTimerElapsed(object sender, ElapsedEventArgs e)
        { RefreshProductAccess(); }

        /// <summary>
        /// Returns the shared default handle, so every call yields the same object.
        /// </summary>
        internal static IProductAccessUpdateHandle GetProductAccessUpdateHandle()
        {
            return DefaultProductAccessUpdateHandle.Instance;
        }

        /// <summary>
        /// Provides the default update interval for product access checks.
        /// </summary>
        private sealed class DefaultProductAccessUpdateHandle : IProductAccessUpdateHandle
        {
            public double UpdateInterval
            {
                get
                {
                    // A constant, so every instance reports the same interval.
                    return 60;
                }
            }
            public static IProductAccessUpdateHandle Instance
            {
                get
                {
                    // The lock makes the null check and the creation one step, so concurrent first
                    // reads still create just one cached instance.
                    lock (instanceLock)
                    {
                        if (cachedInstance == null)
                        {
                            cachedInstance = new DefaultProductAccessUpdateHandle();
                        }
                        return cachedInstance;
                    }
                }
            }
            private static readonly object instanceLock = new object();

            public DefaultProductAccessUpdateHandle()
            {
            }

            private static IProductAccessUpdateHandle cachedInstance;
        }
        #endregion Methods

    }
}
