using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Cross-resource exports and imports.</summary>
public static class Exports
{
  /// <summary>Publishes a value other resources can call.</summary>
  public static bool Register(object name, object value)
  {
    // Check the returned bool; it is this method's only result.
    return Sdk.Call<bool>("core", "Exports", "register", name, value);
  }

  /// <summary>Obtains a value another resource has exported.</summary>
  public static JsValue Get(object name, object exported)
  {
    // Takes a second argument, unlike Imports.Get, which looks up by name alone.
    return Sdk.Call<JsValue>("core", "Exports", "get", name, exported);
  }
}
