namespace Example;

/// <summary>The protection tool's part: starts the embedded protection runtime.</summary>
internal static class ProtectionPart
{
    public static void Run()
    {
    }
}
