/*
 * Wraps a map blip held on the script side. Each static member forwards to Sdk.Call under the
 * "world" module and "Blip" class. Each instance property or method reads, writes or calls the
 * same-named camelCase member of the wrapped handle through GetMember, SetMember or CallMember.
 * Arguments a caller may leave out are passed through Sdk.Optional rather than raw. Instances come
 * from an existing JSObject handle, from Sdk.Construct, or from the lookups Create, All and
 * GetById.
 */
using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A map blip — an icon (mark) on the world map, the compass, or the player's map overlay.
/// </summary>
public class Blip : Rennolor.Players.Entity
{
    public Blip(JSObject handle) : base(handle) { }

    /// <summary>
    /// Builds a fresh script-side Blip from the given arguments before wrapping it, unlike the
    /// handle constructor, which wraps an object that already exists.
    /// </summary>
    public Blip(params object[] args) : base(Sdk.Construct("world", "Blip", args)) { }

    public static Blip Create(object options = default)
        => Sdk.Call<Blip>("world", "Blip", "create", new object[] { Sdk.Optional(options) });

    public static Blip[] All(object dimension = default)
        => Sdk.Call<Blip[]>("world", "Blip", "all", new object[] { Sdk.Optional(dimension) });

    /// <summary>A blip by its numeric id, or <c>null</c> if none.</summary>
    public static Blip GetById(object id)
        => Sdk.Call<Blip>("world", "Blip", "getById", new object[] { id });

    public static double RemoveAll(object dimension = default)
        => Sdk.Call<double>("world", "Blip", "removeAll", new object[] { Sdk.Optional(dimension) });

    /// <summary>
    /// Sent with no argument array, so Sdk.Call gets only the module, class and member names.
    /// </summary>
    public static string[] Types()
        => Sdk.Call<string[]>("world", "Blip", "types");

    public bool Exists => GetMember<bool>("exists");

    public string Type { get => GetMember<string>("type"); set => SetMember("type", value); }
    public double MarkState { get => GetMember<double>("markState"); set => SetMember("markState", value); }
    public string Label { get => GetMember<string>("label"); set => SetMember("label", value); }
    public bool Compass { get => GetMember<bool>("compass"); set => SetMember("compass", value); }
    public bool Map { get => GetMember<bool>("map"); set => SetMember("map", value); }

    public string Image { get => GetMember<string>("image"); set => SetMember("image", value); }
    public Rennolor.Math.Vector3 Position { get => GetMember<Rennolor.Math.Vector3>("position"); set => SetMember("position", value); }
    /// <summary>
    /// Read-only here; moving a blip to another dimension goes through SetDimension.
    /// </summary>
    public double Dimension => GetMember<double>("dimension");

    public void SetDimension(object world) => CallMember("setDimension", new object[] { world });

    /// <summary>Restrict visibility to these players (<c>null</c>/omitted to show to all again).</summary>
    public void ShowOnlyTo(object target) => CallMember("showOnlyTo", new object[] { target });

    /// <summary>
    /// Remove and Destroy call two different members of the handle; neither is forwarded to the
    /// other here.
    /// </summary>
    public void Remove() => CallMember("remove");
    public void Destroy() => CallMember("destroy");

    public bool Valid => GetMember<bool>("valid");
    public bool Live => GetMember<bool>("live");
    public double State { get => GetMember<double>("state"); set => SetMember("state", value); }

    public bool Legend { get => GetMember<bool>("legend"); set => SetMember("legend", value); }

    public double Id => GetMember<double>("id");
}
