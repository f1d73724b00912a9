namespace Rennolor.Ui;
using Rennolor;
using System.Runtime.InteropServices.JavaScript;
using System.Runtime.Versioning;

/// <summary>
/// Bridge over the host's <c>ui.nameplates.*</c> sub-module.
///
/// The mod asks the host to act on the nameplates on its behalf.
/// </summary>
[SupportedOSPlatform("browser")]
public static class Nameplates
{
    /// <summary>
    /// Master switch: <c>true</c> restores stock nameplates, <c>false</c>
    /// hides them.
    /// </summary>
    public static void SetVisible(
        [JSMarshalAs<JSType.Any>] object? visible)
    {
        // The argument is not coerced to bool here. Whatever object the caller passes reaches the
        // host, so a non-boolean is interpreted there.
        Sdk.Call("ui", "Nameplates", "setVisible", visible);
    }
    /// <summary>Whether the master switch is currently at stock.</summary>
    public static bool IsVisible()
    {
        return Sdk.Call<bool>("ui", "Nameplates", "isVisible");
    }
    /// <summary>Health-bar switch.</summary>
    public static void SetHealthVisible(
        [JSMarshalAs<JSType.Any>] object? visible)
    {
        Sdk.Call("ui", "Nameplates", "setHealthVisible", visible);
    }
    /// <summary>Whether the health bar is currently visible.</summary>
    public static bool IsHealthVisible()
    {
        return Sdk.Call<bool>("ui", "Nameplates", "isHealthVisible");
    }
    /// <summary>Name-label switch.</summary>
    public static void SetNameVisible(
        [JSMarshalAs<JSType.Any>] object? visible)
    {
        Sdk.Call("ui", "Nameplates", "setNameVisible", visible);
    }
    /// <summary>Whether the name label is currently visible.</summary>
    public static bool IsNameVisible()
    {
        return Sdk.Call<bool>("ui", "Nameplates", "isNameVisible");
    }
    /// <summary>
    /// Picks the nameplate layout.
    /// </summary>
    public static void SetMode(
        [JSMarshalAs<JSType.Any>] object? mode)
    {
        Sdk.Call("ui", "Nameplates", "setMode", mode);
    }
    /// <summary>The active layout.</summary>
    public static string? GetMode()
    {
        // The result is nullable, so callers must handle a missing mode.
        return Sdk.Call<string?>("ui", "Nameplates", "getMode");
    }
    /// <summary>
    /// Shows or hides the local player's nameplate.
    /// </summary>
    public static void SetSelfVisible(
        [JSMarshalAs<JSType.Any>] object? visible)
    {
        Sdk.Call("ui", "Nameplates", "setSelfVisible", visible);
    }
    /// <summary>Whether the local player's nameplate is currently visible.</summary>
    public static bool IsSelfVisible()
    {
        return Sdk.Call<bool>("ui", "Nameplates", "isSelfVisible");
    }
    /// <summary>
    /// Renders a text label over one player's entity.
    /// </summary>
    public static JsValue? SetLabel(
        [JSMarshalAs<JSType.Any>] object? entityId,
        [JSMarshalAs<JSType.Any>] object? text,
        [JsonNull]
        [JSMarshalAs<JSType.Any>] object? durationMs = default,
        [JsonNull]
        [JSMarshalAs<JSType.Any>] object? color = default)
    {
        // Argument order is fixed: entityId, text, durationMs, color. Only the two defaulted
        // arguments pass through Sdk.Optional. Because they are positional, omitting durationMs
        // while giving color still sends a value in the durationMs position.
        return Sdk.Call<JsValue?>("ui", "Nameplates", "setLabel", entityId, text, Sdk.Optional(durationMs), Sdk.Optional(color));
    }
    /// <summary>Removes one player's label.</summary>
    public static JsValue? ClearLabel(
        [JSMarshalAs<JSType.Any>] object? entityId)
    {
        return Sdk.Call<JsValue?>("ui", "Nameplates", "clearLabel", entityId);
    }
    /// <summary>Removes every label.</summary>
    public static JsValue? ClearLabels()
    {
        // This takes no entity id and targets every label at once. Like ClearLabel, it returns the
        // host's reply as a nullable JsValue.
        return Sdk.Call<JsValue?>("ui", "Nameplates", "clearLabels");
    }
}
