using Rennolor.Runtime;
using System;

namespace Rennolor.Core;

/// <summary>Server HTTP routes.</summary>
public static class Http
{
  /// <summary>Registers an HTTP route and returns its route object.</summary>
  public static JsValue Route(object method, object path, Delegate handler)
  {
    // Keep the returned route object; it is the only value this registration hands back.
    return Sdk.Call<JsValue>("core", "Http", "route", method, path, handler);
  }

  /// <summary>Whether HTTP routes are available.</summary>
  public static JsValue Enabled
  {
    get
    {
      // Typed as JsValue rather than bool, and has no setter.
      return Sdk.Get<JsValue>("core", "Http", "enabled");
    }
  }
}
