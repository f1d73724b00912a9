using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Ban management.</summary>
public static class Bans
{
  /// <summary>Adds a ban for identifiers.</summary>
  public static JsValue Add(object identifiers, object reason = null)
  {
    // identifiers is passed as one argument, whatever collection the caller builds; reason is
    // optional.
    return Sdk.Call<JsValue>("core", "Bans", "add", identifiers, Sdk.Optional(reason));
  }

  /// <summary>Removes a ban by id or identifier.</summary>
  public static bool Remove(object idOrIdentifier)
  {
    // Accepts either a ban id or an identifier in the same parameter.
    return Sdk.Call<bool>("core", "Bans", "remove", idOrIdentifier);
  }

  /// <summary>Finds a ban by identifier or player.</summary>
  public static JsValue Find(object identifierOrPlayer)
  {
    // Accepts an identifier or a player object in the same parameter.
    return Sdk.Call<JsValue>("core", "Bans", "find", identifierOrPlayer);
  }

  /// <summary>Lists bans.</summary>
  public static JsValue List()
  {
    return Sdk.Call<JsValue>("core", "Bans", "list");
  }
}
