using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A visual effect in the world: either a persistent vfx (a handle) or a one-shot burst.
/// </summary>
public class Vfx : Rennolor.Players.Entity
{
    /// <summary>
    /// Wraps an existing runtime vfx without spawning one.
    /// </summary>
    public Vfx(JSObject handle) : base(handle) { }

    /// <summary>
    /// Builds a new runtime vfx, forwarding args in order to the JS constructor.
    /// </summary>
    public Vfx(params object[] args) : base(Sdk.Construct("world", "Vfx", args)) { }

    /// <summary>A persistent vfx at a position; options and dimension optional.</summary>
    public static Vfx Spawn(object effect, object position, object options = default, object dimension = default)
        => Sdk.Call<Vfx>("world", "Vfx", "spawn", new object[] { effect, position, Sdk.Optional(options), Sdk.Optional(dimension) });

    /// <summary>A one-shot burst at a position. Returns the burst's id.</summary>
    public static double Burst(object effect, object position, object options = default, object dimension = default)
        => Sdk.Call<double>("world", "Vfx", "burst", new object[] { effect, position, Sdk.Optional(options), Sdk.Optional(dimension) });

    /// <summary>A burst at an entity's position.</summary>
    public static double BurstFrom(object effect, object entity, object options = default)
        => Sdk.Call<double>("world", "Vfx", "burstFrom", new object[] { effect, entity, Sdk.Optional(options) });

    /// <summary>Every vfx, optionally only in one dimension.</summary>
    public static Vfx[] All(object dimension = default)
        => Sdk.Call<Vfx[]>("world", "Vfx", "all", new object[] { Sdk.Optional(dimension) });

    /// <summary>A vfx by its numeric id, or <c>null</c> if gone.</summary>
    public static Vfx GetById(object id)
        => Sdk.Call<Vfx>("world", "Vfx", "getById", new object[] { id });

    /// <summary>Destroy them all, optionally restricted to one dimension. Returns the count.</summary>
    public static double DestroyAll(object dimension = default)
        => Sdk.Call<double>("world", "Vfx", "destroyAll", new object[] { Sdk.Optional(dimension) });

    /// <summary>
    /// Returns effect names, not vfx objects. The prefix is optional.
    /// </summary>
    public static string[] List(object prefix = default)
        => Sdk.Call<string[]>("world", "Vfx", "list", new object[] { Sdk.Optional(prefix) });

    /// <summary>
    /// Library, Group and Effect read separate JS members.
    /// </summary>
    public string Library => GetMember<string>("library");

    public string Group => GetMember<string>("group");

    /// <summary>
    /// Position and Rotation are read-only here; no move method exists on Vfx.
    /// </summary>
    public Rennolor.Math.Vector3 Position => GetMember<Rennolor.Math.Vector3>("position");

    public Rennolor.Math.Quaternion Rotation => GetMember<Rennolor.Math.Quaternion>("rotation");

    public void Destroy() => CallMember("destroy");

    /// <summary>
    /// Each scale setter makes one JS write with no range check in this wrapper.
    /// </summary>
    public double Scale { get => GetMember<double>("scale"); set => SetMember("scale", value); }

    public double CountScale { get => GetMember<double>("countScale"); set => SetMember("countScale", value); }

    public double SpeedScale { get => GetMember<double>("speedScale"); set => SetMember("speedScale", value); }

    public double TimeScale { get => GetMember<double>("timeScale"); set => SetMember("timeScale", value); }

    /// <summary>
    /// Strength is written unchecked, like the scale setters.
    /// </summary>
    public double Strength { get => GetMember<double>("strength"); set => SetMember("strength", value); }

    /// <summary>
    /// PulsePeriod is written unchecked, like the other numeric setters.
    /// </summary>
    public double PulsePeriod { get => GetMember<double>("pulsePeriod"); set => SetMember("pulsePeriod", value); }

    /// <summary>Attach a persistent vfx to an entity.</summary>
    public static JsValue Attach(object effect, object entity, object options = default)
        => Sdk.Call<JsValue>("world", "Vfx", "attach", new object[] { effect, entity, Sdk.Optional(options) });

    /// <summary>
    /// Stop, IsPlaying and Has are static and take an effect argument, not an instance.
    /// </summary>
    public static bool Stop(object effect)
        => Sdk.Call<bool>("world", "Vfx", "stop", new object[] { effect });

    /// <summary>
    /// The JS number result arrives as double.
    /// </summary>
    public static double StopAll()
        => Sdk.Call<double>("world", "Vfx", "stopAll");

    public static bool IsPlaying(object effect)
        => Sdk.Call<bool>("world", "Vfx", "isPlaying", new object[] { effect });

    public static bool Has(object effect)
        => Sdk.Call<bool>("world", "Vfx", "has", new object[] { effect });

    /// <summary>
    /// Takes no dimension filter, unlike All.
    /// </summary>
    public static double Count()
        => Sdk.Call<double>("world", "Vfx", "count");

    /// <summary>
    /// Ids arrive as double, exact up to 2^53.
    /// </summary>
    public double Id => GetMember<double>("id");
    public string Effect => GetMember<string>("effect");
    public double Dimension => GetMember<double>("dimension");
}
