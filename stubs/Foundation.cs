// Stands in for the VEOS component framework (torneTec.Veos.Components.Foundation, the host): the contracts a component
// implements and the services it provides. Only the members that the component calls or implements.
using System.Collections.Generic;

namespace torneTec.Veos.Components.Foundation.Contracts
{
    /// <summary>A part of a component that the host starts.</summary>
    public interface IEntryPointPart
    {
        /// <summary>Starts the part.</summary>
        void Start();
    }

    /// <summary>A part that the host takes from a component.</summary>
    public interface IComponentPartProvider : IEntryPointPart
    {
    }

    /// <summary>Base class of every component that the host creates.</summary>
    public abstract class ComponentBase : IComponentPartProvider
    {
        /// <inheritdoc />
        public abstract void Start();
    }

    /// <summary>A component that hands out a service of type <typeparamref name="T" />.</summary>
    public interface IServiceProvider<out T>
    {
        /// <summary>Gets the service instance.</summary>
        T GetProvidedServiceInstance();
    }

    /// <summary>A component that the host primes before the run.</summary>
    public interface IRunPriming
    {
    }

    /// <summary>A component that depends on outside services.</summary>
    public interface IExternallyDependent
    {
    }

    /// <summary>A component that the host initializes.</summary>
    public interface IInitializable
    {
    }

    /// <summary>A component that provides parts to the host.</summary>
    public interface IProvidingPort
    {
        /// <summary>Gets the list of all active parts.</summary>
        IEnumerable<IComponentPartProvider> GetActiveProviders();
    }
}

namespace torneTec.Veos.Components.Foundation.Contracts.Services
{
    using torneTec.Veos.Libraries.VeosCore.Logging;

    /// <summary>A service that the host starts and stops.</summary>
    public interface IApplicationService
    {
        /// <summary>Starts the service.</summary>
        void Start();

        /// <summary>Stops the service.</summary>
        void Stop();
    }

    /// <summary>The central logging service.</summary>
    public interface ILoggingService
    {
        /// <summary>Gets the central log.</summary>
        ILog LogFile { get; }
    }

    /// <summary>The application environment service.</summary>
    public interface IApplicationEnvironmentService
    {
    }

    /// <summary>The application version service.</summary>
    public interface IApplicationVersionService
    {
        /// <summary>Gets the special build label.</summary>
        string SpecialBuildLabel { get; }

        /// <summary>Gets the major version part.</summary>
        uint VersionMajorPart { get; }

        /// <summary>Gets the minor version part.</summary>
        uint VersionMinorPart { get; }

        /// <summary>Gets the maintenance version part.</summary>
        uint VersionMaintenancePart { get; }

        /// <summary>Gets the build/revision version part.</summary>
        uint VersionBuildRevisionPart { get; }
    }
}

namespace torneTec.Veos.Components.Foundation.Logging
{
    using System.Diagnostics;
    using System.IO;

    /// <summary>Where the framework keeps the central log.</summary>
    public static class CentralLog
    {
        /// <summary>Gets the path of this process's central log file, in the user's temporary folder.</summary>
        public static string FilePath => Path.Combine(Path.GetTempPath(), "torneTec", "VEOS", "Log", Process.GetCurrentProcess().ProcessName + ".log");
    }
}
