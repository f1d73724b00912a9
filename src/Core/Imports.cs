using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Cross-resource exports and imports.</summary>
public static class Imports
{
  /// <summary>Obtains a value another resource has exported.</summary>
  public static JsValue Get(object name)
  {
    // One-argument lookup; Exports.Get takes an extra argument alongside the name.
    return Sdk.Call<JsValue>("core", "Imports", "get", name);
  }
}
