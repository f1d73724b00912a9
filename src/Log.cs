using System;
using System.Globalization;
using System.IO;
using System.Text;
using Rennolor.Runtime;

namespace Rennolor;

/// <summary>Write lines to the rennolor log, at three levels.</summary>
public static class Log
{
    /// <summary>An informational line.</summary>
    public static void Info(object? value) => Bridge.Log("info", Text(value));

    /// <summary>A warning line.</summary>
    public static void Warn(object? value) => Bridge.Log("warn", Text(value));

    /// <summary>An error line.</summary>
    public static void Error(object? value) => Bridge.Log("error", Text(value));

    /// <summary>
    /// Only double and float get the invariant culture. Decimal and other formattable values go
    /// through their own ToString in the current culture.
    /// </summary>
    private static string Text(object? value) =>
        value switch
        {
            null => "null",
            bool b => b ? "true" : "false",
            // Numbers in the invariant culture, so a German test machine and an English one write the same log.
            double d => d.ToString(CultureInfo.InvariantCulture),
            float f => f.ToString(CultureInfo.InvariantCulture),
            _ => value.ToString() ?? "",
        };
}

/// <summary>
/// A text writer that sends each completed line to the log at the info level.
/// </summary>
internal sealed class LogWriter : TextWriter
{
    private readonly StringBuilder line = new StringBuilder();
    public override Encoding Encoding => Encoding.UTF8;
    public override void Write(char value)
    {
        // Lines end at \n only. A \r before it is trimmed, so \r\n gives one clean line, but a
        // lone \r stays in the text.
        if (value == '\n') { Bridge.Log("info", line.ToString().TrimEnd('\r')); line.Clear(); }
        else line.Append(value);
    }

    public override void Flush()
    {
        // Writes the unfinished tail without waiting for a newline. An empty buffer writes
        // nothing, so repeated Flush calls add no blank lines.
        if (line.Length > 0) { Bridge.Log("info", line.ToString()); line.Clear(); }
    }
}
