/*
 * Wraps a host world resource and exposes its props, effects, lights, level edits, items, doors,
 * smart objects, areas and patrol routes as typed wrapper arrays. Static members reach the host's
 * "WorldResource" class, and Ready reads a static host value through Sdk.Get rather than calling a
 * method. Instance properties read the wrapped handle through the JsObject base each time they are
 * accessed, and none of them has a setter.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Rennolor.Math;

namespace Rennolor.World
{
    public class WorldResource : JsObject
    {
        public WorldResource(JSObject handle) : base(handle)
        {
        }

        public WorldResource(params object?[] args) : base(Sdk.Construct("world", "WorldResource", args))
        {
        }

        public static bool Ready
        {
            // A static property, so it is read through Sdk.Get with no argument array, unlike All
            // and Find.
            get => Sdk.Get<bool>("world", "WorldResource", "ready");
        }

        public static WorldResource[] All()
        {
            return Sdk.Call<WorldResource[]>("world", "WorldResource", "all", Array.Empty<object?>());
        }

        public static WorldResource? Find(object? name)
        {
            // The name is sent as given, and the nullable result allows for no match.
            return Sdk.Call<WorldResource?>("world", "WorldResource", "find", new object?[] { name });
        }

        public JsValue Record
        {
            get => GetMember<JsValue>("record");
        }

        public string? Name
        {
            get => GetMember<string?>("name");
        }

        public string? Path
        {
            get => GetMember<string?>("path");
        }

        public string? Level
        {
            get => GetMember<string?>("level");
        }

        public bool Loaded
        {
            get => GetMember<bool>("loaded");
        }

        /// <summary>
        /// Each collection property is nullable, so a null array must be handled separately from an
        /// empty one.
        /// </summary>
        public Prop[]? Props
        {
            get => GetMember<Prop[]?>("props");
        }

        public Vfx[]? Effects
        {
            get => GetMember<Vfx[]?>("effects");
        }

        public Light[]? Lights
        {
            get => GetMember<Light[]?>("lights");
        }

        public LevelEdit[]? LevelEdits
        {
            get => GetMember<LevelEdit[]?>("levelEdits");
        }

        public GroundItem[]? Items
        {
            get => GetMember<GroundItem[]?>("items");
        }

        public Door[]? Doors
        {
            get => GetMember<Door[]?>("doors");
        }

        public SmartObject[]? SmartObjects
        {
            get => GetMember<SmartObject[]?>("smartObjects");
        }

        public Area[]? Areas
        {
            get => GetMember<Area[]?>("areas");
        }

        /// <summary>
        /// Fully qualified because this file has no using for Rennolor.Characters.
        /// </summary>
        public Rennolor.Characters.PatrolRoute[]? PatrolRoutes
        {
            get => GetMember<Rennolor.Characters.PatrolRoute[]?>("patrolRoutes");
        }
    }
}
