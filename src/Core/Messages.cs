using Rennolor.Runtime;
using System.Threading.Tasks;

namespace Rennolor.Core;

/// <summary>Same-resource event bus plus cross-resource messages.</summary>
public static class Messages
{
  /// <summary>Registers a handler for requests sent to this resource.</summary>
  public static void Handle(object type, System.Delegate handler)
  {
    Sdk.Call("core", "Messages", "handle", type, handler);
  }

  /// <summary>Sends a request to another resource and waits for the reply.</summary>
  public static Task<JsValue> Request(object name, object type, object payload)
  {
    // The reply arrives as an untyped JsValue, and only through the awaited Task.
    return Sdk.Call<Task<JsValue>>("core", "Messages", "request", name, type, payload);
  }

  /// <summary>Sends a message to another resource; no reply is expected.</summary>
  public static void Send(object name, object type, object payload)
  {
    // Returns nothing, so delivery can't be checked from here; use Request when a reply matters.
    Sdk.Call("core", "Messages", "send", name, type, payload);
  }
}
