using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;

namespace Example;

/// <summary>Prints the application services of the core services: privileges, help, log, archives, cryptography, hooks.</summary>
internal static class AppServicesPart
{
    public static void Print(IApplicationCoreServices core)
    {
    }
}
