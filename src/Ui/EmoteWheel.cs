namespace Rennolor.Ui;
using Rennolor;
using System.Runtime.InteropServices.JavaScript;
using System.Runtime.Versioning;

/// <summary>
/// Bridge over the host's <c>ui.emoteWheel.*</c> sub-module.
///
/// Emote-slot assignments for the emote wheel.
/// </summary>
[SupportedOSPlatform("browser")]
public static class EmoteWheel
{
    /// <summary>How many slots an assignment list has.</summary>
    public static double SlotTotal()
    {
        // The count arrives as a double, so cast it before using it as an array length or index.
        return Sdk.Call<double>("ui", "EmoteWheel", "slotTotal");
    }
    /// <summary>
    /// The player's current assignment, one emote id per slot.
    /// </summary>
    public static double[]? GetSlots()
    {
        // The result may be null. When present, compare its length with SlotTotal before indexing.
        return Sdk.Call<double[]?>("ui", "EmoteWheel", "getSlots");
    }
    /// <summary>
    /// Sets one slot's emote.
    /// </summary>
    public static bool AssignSlot(
        [JSMarshalAs<JSType.Any>] object? slot,
        [JSMarshalAs<JSType.Any>] object? emoteId)
    {
        return Sdk.Call<bool>("ui", "EmoteWheel", "assignSlot", slot, emoteId);
    }
    /// <summary>
    /// Replaces the whole assignment, one id per slot.
    /// </summary>
    public static bool AssignSlots(
        [JSMarshalAs<JSType.Any>] object? emoteIds)
    {
        // emoteIds is forwarded as a single argument, not spread out per slot.
        return Sdk.Call<bool>("ui", "EmoteWheel", "assignSlots", emoteIds);
    }
    /// <summary>
    /// Restores the default assignment.
    /// </summary>
    public static JsValue? Reset()
    {
        return Sdk.Call<JsValue?>("ui", "EmoteWheel", "reset");
    }
    /// <summary>
    /// Every emote id the host accepts.
    /// </summary>
    public static JsValue? GetCatalog()
    {
        return Sdk.Call<JsValue?>("ui", "EmoteWheel", "getCatalog");
    }
}
