using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Game asset lookups.</summary>
public static class Assets
{
  /// <summary>Reports whether an asset path exists.</summary>
  public static bool Has(object path)
  {
    // The path goes to the bridge unchanged; only a bool comes back.
    return Sdk.Call<bool>("core", "Assets", "has", path);
  }
}
