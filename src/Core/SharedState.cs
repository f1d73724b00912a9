using System.Runtime.InteropServices.JavaScript;
using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Resource-scoped replicated state.</summary>
public class SharedState : JsObject
{
  /// <summary>Wraps an existing JavaScript object.</summary>
  public SharedState(JSObject handle)
      : base(handle)
  {
  }

  /// <summary>Constructs core SharedState on the bridge.</summary>
  public SharedState(params object[] args)
      : base(Sdk.Construct("core", "SharedState", args))
  {
  }

  /// <summary>Sets a value.</summary>
  public bool Set(object key, object value, object options = null)
  {
    // key and value are passed as given; a null options goes through Sdk.Optional, so it can be
    // left out.
    return CallMember<bool>("set", key, value, Sdk.Optional(options));
  }

  /// <summary>Removes a value.</summary>
  public bool Remove(object key)
  {
    // The bool is the only result of the removal.
    return CallMember<bool>("remove", key);
  }

  /// <summary>Reads a value by key.</summary>
  public JsValue Get(object key)
  {
    return CallMember<JsValue>("get", key);
  }

  /// <summary>Reports whether a key exists.</summary>
  public bool Has(object key)
  {
    return CallMember<bool>("has", key);
  }

  /// <summary>Lists state keys.</summary>
  public string[] Keys()
  {
    return CallMember<string[]>("keys");
  }

  /// <summary>Snapshot of shared state as an object.</summary>
  public JsValue ToObject()
  {
    // Read it again after Set or Remove rather than holding on to an earlier result.
    return CallMember<JsValue>("toObject");
  }

  /// <summary>Listens for changes to a shared state key.</summary>
  public JsValue OnChange(object key, System.Delegate handler)
  {
    // Keep the returned JsValue if the subscription needs handling later; it is the only value
    // this call gives back.
    return CallMember<JsValue>("onChange", key, handler);
  }
}
