using torneTec.Veos.Components.ApplicationCoreServices.ExtensionService;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;
using torneTec.Veos.Libraries.VeosCore.Logging;

namespace Example;

/// <summary>Prints the application services of the core services: privileges, help, log, archives, cryptography, hooks.</summary>
internal static class AppServicesPart
{
    public static void Print(IApplicationCoreServices core)
    {
        var services = core.ApplicationServices;
        var privileges = services.PrivilegeController;
        foreach (IPrivilege privilege in new IPrivilege[] { privileges.SimulationPrivilege, privileges.ModelingPrivilege, privileges.AdaptivePrivilege, privileges.BypassingAccessPrivilege, privileges.FileDownloadPrivilege })
        {
            privilege.PrivilegeUpdateEvent += (sender, e) => Console.WriteLine($"  {((IPrivilege)sender).Name}: {e.Status} ({e.Description})");
            Console.WriteLine($"Demand {privilege.Name}: {privilege.Demand(PrivilegeDemand.Once)}, release: {privilege.Release()}");
        }
        Console.WriteLine($"Help: print {services.HelpController.PrintManager.AssociatedHelpFile ?? "(none)"}, online {services.HelpController.OnlineManager.AssociatedHelpFile ?? "(none)"}");
        Console.WriteLine($"Log: {((ILogFile)services.LogController.LogFile).FilePath}");
        Console.WriteLine($"Encrypted archives: {string.Join(", ", services.ArchiveAccessor.ProductArchives.Select(archive => archive.FilePath).DefaultIfEmpty("(none)"))}");
        Console.WriteLine($"Cryptography keys: {string.Join(", ", services.CryptographyServiceAccessor.CryptographyServices.Select(service => service.Version + (service.IsSpecificVersion ? "" : " (product)")).DefaultIfEmpty("(none)"))}");
        foreach (HookFunction function in Enum.GetValues<HookFunction>())
        {
            Console.WriteLine($"Hooks {function}: {string.Join(", ", services.ExtensionAccessor.GetHooks(function).Select(hook => $"{hook.Name} ({hook.ExecutableFile} {hook.ProcessArguments}, {hook.MaxDurationInSeconds} s)").DefaultIfEmpty("(none)"))}");
        }
    }
}
