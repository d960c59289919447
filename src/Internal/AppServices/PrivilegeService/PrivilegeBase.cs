/*
 * Abstract base for privileges that stores a name, a localized description and a demand flag, and
 * offers PrivilegeUpdateEvent. It leaves Demand, Release and Leave to subclasses. Timer,
 * ErrorCounter and IsFirstRefresh are protected state that subclasses drive.
 */
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;
using System;
using System.Timers;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal abstract partial class PrivilegeBase : IPrivilege
    {
        private const uint RefreshInterval = 2;

        /// <summary>
        /// An event that is triggered with any update like <see cref="PrivilegeStatus"/>, <see cref="PrivilegeAccessEventArgs"/> or description string.
        /// </summary>
        public event EventHandler<PrivilegeAccessEventArgsBase> PrivilegeUpdateEvent;

        // fields
        private string localizedDescription;
        private string privilegeName;
        private bool canDemand;

        /// <summary>
        /// A System.Timers timer raises Elapsed on a thread-pool thread, so any state a subclass
        /// touches from it is shared with other threads.
        /// </summary>
        protected Timer Timer;

        protected uint ErrorCounter;

        /// <summary>
        /// Demands the privilege.
        /// </summary>
        public abstract bool Demand(PrivilegeDemand privilegeDemand);

        public abstract bool Release();

        protected abstract bool Leave();

        /// <summary>
        /// The Name of the class that implements the feature.
        /// </summary>
        public string Name
        {
            get
            {
                return this.privilegeName;
            }
            protected set
            {
                this.privilegeName = value;
            }
        }

        /// <summary>
        /// Defined as the negation of CanDemand, so exactly one of the two is true at a time;
        /// clearing CanDemand is what makes the privilege leavable.
        /// </summary>
        protected bool CanLeave
        {
            get
            {
                return !this.CanDemand;
            }
        }

        protected bool CanDemand
        {
            get
            {
                return this.canDemand;
            }
            set
            {
                this.canDemand = value;
            }
        }

        public string Description
        {
            get
            {
                return this.localizedDescription;
            }
            protected set
            {
                this.localizedDescription = value;
            }
        }

        protected bool IsFirstRefresh;

        /// <summary>
        /// Lets subclasses raise PrivilegeUpdateEvent with a status and a description, both passed
        /// unchanged to the base arguments type.
        /// </summary>
        protected class PrivilegeAccessEventArgs : PrivilegeAccessEventArgsBase
        {
            // constructors
            public PrivilegeAccessEventArgs(PrivilegeStatus status, string description) : base(status, description) { }
        }
    }
}
