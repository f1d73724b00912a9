/*
 * Draws debug shapes and text through the host's "Gizmo" class and clears them again. Each drawing
 * call passes its two required arguments positionally and the options last through Sdk.Optional,
 * then hands back the host's numeric result as a double.
 */
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Rennolor.Math;

namespace Rennolor.World
{
    public static class Gizmo
    {
        public static double Line(object? from, object? to, object? options = null)
        {
            return Sdk.Call<double>("world", "Gizmo", "line", new object?[] { from, to, Sdk.Optional(options) });
        }

        public static double Sphere(object? center, object? radius, object? options = null)
        {
            return Sdk.Call<double>("world", "Gizmo", "sphere", new object?[] { center, radius, Sdk.Optional(options) });
        }

        public static double Box(object? center, object? size, object? options = null)
        {
            return Sdk.Call<double>("world", "Gizmo", "box", new object?[] { center, size, Sdk.Optional(options) });
        }

        public static double Text(object? position, object? text, object? options = null)
        {
            return Sdk.Call<double>("world", "Gizmo", "text", new object?[] { position, text, Sdk.Optional(options) });
        }

        public static void Clear(object? gizmo = null, object? players = null)
        {
            // Uses the non-generic Sdk.Call, so whatever the host returns is dropped. Both filters
            // are optional and still occupy their two slots.
            Sdk.Call("world", "Gizmo", "clear", new object?[] { Sdk.Optional(gizmo), Sdk.Optional(players) });
        }
    }
}
