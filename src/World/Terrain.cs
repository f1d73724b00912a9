/*
 * Edits and inspects terrain through the host's "Terrain" class. Flatten, Raise and Paint share
 * one shape: a center and radius, then a height, amount or material, then an optional falloff
 * through Sdk.Optional. HideGrass and BlockNavmesh take only required arguments. Every call
 * returns the host result as a raw JsValue.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Rennolor.Math;

namespace Rennolor.World
{
    public static class Terrain
    {
        public static JsValue Flatten(object? center, object? radius, object? height, object? falloff = null)
        {
            return Sdk.Call<JsValue>("world", "Terrain", "flatten", new object?[] { center, radius, height, Sdk.Optional(falloff) });
        }

        public static JsValue Raise(object? center, object? radius, object? amount, object? falloff = null)
        {
            return Sdk.Call<JsValue>("world", "Terrain", "raise", new object?[] { center, radius, amount, Sdk.Optional(falloff) });
        }

        public static JsValue Paint(object? center, object? radius, object? material, object? falloff = null)
        {
            return Sdk.Call<JsValue>("world", "Terrain", "paint", new object?[] { center, radius, material, Sdk.Optional(falloff) });
        }

        public static JsValue HideGrass(object? center, object? radius)
        {
            return Sdk.Call<JsValue>("world", "Terrain", "hideGrass", new object?[] { center, radius });
        }

        public static JsValue BlockNavmesh(object? min, object? max)
        {
            // Takes two corners named min and max rather than a center and radius; both are sent
            // as given.
            return Sdk.Call<JsValue>("world", "Terrain", "blockNavmesh", new object?[] { min, max });
        }

        public static JsValue Materials()
        {
            return Sdk.Call<JsValue>("world", "Terrain", "materials", Array.Empty<object?>());
        }

        public static JsValue Edits()
        {
            return Sdk.Call<JsValue>("world", "Terrain", "edits", Array.Empty<object?>());
        }
    }
}
