/*
 * Drives the interactive prop placer through static Sdk.Call forwards under "world"/"PropPlacer".
 * Begin and Get take a player, while End, IsActive, SetRefusal, Rotate and GetPose take none. On
 * registers a handler for a named event.
 */
namespace Rennolor.World;

/// <summary>
/// The interactive prop placer for one player.
/// </summary>
public static class PropPlacer
{
    public static JsValue Begin(object player, object options = default)
        => Sdk.Call<JsValue>("world", "PropPlacer", "begin", new object[] { player, Sdk.Optional(options) });

    /// <summary>The player's active placer.</summary>
    public static JsValue Get(object player)
        => Sdk.Call<JsValue>("world", "PropPlacer", "get", new object[] { player });

    public static void End()
        => Sdk.Call("world", "PropPlacer", "end");

    public static bool IsActive()
        => Sdk.Call<bool>("world", "PropPlacer", "isActive");

    public static bool SetRefusal(object vetoed)
        => Sdk.Call<bool>("world", "PropPlacer", "setRefusal", new object[] { vetoed });

    public static bool Rotate(object degrees)
        => Sdk.Call<bool>("world", "PropPlacer", "rotate", new object[] { degrees });

    public static JsValue GetPose()
        => Sdk.Call<JsValue>("world", "PropPlacer", "getPose");

    /// <summary>
    /// The handler is passed as a plain System.Delegate inside the argument array, and the JsValue
    /// result is returned untouched.
    /// </summary>
    public static JsValue On(object @event, System.Delegate handler)
        => Sdk.Call<JsValue>("world", "PropPlacer", "on", new object[] { @event, handler });
}
