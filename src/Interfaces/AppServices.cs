using torneTec.Veos.Libraries.VeosCore.Logging;

namespace torneTec.Veos.Components.ApplicationCoreServices.Help
{
    /// <summary>
    /// Defines the access to the help managers.
    /// </summary>
    public interface IHelpAccessor
    {
        /// <summary>
        /// Gets the manager of the print help.
        /// </summary>
        IHelpManager PrintManager { get; }

        /// <summary>
        /// Gets the manager of the online help.
        /// </summary>
        IHelpManager OnlineManager { get; }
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
        /// <summary>
        /// Gets the encrypted archives of the installation.
        /// </summary>
        System.Collections.Generic.IEnumerable<IProductArchive> ProductArchives { get; }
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
        /// <summary>
        /// Gets the cryptography services: one for each key version and one for the key of the product version.
        /// </summary>
        System.Collections.Generic.IEnumerable<IBinaryCryptographyService> CryptographyServices { get; }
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
        /// <summary>
        /// Gets the hooks registered for the <paramref name="function" />.
        /// </summary>
        System.Collections.Generic.IEnumerable<IHookInformation> GetHooks(HookFunction function);
    }

    /// <summary>
    /// Defines the functions that an extension hook can be registered for.
    /// </summary>
    public enum HookFunction
    {
        /// <summary>
        /// The application starts.
        /// </summary>
        ApplicationStart,

        /// <summary>
        /// The application exits.
        /// </summary>
        ApplicationExit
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
