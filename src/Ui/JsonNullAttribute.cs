namespace Rennolor.Ui;

/// <summary>Marks an optional parameter that may be left out; nothing reads it.</summary>
[AttributeUsage(AttributeTargets.Parameter)]
public sealed class JsonNullAttribute : Attribute
{
}
