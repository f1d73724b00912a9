using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A scenery object in the world — a loaded model at a position, with optional physics
/// (see <see cref="Prop.CollisionOf"/> and <see cref="PropGhost"/> for collision-free lookalikes).
/// </summary>
public class Prop : Rennolor.Players.Entity
{
    /// <summary>
    /// Wraps an existing runtime prop without spawning one.
    /// </summary>
    public Prop(JSObject handle) : base(handle) { }

    /// <summary>
    /// Builds a new runtime prop, forwarding args in order to the JS constructor.
    /// </summary>
    public Prop(params object[] args) : base(Sdk.Construct("world", "Prop", args)) { }

    /// <summary>A prop of a loaded model; orientation, scale, physics, dimension and map are optional.</summary>
    public static Prop Spawn(object model, object position, object orientation = default, object scale = default, object physics = default, object dimension = default, object map = default)
        => Sdk.Call<Prop>("world", "Prop", "spawn", new object[] { model, position, Sdk.Optional(orientation), Sdk.Optional(scale), Sdk.Optional(physics), Sdk.Optional(dimension), Sdk.Optional(map) });

    /// <summary>Every prop in the world.</summary>
    public static Prop[] All()
        => Sdk.Call<Prop[]>("world", "Prop", "all");

    /// <summary>A prop by its numeric id, or <c>null</c> if none.</summary>
    public static Prop GetById(object id)
        => Sdk.Call<Prop>("world", "Prop", "getById", new object[] { id });

    /// <summary>The collider shape of a model.</summary>
    public static JsValue CollisionOf(object model)
        => Sdk.Call<JsValue>("world", "Prop", "collisionOf", new object[] { model });

    /// <summary>Destroy every prop (optionally in one dimension). Returns the count destroyed.</summary>
    public static double DestroyAll(object dimension = default)
        => Sdk.Call<double>("world", "Prop", "destroyAll", new object[] { Sdk.Optional(dimension) });

    /// <summary>The model it renders.</summary>
    public string MeshName => GetMember<string>("meshName");

    /// <summary>
    /// MeshGroup and MeshName are read from separate JS members.
    /// </summary>
    public string MeshGroup => GetMember<string>("meshGroup");

    /// <summary>
    /// One setter call is one JS write. SetPose and GlideTo are the method forms of a move.
    /// </summary>
    public Rennolor.Math.Vector3 Position { get => GetMember<Rennolor.Math.Vector3>("position"); set => SetMember("position", value); }

    /// <summary>
    /// Rotation is a quaternion, not Euler angles.
    /// </summary>
    public Rennolor.Math.Quaternion Rotation { get => GetMember<Rennolor.Math.Quaternion>("rotation"); set => SetMember("rotation", value); }

    /// <summary>Move it instantly; orientation optional.</summary>
    public void SetPose(object position, object orientation = default)
        => CallMember("setPose", new object[] { position, Sdk.Optional(orientation) });

    /// <summary>Glide to a pose over time; orientation and options optional.</summary>
    public void GlideTo(object position, object orientation = default, object options = default)
        => CallMember("glideTo", new object[] { position, Sdk.Optional(orientation), Sdk.Optional(options) });

    /// <summary>The players able to see it.</summary>
    public Rennolor.Players.Player[] VisibleTo => GetMember<Rennolor.Players.Player[]>("visibleTo");

    /// <summary>Show it only to these players.</summary>
    public void ShowOnlyTo(object players)
        => CallMember("showOnlyTo", new object[] { players });

    /// <summary>Hide it from these players.</summary>
    public void HideFrom(object players)
        => CallMember("hideFrom", new object[] { players });

    /// <summary>The players it's currently hidden from.</summary>
    public Rennolor.Players.Player[] HiddenFrom => GetMember<Rennolor.Players.Player[]>("hiddenFrom");

    /// <summary>
    /// The mode string is sent unchecked; the JS side decides what is valid.
    /// </summary>
    public string Physics { get => GetMember<string>("physics"); set => SetMember("physics", value); }

    /// <summary>The player it's attached to, or null.</summary>
    public Rennolor.Players.Player AttachedTo => GetMember<Rennolor.Players.Player>("attachedTo");

    /// <summary>
    /// Read-only here; this wrapper offers no way to set the joint.
    /// </summary>
    public string Joint => GetMember<string>("joint");

    /// <summary>
    /// Visible is its own JS member, separate from the per-player lists behind VisibleTo and
    /// HiddenFrom.
    /// </summary>
    public bool Visible { get => GetMember<bool>("visible"); set => SetMember("visible", value); }

    /// <summary>
    /// The value is written without any range check in this wrapper.
    /// </summary>
    public double Mass { get => GetMember<double>("mass"); set => SetMember("mass", value); }

    /// <summary>Push a dynamic prop with an impulse, optionally at a point and with an angular impulse.</summary>
    public bool ApplyImpulse(object impulse, object point = default, object angularImpulse = default)
        => CallMember<bool>("applyImpulse", new object[] { impulse, Sdk.Optional(point), Sdk.Optional(angularImpulse) });

    /// <summary>Force a dynamic prop's linear (and optionally angular) velocity.</summary>
    public bool SetVelocity(object velocity, object angularVelocity = default)
        => CallMember<bool>("setVelocity", new object[] { velocity, Sdk.Optional(angularVelocity) });

    /// <summary>Wake a dynamic prop.</summary>
    public bool Wake()
        => CallMember<bool>("wake");

    /// <summary>Put the prop to sleep.</summary>
    public bool Sleep()
        => CallMember<bool>("sleep");

    /// <summary>Wake it and zero its velocity.</summary>
    public bool ResetPhysics()
        => CallMember<bool>("resetPhysics");

    /// <summary>
    /// Scale is a raw JsValue, so this wrapper does not fix its shape and callers must inspect it.
    /// </summary>
    public JsValue Scale { get => GetMember<JsValue>("scale"); set => SetMember("scale", value); }

    /// <summary>
    /// Returns nothing, so success cannot be read from this call.
    /// </summary>
    public void Destroy() => CallMember("destroy");

    /// <summary>
    /// A JS number arrives as double; integer ids are exact up to 2^53.
    /// </summary>
    public double Id => GetMember<double>("id");
    /// <summary>
    /// Model and MeshName read different JS members.
    /// </summary>
    public string Model => GetMember<string>("model");
    /// <summary>
    /// Read-only here. Prop has no dimension setter, unlike Marker and Blip.
    /// </summary>
    public double Dimension => GetMember<double>("dimension");

    /// <summary>Map file this prop belongs to; null if unscoped</summary>
    public string Map => GetMember<string>("map");
}
