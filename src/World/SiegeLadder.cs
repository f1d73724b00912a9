/*
 * Wraps a host siege ladder that can be spawned, pushed, raised, broken and repaired. Static calls
 * go to the host's "SiegeLadder" class, including Describe, which takes a kind rather than an
 * instance. Instance members use Entity's member access on the wrapped handle. Only Usable can be
 * written; Pose, Height, Climbable and Pusher are read-only and are fetched afresh on each read.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Rennolor;
using Rennolor.Math;
using Rennolor.Players;

namespace Rennolor.World
{
    public class SiegeLadder : Entity
    {
        public SiegeLadder(JSObject handle) : base(handle)
        {
        }

        public SiegeLadder(params object?[] args) : base(Sdk.Construct("world", "SiegeLadder", args))
        {
        }

        /// <summary>
        /// Unlike the Cart, SiegeEngine, Stash and StonePile spawners, orientation here has no
        /// default and is sent as given. Only dimension goes through Sdk.Optional.
        /// </summary>
        public static SiegeLadder Spawn(object? kind, object? position, object? orientation, object? dimension = null)
        {
            return Sdk.Call<SiegeLadder>("world", "SiegeLadder", "spawn", new object?[] { kind, position, orientation, Sdk.Optional(dimension) });
        }

        public static JsValue Describe(object? kind)
        {
            // Static and keyed by kind, so it can be called without holding a ladder instance.
            return Sdk.Call<JsValue>("world", "SiegeLadder", "describe", new object?[] { kind });
        }

        public static SiegeLadder[] All(object? dimension = null)
        {
            return Sdk.Call<SiegeLadder[]>("world", "SiegeLadder", "all", new object?[] { Sdk.Optional(dimension) });
        }

        public static SiegeLadder? GetById(object id)
        {
            return Sdk.Call<SiegeLadder?>("world", "SiegeLadder", "getById", new object?[] { id });
        }

        public static double DestroyAll(object? dimension = null)
        {
            return Sdk.Call<double>("world", "SiegeLadder", "destroyAll", new object?[] { Sdk.Optional(dimension) });
        }

        public Vector3 Position
        {
            get => GetMember<Vector3>("position");
        }

        public Quaternion Rotation
        {
            get => GetMember<Quaternion>("rotation");
        }

        public string? Pose
        {
            get => GetMember<string?>("pose");
        }

        public double Height
        {
            get => GetMember<double>("height");
        }

        public bool Climbable
        {
            get => GetMember<bool>("climbable");
        }

        public bool Usable
        {
            get => GetMember<bool>("usable");
            // The setter forwards the bool to the host; Climbable has no setter and stays
            // read-only.
            set => SetMember("usable", value);
        }

        public Player? Pusher
        {
            get => GetMember<Player?>("pusher");
        }

        public JsValue Push(object? player = null)
        {
            // The player is optional, and even when omitted it still fills the single slot after
            // Sdk.Optional.
            return CallMember<JsValue>("push", new object?[] { Sdk.Optional(player) });
        }

        public JsValue Raise(object? player = null)
        {
            // Has the same argument shape as Push, one optional player, and the host's result
            // comes back as a raw JsValue.
            return CallMember<JsValue>("raise", new object?[] { Sdk.Optional(player) });
        }

        public void Break()
        {
            CallMember("break", Array.Empty<object?>());
        }

        public void Repair()
        {
            CallMember("repair", Array.Empty<object?>());
        }

        public void Destroy()
        {
            CallMember("destroy", Array.Empty<object?>());
        }

        public double Id
        {
            get => GetMember<double>("id");
        }

        public string? Kind
        {
            get => GetMember<string?>("kind");
        }

        public double Dimension
        {
            get => GetMember<double>("dimension");
        }
    }
}
