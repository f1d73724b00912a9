using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Connection queue administration.</summary>
public static class Queue
{
  /// <summary>Lists connection queue entries.</summary>
  public static JsValue List()
  {
    return Sdk.Call<JsValue>("core", "Queue", "list");
  }

  /// <summary>Sets a pending entry priority.</summary>
  public static JsValue SetPriority(object id, object priority)
  {
    // id names a pending entry as returned by List; the result is untyped.
    return Sdk.Call<JsValue>("core", "Queue", "setPriority", id, priority);
  }

  /// <summary>Sets a pending entry status.</summary>
  public static JsValue SetStatus(object id, object status)
  {
    return Sdk.Call<JsValue>("core", "Queue", "setStatus", id, status);
  }

  /// <summary>Rejects a connection.</summary>
  public static JsValue Reject(object id, object reason = null)
  {
    // reason is optional; a null goes through Sdk.Optional.
    return Sdk.Call<JsValue>("core", "Queue", "reject", id, Sdk.Optional(reason));
  }
}
