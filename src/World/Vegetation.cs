/*
 * Plants vegetation through the host's "Vegetation" class and reports the available kinds and what
 * has been planted.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Rennolor.Math;

namespace Rennolor.World
{
    public static class Vegetation
    {
        public static string[]? Kinds()
        {
            return Sdk.Call<string[]?>("world", "Vegetation", "kinds", Array.Empty<object?>());
        }

        public static JsValue Plant(object? kind, object? position, object? options = null)
        {
            return Sdk.Call<JsValue>("world", "Vegetation", "plant", new object?[] { kind, position, Sdk.Optional(options) });
        }

        /// <summary>
        /// Sends the whole list as one argument in a single host call, rather than calling Plant
        /// once per entry.
        /// </summary>
        public static JsValue PlantMany(object? list)
        {
            return Sdk.Call<JsValue>("world", "Vegetation", "plantMany", new object?[] { list });
        }

        public static JsValue Planted()
        {
            return Sdk.Call<JsValue>("world", "Vegetation", "planted", Array.Empty<object?>());
        }
    }
}
