using System;

namespace Rennolor;

/// <summary>
/// A JavaScript error as a C# exception, with the error's message as the exception's message.
/// </summary>
public sealed class JsError : Exception
{
    /// <summary>The error value itself, with its name and any custom properties for reading.</summary>
    public JsValue Error { get; }
    /// <summary>The JavaScript error name, "Error" when the value has none.</summary>
    public string Name { get; }

    /// <param name="error">The JavaScript error value.</param>
    public JsError(JsValue error) : base(MessageOf(error))
    {
        // The wrapped value is kept whole, so callers can read properties beyond name and message.
        Error = error;
        JsValue name = error["name"];
        Name = name.IsNull ? "Error" : name.ToString();
    }

    /// <summary>
    /// Static because it must run before the base constructor receives the message.
    /// </summary>
    private static string MessageOf(JsValue error)
    {
        JsValue message = error["message"];
        // A value with no message property, such as a thrown string, gives its own text as the
        // message.
        return message.IsNull ? error.ToString() : message.ToString();
    }

    /// <inheritdoc/>
    public override string ToString() => $"{Name}: {Message}";
}
