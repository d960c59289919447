using System;
using System.Collections.Generic;

namespace torneTec.Veos.Components.ApplicationCoreServices.Privileges
{
    /// <summary>
    /// Defines the access to the privileges.
    /// </summary>
    public interface IPrivilegeAccessor
    {
        /// <summary>
        /// Gets the file download privilege.
        /// </summary>
        IFileAccessPrivilege FileDownloadPrivilege { get; }

        /// <summary>
        /// Gets the adaptive privilege.
        /// </summary>
        IProductAccessPrivilege AdaptivePrivilege { get; }

        /// <summary>
        /// Gets the modeling privilege.
        /// </summary>
        IProductAccessPrivilege ModelingPrivilege { get; }

        /// <summary>
        /// Gets the simulation privilege.
        /// </summary>
        IProductAccessPrivilege SimulationPrivilege { get; }

        /// <summary>
        /// Gets the bypassing access privilege.
        /// </summary>
        IProductAccessPrivilege BypassingAccessPrivilege { get; }
    }

    /// <summary>
    /// Defines a privilege that can be demanded and released.
    /// </summary>
    public interface IPrivilege
    {
        /// <summary>
        /// An event that is triggered with any update of the privilege.
        /// </summary>
        event EventHandler<PrivilegeAccessEventArgsBase> PrivilegeUpdateEvent;

        /// <summary>
        /// The Name of the class that implements the feature.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the description of the privilege.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Demands the privilege.
        /// </summary>
        bool Demand(PrivilegeDemand privilegeDemand);

        /// <summary>
        /// Releases the privilege.
        /// </summary>
        bool Release();
    }

    /// <summary>
    /// Defines a privilege of access to a product.
    /// </summary>
    public interface IProductAccessPrivilege : IPrivilege
    {
    }

    /// <summary>
    /// Defines a privilege of access to files.
    /// </summary>
    public interface IFileAccessPrivilege : IPrivilege
    {
        /// <summary>
        /// Gets the files of the privilege.
        /// </summary>
        List<string> Files { get; }
    }

    /// <summary>
    /// Defines how a privilege is demanded.
    /// </summary>
    public enum PrivilegeDemand
    {
        /// <summary>
        /// The access is checked once.
        /// </summary>
        Once,

        /// <summary>
        /// The access is checked again on each update until the privilege is released.
        /// </summary>
        Continuous
    }

    /// <summary>
    /// Defines the status of a privilege.
    /// </summary>
    public enum PrivilegeStatus
    {
        /// <summary>
        /// The privilege is granted.
        /// </summary>
        Granted,

        /// <summary>
        /// The privilege is denied.
        /// </summary>
        Denied,

        /// <summary>
        /// The privilege is released.
        /// </summary>
        Released
    }

    /// <summary>
    /// Base class of the event arguments of a privilege update.
    /// </summary>
    public abstract class PrivilegeAccessEventArgsBase : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrivilegeAccessEventArgsBase"/> class.
        /// </summary>
        protected PrivilegeAccessEventArgsBase(PrivilegeStatus status, string description)
        {
            Status = status;
            Description = description;
        }

        /// <summary>
        /// Gets the status of the privilege.
        /// </summary>
        public PrivilegeStatus Status { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description { get; }
    }
}
