using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Game process control.</summary>
public static class Game
{
  /// <summary>Stops the server process.</summary>
  public static void Quit()
  {
    // Stops the whole server process, so save anything needed before calling it.
    Sdk.Call("core", "Game", "quit");
  }
}
