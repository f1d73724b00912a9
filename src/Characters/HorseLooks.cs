using Rennolor.Runtime;

namespace Rennolor.Characters;

/// <summary>Horse body-appearance option catalog.</summary>
public static class HorseLooks
{
  /// <summary>Distinct options for a body part.</summary>
  public static string[] Options(object part)
  {
    // Every distinct option for the part; Common is a separate, shorter list of usual choices.
    return Sdk.Call<string[]>("characters", "HorseLooks", "options", part);
  }

  /// <summary>Common options for a body part.</summary>
  public static string[] Common(object part)
  {
    // part is passed unchanged, as in Options.
    return Sdk.Call<string[]>("characters", "HorseLooks", "common", part);
  }
}
