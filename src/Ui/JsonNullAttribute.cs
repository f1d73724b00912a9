namespace Rennolor.Ui;

/// <summary>Marks an optional parameter whose left-out value reaches the host as undefined.</summary>
[AttributeUsage(AttributeTargets.Parameter)]
public sealed class JsonNullAttribute : Attribute
{
}
