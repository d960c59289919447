using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;

namespace Example;

/// <summary>Prints the configuration, the application information and the environment of the core services.</summary>
internal static class CoreServicesPart
{
    public static void Print(IApplicationCoreServices core)
    {
    }
}
