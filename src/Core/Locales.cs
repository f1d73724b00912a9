using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Locales.</summary>
public static class Locales
{
  /// <summary>Default language code.</summary>
  public static string DefaultLanguage
  {
    get
    {
      return Sdk.Get<string>("core", "Locales", "defaultLanguage");
    }
    set
    {
      // Writes the bridge value, changing what every reader of DefaultLanguage gets.
      Sdk.Set("core", "Locales", "defaultLanguage", value);
    }
  }

  /// <summary>Registers translations for a language.</summary>
  public static void Set(object language, object texts)
  {
    Sdk.Call("core", "Locales", "set", language, texts);
  }

  /// <summary>Reads a translation.</summary>
  public static string Get(object key, object language = null)
  {
    // language may be left null; it then goes through Sdk.Optional instead of being passed raw.
    return Sdk.Call<string>("core", "Locales", "get", key, Sdk.Optional(language));
  }

  /// <summary>Formats a translation for a player.</summary>
  public static string Text(object player, object key, object @params)
  {
    // Takes a player rather than a language code, and @params is required here.
    return Sdk.Call<string>("core", "Locales", "text", player, key, @params);
  }
}
