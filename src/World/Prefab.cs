/*
 * Places named prefabs in the world and wraps each placed instance so its pose can be read,
 * changed or removed. Static calls reach the host's "Prefab" class, and instance members use the
 * JsObject base on the wrapped handle. Position and Rotation can each be set through their own
 * setter. SetPose instead sends a position and an optional orientation in one host call.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Rennolor.Math;

namespace Rennolor.World
{
    public class Prefab : JsObject
    {
        public Prefab(JSObject handle) : base(handle)
        {
        }

        public Prefab(params object?[] args) : base(Sdk.Construct("world", "Prefab", args))
        {
        }

        public static Prefab? Place(object? name, object? position, object? orientation = null)
        {
            return Sdk.Call<Prefab?>("world", "Prefab", "place", new object?[] { name, position, Sdk.Optional(orientation) });
        }

        /// <summary>
        /// Returns names as plain strings, not wrappers. Max is optional, and the array itself may
        /// be null.
        /// </summary>
        public static string[]? Find(object? text, object? max = null)
        {
            return Sdk.Call<string[]?>("world", "Prefab", "find", new object?[] { text, Sdk.Optional(max) });
        }

        /// <summary>
        /// Unlike All on the entity wrappers, the array type here is nullable, so guard against a
        /// null result.
        /// </summary>
        public static Prefab[]? All()
        {
            return Sdk.Call<Prefab[]?>("world", "Prefab", "all", Array.Empty<object?>());
        }

        public bool Valid
        {
            get => GetMember<bool>("valid");
        }

        public string? Name
        {
            get => GetMember<string?>("name");
        }

        public Vector3 Position
        {
            get => GetMember<Vector3>("position");
            set => SetMember("position", value);
        }

        public Quaternion Rotation
        {
            get => GetMember<Quaternion>("rotation");
            set => SetMember("rotation", value);
        }

        public void SetPose(object? position, object? orientation = null)
        {
            CallMember("setPose", new object?[] { position, Sdk.Optional(orientation) });
        }

        public void Destroy()
        {
            CallMember("destroy", Array.Empty<object?>());
        }

        public double Id
        {
            get => GetMember<double>("id");
        }
    }
}
