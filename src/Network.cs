using System.Runtime.InteropServices.JavaScript;
using System.Threading.Tasks;
using Rennolor.Runtime;

namespace Rennolor;

/// <summary>The JavaScript fetch, and reading the bodies of its responses.</summary>
public static class Network
{
    /// <summary>Fetch a URL, resolving to the response.</summary>
    public static Task<JsValue> Fetch(string url, object? options = null) =>
        Values.FromJs<Task<JsValue>>(Bridge.Call(
            Bridge.Global("fetch") ?? throw new System.InvalidOperationException("fetch is not on this side"),
            url, options == null ? Sdk.Undefined : Values.ToJs(options)))!;

    /// <summary>The response's body, parsed as JSON.</summary>
    public static Task<JsValue> Json(JsValue response) => response.Call("json").As<Task<JsValue>>()!;

    /// <summary>The response's body, as text.</summary>
    public static Task<string> Text(JsValue response) => response.Call("text").As<Task<string>>()!;
}
