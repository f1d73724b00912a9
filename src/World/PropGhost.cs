/*
 * Wraps a per-player placement preview on the script side, derived from JsObject rather than
 * Entity. Create ties a ghost to a player, All and DestroyAll optionally narrow to one player, and
 * EditorPreview makes one from options alone, all via Sdk.Call under "world"/"PropGhost". Every
 * property is read-only. Pose, tint, validity and visibility change only through the Set methods,
 * each returning the handle's bool.
 */
using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A per-player prop lookalike without gameplay collision, used as a placement preview.
/// For an interactive per-player placement use Rennolor.World.PropPlacer.Begin.
/// </summary>
public class PropGhost : JsObject
{
    public PropGhost(JSObject handle) : base(handle) { }

    public PropGhost(params object[] args) : base(Sdk.Construct("world", "PropGhost", args)) { }

    /// <summary>A preview for a player; options optional.</summary>
    public static PropGhost Create(object player, object options = default)
        => Sdk.Call<PropGhost>("world", "PropGhost", "create", new object[] { player, Sdk.Optional(options) });

    /// <summary>The player's previews.</summary>
    public static PropGhost[] All(object player = default)
        => Sdk.Call<PropGhost[]>("world", "PropGhost", "all", new object[] { Sdk.Optional(player) });

    /// <summary>
    /// Returns nothing, so unlike the count-returning DestroyAll calls on other world objects, no
    /// total comes back.
    /// </summary>
    public static void DestroyAll(object player = default)
        => Sdk.Call("world", "PropGhost", "destroyAll", new object[] { Sdk.Optional(player) });

    public double Id => GetMember<double>("id");
    public Rennolor.Players.Player Player => GetMember<Rennolor.Players.Player>("player");
    public bool Valid => GetMember<bool>("valid");
    public string Model => GetMember<string>("model");
    public Rennolor.Math.Vector3 Position => GetMember<Rennolor.Math.Vector3>("position");
    public Rennolor.Math.Quaternion Rotation => GetMember<Rennolor.Math.Quaternion>("rotation");

    /// <summary>
    /// Scale is a raw JsValue rather than a number or vector.
    /// </summary>
    public JsValue Scale => GetMember<JsValue>("scale");
    public bool Hidden => GetMember<bool>("hidden");

    /// <summary>Move/rotate/scale instantly (omitted parts keep their current value).</summary>
    public bool SetPose(object position, object rotation = default, object scale = default)
        => CallMember<bool>("setPose", new object[] { position, Sdk.Optional(rotation), Sdk.Optional(scale) });
    public bool SetTint(object tint)
        => CallMember<bool>("setTint", new object[] { tint });
    public bool SetValid(object valid)
        => CallMember<bool>("setValid", new object[] { valid });
    public bool SetHidden(object hidden)
        => CallMember<bool>("setHidden", new object[] { hidden });
    /// <summary>
    /// Unlike Destroy on the other world objects here, this one returns a bool.
    /// </summary>
    public bool Destroy()
        => CallMember<bool>("destroy");

    /// <summary>
    /// Static and takes no player, unlike Create.
    /// </summary>
    public static PropGhost EditorPreview(object options = default)
        => Sdk.Call<PropGhost>("world", "PropGhost", "editorPreview", new object[] { Sdk.Optional(options) });

    /// <summary>The preview mesh's bounding box.</summary>
    public JsValue GetBounds()
        => CallMember<JsValue>("getBounds");

}
