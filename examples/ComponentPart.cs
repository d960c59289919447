namespace Example;

/// <summary>The VEOS component framework's part: creates and starts the component and takes its services.</summary>
internal static class ComponentPart
{
    public static void Run()
    {
    }
}
