/*
 * Wraps a waypoint marker on the script side. Statics place, list, fetch and clear markers through
 * Sdk.Call under "world"/"Marker", and instance members read, write or call camelCase members of
 * the handle. Material, group and shape are read-only after Place, while size, height, spin, bob,
 * colour, the trigger flag, position and rotation have setters. Dimension changes only through
 * SetDimension.
 */
using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// An editor/runtime waypoint: a material-driven visual shape (arrow, beacon, outline…) at a
/// position.
/// </summary>
public class Marker : Rennolor.Players.Entity
{
    public Marker(JSObject handle) : base(handle) { }

    public Marker(params object[] args) : base(Sdk.Construct("world", "Marker", args)) { }

    /// <summary>
    /// Material and position are required; options and dimension are optional and passed through
    /// Sdk.Optional.
    /// </summary>
    public static Marker Place(object material, object position, object options = default, object dimension = default)
        => Sdk.Call<Marker>("world", "Marker", "place", new object[] { material, position, Sdk.Optional(options), Sdk.Optional(dimension) });

    /// <summary>
    /// Returns names as strings rather than Marker objects, optionally narrowed by a prefix.
    /// </summary>
    public static string[] List(object prefix = default)
        => Sdk.Call<string[]>("world", "Marker", "list", new object[] { Sdk.Optional(prefix) });

    /// <summary>Every marker, optionally filtered by dimension.</summary>
    public static Marker[] All(object dimension = default)
        => Sdk.Call<Marker[]>("world", "Marker", "all", new object[] { Sdk.Optional(dimension) });

    public static Marker GetById(object id)
        => Sdk.Call<Marker>("world", "Marker", "getById", new object[] { id });

    /// <summary>Remove every marker (optionally in one dimension). Returns the count.</summary>
    public static double RemoveAll(object dimension = default)
        => Sdk.Call<double>("world", "Marker", "removeAll", new object[] { Sdk.Optional(dimension) });

    public bool Exists => GetMember<bool>("exists");
    public string Material => GetMember<string>("material");
    public string Group => GetMember<string>("group");
    public string Shape => GetMember<string>("shape");
    public double Size { get => GetMember<double>("size"); set => SetMember("size", value); }
    public double Height { get => GetMember<double>("height"); set => SetMember("height", value); }
    public double Spin { get => GetMember<double>("spin"); set => SetMember("spin", value); }
    public double Bob { get => GetMember<double>("bob"); set => SetMember("bob", value); }
    /// <summary>
    /// Unlike Light, colour here is a single double, not a Vector3.
    /// </summary>
    public double Color { get => GetMember<double>("color"); set => SetMember("color", value); }
    public bool Trigger { get => GetMember<bool>("trigger"); set => SetMember("trigger", value); }

    public Rennolor.Math.Vector3 Position { get => GetMember<Rennolor.Math.Vector3>("position"); set => SetMember("position", value); }
    public Rennolor.Math.Quaternion Rotation { get => GetMember<Rennolor.Math.Quaternion>("rotation"); set => SetMember("rotation", value); }
    public double Dimension => GetMember<double>("dimension");
    public void SetDimension(object world) => CallMember("setDimension", new object[] { world });

    /// <summary>Restrict visibility to these players (<c>null</c>/omitted to show to all again).</summary>
    public void ShowOnlyTo(object target) => CallMember("showOnlyTo", new object[] { target });

    /// <summary>
    /// Remove and Destroy call separate handle members; neither is routed through the other here.
    /// </summary>
    public void Remove() => CallMember("remove");
    public void Destroy() => CallMember("destroy");

    /// <summary>
    /// The numeric id that GetById takes.
    /// </summary>
    public double Id => GetMember<double>("id");
}
