namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ExtensionService
{
    partial class HookInformation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HookInformation"/> class from its definition
        /// <c>executable file|process arguments|maximum duration in seconds</c>; the name is the executable's.
        /// </summary>
        internal HookInformation(string definition)
        {
            string[] parts = definition.Split('|');
            executableFile = parts[0];
            name = System.IO.Path.GetFileNameWithoutExtension(executableFile);
            processArguments = parts[1];
            maxDurationInSeconds = ushort.Parse(parts[2]);
        }
    }
}
