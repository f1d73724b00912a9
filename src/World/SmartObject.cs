/*
 * Wraps host smart objects and exposes host queries about them, such as blueprints, level places
 * and stations. Static calls go to the host's "SmartObject" class, and instance members read the
 * wrapped handle through Entity. Destroy acts on a wrapped instance. The static Remove, Restore
 * and Removed instead work by id and an optional dimension, without needing a wrapper.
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
    public class SmartObject : Entity
    {
        public SmartObject(JSObject handle) : base(handle)
        {
        }

        public SmartObject(params object?[] args) : base(Sdk.Construct("world", "SmartObject", args))
        {
        }

        /// <summary>
        /// Both arguments are optional, and the nullable result means a spawn can come back as
        /// null.
        /// </summary>
        public static SmartObject? Spawn(object? definition = null, object? dimension = null)
        {
            return Sdk.Call<SmartObject?>("world", "SmartObject", "spawn", new object?[] { Sdk.Optional(definition), Sdk.Optional(dimension) });
        }

        public static SmartObject[] All(object? dimension = null)
        {
            return Sdk.Call<SmartObject[]>("world", "SmartObject", "all", new object?[] { Sdk.Optional(dimension) });
        }

        public static SmartObject? GetById(object id)
        {
            return Sdk.Call<SmartObject?>("world", "SmartObject", "getById", new object?[] { id });
        }

        public static JsValue Blueprints()
        {
            return Sdk.Call<JsValue>("world", "SmartObject", "blueprints", Array.Empty<object?>());
        }

        public static JsValue LevelPlaces(object? position, object? radius = null)
        {
            // Position is required and radius is optional. The result is a raw JsValue rather than
            // wrappers.
            return Sdk.Call<JsValue>("world", "SmartObject", "levelPlaces", new object?[] { position, Sdk.Optional(radius) });
        }

        public static JsValue Stations(object? dimension = null)
        {
            return Sdk.Call<JsValue>("world", "SmartObject", "stations", new object?[] { Sdk.Optional(dimension) });
        }

        public static void Remove(object id, object? dimension = null)
        {
            // Uses the non-generic call, so any host result is discarded; Restore, by contrast,
            // returns a bool.
            Sdk.Call("world", "SmartObject", "remove", new object?[] { id, Sdk.Optional(dimension) });
        }

        public static bool Restore(object id, object? dimension = null)
        {
            // Takes the same id and optional dimension as Remove, in the same order.
            return Sdk.Call<bool>("world", "SmartObject", "restore", new object?[] { id, Sdk.Optional(dimension) });
        }

        public static JsValue Removed(object? dimension = null)
        {
            // The dimension filter is optional, and the host's result is returned as a raw
            // JsValue.
            return Sdk.Call<JsValue>("world", "SmartObject", "removed", new object?[] { Sdk.Optional(dimension) });
        }

        public Vector3 Position
        {
            get => GetMember<Vector3>("position");
        }

        public string? StationKey
        {
            get => GetMember<string?>("stationKey");
        }

        /// <summary>
        /// Read as a nullable string array, so a null value is possible.
        /// </summary>
        public string[]? Seats
        {
            get => GetMember<string[]?>("seats");
        }

        public void Destroy()
        {
            CallMember("destroy", Array.Empty<object?>());
        }

        public string? Blueprint
        {
            get => GetMember<string?>("blueprint");
        }

        public string? Kind
        {
            get => GetMember<string?>("kind");
        }

        public string? Name
        {
            get => GetMember<string?>("name");
        }
    }
}
