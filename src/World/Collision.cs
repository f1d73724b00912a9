/*
 * Static entry points to the host's "Collision" class in the "world" module. AddBox forwards an
 * optional box through Sdk.Optional and All takes no arguments; both return the host result as a
 * raw JsValue.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Rennolor.Math;

namespace Rennolor.World
{
    public static class Collision
    {
        public static JsValue AddBox(object? box = null)
        {
            return Sdk.Call<JsValue>("world", "Collision", "addBox", new object?[] { Sdk.Optional(box) });
        }

        public static JsValue All()
        {
            return Sdk.Call<JsValue>("world", "Collision", "all", Array.Empty<object?>());
        }
    }
}
