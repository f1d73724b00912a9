namespace Rennolor.Ui;
using Rennolor;
using System.Runtime.InteropServices.JavaScript;
using System.Runtime.Versioning;

/// <summary>
/// Bridge over the host's <c>ui.discord.*</c> sub-module.
///
/// Modifies the player's Discord Rich Presence card from inside a mod.
/// </summary>
[SupportedOSPlatform("browser")]
public static class Discord
{
    /// <summary>
    /// Overrides the card's displayed name header.
    /// </summary>
    public static void SetName(
        [JSMarshalAs<JSType.Any>] object? value)
    {
        // Each setter forwards its argument untouched. The parameter is typed object and
        // marshalled as any JS value, so its type and range are left to the host. The string
        // "setName" is what the host looks up, so renaming this method changes nothing on the host
        // side.
        Sdk.Call("ui", "Discord", "setName", value);
    }
    /// <summary>
    /// Overrides the "status" line.
    /// </summary>
    public static void SetState(
        [JSMarshalAs<JSType.Any>] object? value)
    {
        Sdk.Call("ui", "Discord", "setState", value);
    }
    /// <summary>Overrides only the large image key/URL. Use <see cref="SetAssets(object?)"/> to set both.</summary>
    public static void SetLargeImage(
        [JSMarshalAs<JSType.Any>] object? value)
    {
        Sdk.Call("ui", "Discord", "setLargeImage", value);
    }
    /// <summary>Hover text for the large image.</summary>
    public static void SetLargeText(
        [JSMarshalAs<JSType.Any>] object? value)
    {
        Sdk.Call("ui", "Discord", "setLargeText", value);
    }
    /// <summary>Overrides only the small image key/URL.</summary>
    public static void SetSmallImage(
        [JSMarshalAs<JSType.Any>] object? value)
    {
        Sdk.Call("ui", "Discord", "setSmallImage", value);
    }
    /// <summary>Hover text for the small image.</summary>
    public static void SetSmallText(
        [JSMarshalAs<JSType.Any>] object? value)
    {
        Sdk.Call("ui", "Discord", "setSmallText", value);
    }
    /// <summary>
    /// Overrides both image slots in one call.
    /// </summary>
    public static JsValue? SetAssets(
        [JSMarshalAs<JSType.Any>] object? assets)
    {
        // Unlike the single-field setters, this returns the host's reply as a JsValue, which may
        // be null.
        return Sdk.Call<JsValue?>("ui", "Discord", "setAssets", assets);
    }
    /// <summary>
    /// Sets (or clears) the link button rendered on the card.
    /// </summary>
    public static void SetButton(
        [JSMarshalAs<JSType.Any>] object? label,
        [JSMarshalAs<JSType.Any>] object? url)
    {
        // Label and URL travel as two separate arguments in this order, so swapping them would
        // pass the label as the URL.
        Sdk.Call("ui", "Discord", "setButton", label, url);
    }
    /// <summary>
    /// Applies several card-override fields in one call.
    /// </summary>
    public static bool SetPresence(
        [JsonNull]
        [JSMarshalAs<JSType.Any>] object? options = default)
    {
        // Only this optional argument goes through Sdk.Optional. When the caller omits options,
        // the default null is what is handed to it.
        return Sdk.Call<bool>("ui", "Discord", "setPresence", Sdk.Optional(options));
    }
    /// <summary>
    /// Pushes the current Discord card to Discord now.
    /// </summary>
    public static bool Update()
    {
        return Sdk.Call<bool>("ui", "Discord", "update");
    }
    /// <summary>Clears the card.</summary>
    public static bool Clear()
    {
        return Sdk.Call<bool>("ui", "Discord", "clear");
    }
    /// <summary>Drops every override.</summary>
    public static void Reset()
    {
        Sdk.Call("ui", "Discord", "reset");
    }
    /// <summary>
    /// The local player's Discord user id, or <c>null</c> when there is none.
    /// </summary>
    public static string? GetUserId()
    {
        return Sdk.Call<string?>("ui", "Discord", "getUserId");
    }
    /// <summary>Whether the host's Discord bridge is available.</summary>
    public static bool IsAvailable()
    {
        return Sdk.Call<bool>("ui", "Discord", "isAvailable");
    }
}
