/*
 * Wraps a host stone pile that can be spawned, tuned and destroyed. Static calls go to the host's
 * "StonePile" class, and instance members use Entity's GetMember, SetMember and CallMember on the
 * wrapped handle. Stones, Usable, Damage and BlastRadius are writable and go straight to the host
 * member. Position and Rotation are read-only.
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
    public class StonePile : Entity
    {
        public StonePile(JSObject handle) : base(handle)
        {
        }

        public StonePile(params object?[] args) : base(Sdk.Construct("world", "StonePile", args))
        {
        }

        public static StonePile Spawn(object? position, object? orientation = null, object? dimension = null)
        {
            // Position is required. Orientation and dimension are optional and follow it in that
            // order.
            return Sdk.Call<StonePile>("world", "StonePile", "spawn", new object?[] { position, Sdk.Optional(orientation), Sdk.Optional(dimension) });
        }

        public static StonePile[] All(object? dimension = null)
        {
            return Sdk.Call<StonePile[]>("world", "StonePile", "all", new object?[] { Sdk.Optional(dimension) });
        }

        public static StonePile? GetById(object id)
        {
            // The id is non-nullable and sent as given, and a lookup that finds nothing can come
            // back as null.
            return Sdk.Call<StonePile?>("world", "StonePile", "getById", new object?[] { id });
        }

        public static double DestroyAll(object? dimension = null)
        {
            // The dimension is optional, and the host's numeric result is returned as a double.
            return Sdk.Call<double>("world", "StonePile", "destroyAll", new object?[] { Sdk.Optional(dimension) });
        }

        public Vector3 Position
        {
            get => GetMember<Vector3>("position");
        }

        public Quaternion Rotation
        {
            get => GetMember<Quaternion>("rotation");
        }

        public double Stones
        {
            get => GetMember<double>("stones");
            // The value is written as sent, with no check on this side for negative or fractional
            // values, even though the type is double.
            set => SetMember("stones", value);
        }

        public bool Usable
        {
            get => GetMember<bool>("usable");
            // Like the other setters here, it forwards the bool directly and keeps no local copy.
            set => SetMember("usable", value);
        }

        public double Damage
        {
            get => GetMember<double>("damage");
            set => SetMember("damage", value);
        }

        public double BlastRadius
        {
            get => GetMember<double>("blastRadius");
            set => SetMember("blastRadius", value);
        }

        public void Destroy()
        {
            CallMember("destroy", Array.Empty<object?>());
        }

        public double Id
        {
            get => GetMember<double>("id");
        }

        public double Dimension
        {
            get => GetMember<double>("dimension");
        }
    }
}
