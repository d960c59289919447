namespace Example;

/// <summary>The protection tool's part: starts the embedded protection runtime.</summary>
internal static class ProtectionPart
{
    public static void Run()
    {
        try
        {
            Console.WriteLine("Protection runtime cpsrt loaded: " + (com.teldevel.cps.Runtime.RuntimeSession.GetInstance() != null));
            RuntimeBootstrap.Initialize();
            Console.WriteLine("Protection runtime started");
        }
        catch (Exception e)
        {
            Console.WriteLine("Protection runtime refused: " + e.Message);
        }
    }
}
