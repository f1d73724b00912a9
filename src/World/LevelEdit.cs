/*
 * Represents an edit on a level object in the host and lets C# apply, look up, move, hide and
 * restore such edits. Static methods call the host's "LevelEdit" class through Sdk.Call. Instance
 * members go through the JsObject base's GetMember, SetMember and CallMember on the wrapped
 * handle. Unlike the entity wrappers in this namespace, it derives from JsObject rather than
 * Entity.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Rennolor.World
{
    public class LevelEdit : JsObject
    {
        public LevelEdit(JSObject handle) : base(handle)
        {
        }

        public LevelEdit(params object?[] args) : base(Sdk.Construct("world", "LevelEdit", args))
        {
        }

        /// <summary>
        /// Both arguments are optional and the result is nullable, so callers must handle a null
        /// return.
        /// </summary>
        public static LevelEdit? Apply(object? definition = null, object? dimension = null)
        {
            return Sdk.Call<LevelEdit?>("world", "LevelEdit", "apply", new object?[] { Sdk.Optional(definition), Sdk.Optional(dimension) });
        }

        public static LevelEdit[] All(object? dimension = null)
        {
            return Sdk.Call<LevelEdit[]>("world", "LevelEdit", "all", new object?[] { Sdk.Optional(dimension) });
        }

        public static LevelEdit? GetById(object id)
        {
            return Sdk.Call<LevelEdit?>("world", "LevelEdit", "getById", new object?[] { id });
        }

        /// <summary>
        /// The dimension filter is optional, and the host's numeric result comes back as a double.
        /// </summary>
        public static double RestoreAll(object? dimension = null)
        {
            return Sdk.Call<double>("world", "LevelEdit", "restoreAll", new object?[] { Sdk.Optional(dimension) });
        }

        public JsValue State
        {
            get => GetMember<JsValue>("state");
        }

        public bool Exists
        {
            get => GetMember<bool>("exists");
        }

        public string? Kind
        {
            get => GetMember<string?>("kind");
        }

        public string? Name
        {
            get => GetMember<string?>("name");
        }

        public string? Guid
        {
            get => GetMember<string?>("guid");
        }

        public double Dimension
        {
            get => GetMember<double>("dimension");
        }

        public bool Hidden
        {
            get => GetMember<bool>("hidden");
            // The setter forwards the bool straight to the host member; nothing on this side
            // checks Exists first.
            set => SetMember("hidden", value);
        }

        public bool Moved
        {
            get => GetMember<bool>("moved");
        }

        public string? Model
        {
            get => GetMember<string?>("model");
            set => SetMember("model", value);
        }

        public bool Move(object? position, object? rotation = null, object? scale = null)
        {
            // Position is required and sent as given. Rotation and scale pass through
            // Sdk.Optional, keeping the argument order position, rotation, scale.
            return CallMember<bool>("move", new object?[] { position, Sdk.Optional(rotation), Sdk.Optional(scale) });
        }

        public void ClearMove()
        {
            CallMember("clearMove", Array.Empty<object?>());
        }

        public void Restore()
        {
            CallMember("restore", Array.Empty<object?>());
        }

        public double Id
        {
            get => GetMember<double>("id");
        }
    }
}
