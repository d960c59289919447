/*
 * Read-only hook description: name, executable, arguments and a time limit, each fixed after
 * construction.
 */
namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ExtensionService
{
    using torneTec.Veos.Components.ApplicationCoreServices.ExtensionService;

    partial class HookInformation : IHookInformation
    {
        /// <summary>
        /// The ushort type limits the duration to the range 0 to 65535 seconds.
        /// </summary>
        public ushort MaxDurationInSeconds => maxDurationInSeconds;

        public string ExecutableFile => executableFile;

        public string Name => name;

        public string ProcessArguments => processArguments;

        private readonly ushort maxDurationInSeconds;

        private readonly string executableFile;

        private readonly string name;

        private readonly string processArguments;
    }
}
