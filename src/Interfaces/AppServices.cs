using torneTec.Veos.Libraries.VeosCore.Logging;

namespace torneTec.Veos.Components.ApplicationCoreServices.Help
{
    /// <summary>
    /// Defines the access to the help managers.
    /// </summary>
    public interface IHelpAccessor
    {
    }

    /// <summary>
    /// Defines a manager of an associated help file.
    /// </summary>
    public interface IHelpManager
    {
        /// <summary>
        /// Gets the associated help file.
        /// </summary>
        string AssociatedHelpFile { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the navigator is shown on operations.
        /// </summary>
        bool ShowNavigatorOnOperations { get; set; }
    }
}

namespace torneTec.Veos.Components.ApplicationCoreServices.LoggingService
{
    /// <summary>
    /// Defines the access to the log file.
    /// </summary>
    public interface ILogAccessor
    {
        /// <summary>
        /// Access the log file instance.
        /// </summary>
        ILog LogFile { get; }
    }
}

namespace torneTec.Veos.Components.ApplicationCoreServices.ArchivesService
{
    /// <summary>
    /// Defines the access to the encrypted archives of the installation.
    /// </summary>
    public interface IEncryptedArchiveService
    {
    }

    /// <summary>
    /// Defines an archive of a product.
    /// </summary>
    public interface IProductArchive
    {
        /// <summary>
        /// Gets the associated file path
        /// </summary>
        string FilePath { get; }
    }
}

namespace torneTec.Veos.Components.ApplicationCoreServices.CryptographyService
{
    /// <summary>
    /// Defines the access to the cryptography services.
    /// </summary>
    public interface ICryptographyServiceAccessor
    {
    }

    /// <summary>
    /// Defines a cryptography service for encryption and decryption of data in binary stream format.
    /// </summary>
    public interface IBinaryCryptographyService
    {
        /// <summary>
        /// Gets the version of the currently used public key in string representation.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Returns, whether this instance is associated to a specific version only (returned by
        /// <see cref="Version" />).
        /// </summary>
        bool IsSpecificVersion { get; }
    }
}

namespace torneTec.Veos.Components.ApplicationCoreServices.ExtensionService
{
    /// <summary>
    /// Defines the access to the extension hooks.
    /// </summary>
    public interface IExtensionAccessor
    {
    }

    /// <summary>
    /// Defines the functions that an extension hook can be registered for.
    /// </summary>
    public enum HookFunction
    {
    }

    /// <summary>
    /// Defines an extension hook: a process to run.
    /// </summary>
    public interface IHookInformation
    {
        /// <summary>
        /// Gets the maximum duration of the hook in seconds.
        /// </summary>
        ushort MaxDurationInSeconds { get; }

        /// <summary>
        /// Gets the executable file.
        /// </summary>
        string ExecutableFile { get; }

        /// <summary>
        /// Gets the name of the hook.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the process arguments.
        /// </summary>
        string ProcessArguments { get; }
    }
}
