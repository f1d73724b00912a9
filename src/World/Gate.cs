/*
 * Wraps a gate held on the script side; unlike Door and Blip, it derives from JsObject rather than
 * Rennolor.Players.Entity. Statics reach Sdk.Call under "world"/"Gate" and find gates by key,
 * numeric id or nearness, and instance members read or call camelCase members of the handle. Every
 * state property is read-only, so movement goes through SetState, Open, Close and Toggle, and the
 * bar through RemoveBar and PlaceBar. Each of these returns the handle's bool result.
 */
using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A gate/bar/shutter mechanism in the world: open/close cycles, the states it cycles through and
/// its physical bar. Lookup is by key, id or position.
/// </summary>
public class Gate : JsObject
{
    public Gate(JSObject handle) : base(handle) { }

    public Gate(params object[] args) : base(Sdk.Construct("world", "Gate", args)) { }

    public static Gate[] All(object level = default)
        => Sdk.Call<Gate[]>("world", "Gate", "all", new object[] { Sdk.Optional(level) });

    public static Gate Find(object key)
        => Sdk.Call<Gate>("world", "Gate", "find", new object[] { key });

    public static Gate GetById(object id)
        => Sdk.Call<Gate>("world", "Gate", "getById", new object[] { id });

    /// <summary>
    /// Both position and radius are required here; neither goes through Sdk.Optional.
    /// </summary>
    public static Gate Nearest(object position, object radius)
        => Sdk.Call<Gate>("world", "Gate", "nearest", new object[] { position, radius });

    public string Key => GetMember<string>("key");
    public string Level => GetMember<string>("level");
    public string Guid => GetMember<string>("guid");

    /// <summary>
    /// Typed as a raw JsValue, not as the Vector3 used by the other world objects.
    /// </summary>
    public JsValue Position => GetMember<JsValue>("position");
    public double Id => GetMember<double>("id");

    public string Kind => GetMember<string>("kind");
    public string Cycle => GetMember<string>("cycle");

    /// <summary>Seconds to fully open.</summary>
    public double OpeningTime => GetMember<double>("openingTime");
    public double ClosingTime => GetMember<double>("closingTime");

    public string[] States => GetMember<string[]>("states");
    public string State => GetMember<string>("state");
    public bool IsOpen => GetMember<bool>("isOpen");
    public double Openness => GetMember<double>("openness");
    public bool Moving => GetMember<bool>("moving");
    public bool HasBar => GetMember<bool>("hasBar");

    public string BarState => GetMember<string>("barState");

    /// <summary>
    /// Read as bool?, so callers must handle null as well as true and false.
    /// </summary>
    public bool? Barred => GetMember<bool?>("barred");

    /// <summary>Seconds to the given state, or null.</summary>
    public double? SecondsTo(object state)
        => CallMember<double?>("secondsTo", new object[] { state });

    /// <summary>Move to a state; options optional.</summary>
    public bool SetState(object state, object options = default)
        => CallMember<bool>("setState", new object[] { state, Sdk.Optional(options) });

    /// <summary>
    /// Takes no options, while Close and Toggle accept an optional options object.
    /// </summary>
    public bool Open()
        => CallMember<bool>("open");

    public bool Close(object options = default)
        => CallMember<bool>("close", new object[] { Sdk.Optional(options) });
    public bool Toggle(object options = default)
        => CallMember<bool>("toggle", new object[] { Sdk.Optional(options) });

    /// <summary>Take the bar off.</summary>
    public bool RemoveBar()
        => CallMember<bool>("removeBar");

    public bool PlaceBar()
        => CallMember<bool>("placeBar");
}
