namespace Rennolor.Runtime;

/// The resource the C# code in progress belongs to - kept per flow of execution, and settable when code is given away
public static class Current
{
    public static int Id
    {
        get => Resource.Value;
        internal set => Resource.Value = value;
    }

    /// <summary>
    /// Flows into awaits and tasks started from here; it reads 0 in a flow where it was never set.
    /// </summary>
    private static readonly AsyncLocal<int> Resource = new();
}
