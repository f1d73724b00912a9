/*
 * Wraps a dynamic light on the script side. Spawn, the only static, goes through Sdk.Call under
 * "world"/"Light" with a required position. Instance members read, write or call camelCase members
 * of the handle.
 */
using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A dynamic point light in the 3D scene.
/// </summary>
public class Light : Rennolor.Players.Entity
{
    public Light(JSObject handle) : base(handle) { }

    public Light(params object[] args) : base(Sdk.Construct("world", "Light", args)) { }

    /// <summary>A light at a position; options optional.</summary>
    public static Light Spawn(object position, object options = default)
        => Sdk.Call<Light>("world", "Light", "spawn", new object[] { position, Sdk.Optional(options) });

    public Rennolor.Math.Vector3 Position { get => GetMember<Rennolor.Math.Vector3>("position"); set => SetMember("position", value); }

    /// <summary>
    /// Colour is carried as a Vector3 rather than as a single number or string.
    /// </summary>
    public Rennolor.Math.Vector3 Color { get => GetMember<Rennolor.Math.Vector3>("color"); set => SetMember("color", value); }

    public double Intensity { get => GetMember<double>("intensity"); set => SetMember("intensity", value); }

    public double Radius { get => GetMember<double>("radius"); set => SetMember("radius", value); }

    public bool CastShadows { get => GetMember<bool>("castShadows"); set => SetMember("castShadows", value); }

    public void Destroy() => CallMember("destroy");

    public bool Valid => GetMember<bool>("valid");

    /// <summary>
    /// Read-only, with no setter, unlike the settable light properties around it.
    /// </summary>
    public bool Ambient => GetMember<bool>("ambient");

    public double Id => GetMember<double>("id");
}
