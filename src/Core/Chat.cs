using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Chat integration.</summary>
public static class Chat
{
  /// <summary>Broadcasts a chat line.</summary>
  public static void SendToAll(object text, object options = null)
  {
    // Goes to every player; SendToPlayer targets one, and Send only writes a line to the chat log.
    Sdk.Call("core", "Chat", "sendToAll", text, Sdk.Optional(options));
  }

  /// <summary>Sends a chat line to one player.</summary>
  public static void SendToPlayer(object player, object text, object options = null)
  {
    Sdk.Call("core", "Chat", "sendToPlayer", player, text, Sdk.Optional(options));
  }

  /// <summary>Controls whether native chat messages are relayed.</summary>
  public static void SetChatRelay(object value)
  {
    // The relay setting is read back through RelaysChat.
    Sdk.Call("core", "Chat", "setChatRelay", value);
  }

  /// <summary>Reports whether chat relay is enabled.</summary>
  public static bool RelaysChat()
  {
    return Sdk.Call<bool>("core", "Chat", "relaysChat");
  }

  /// <summary>Displays a line in the chat log.</summary>
  public static void Send(object text)
  {
    Sdk.Call("core", "Chat", "send", text);
  }

  /// <summary>Shows or hides the chat UI.</summary>
  public static void SetUIVisible(object visible)
  {
    Sdk.Call("core", "Chat", "setUIVisible", visible);
  }

  /// <summary>Reports whether the chat UI is visible.</summary>
  public static bool IsUIVisible()
  {
    // UI visibility and the input being open are read by separate calls, IsUIVisible and IsOpen,
    // so they can differ.
    return Sdk.Call<bool>("core", "Chat", "isUIVisible");
  }

  /// <summary>Opens the chat input.</summary>
  public static void Open()
  {
    Sdk.Call("core", "Chat", "open");
  }

  /// <summary>Closes the chat input.</summary>
  public static void Close()
  {
    Sdk.Call("core", "Chat", "close");
  }

  /// <summary>Reports whether the chat input is open.</summary>
  public static bool IsOpen()
  {
    return Sdk.Call<bool>("core", "Chat", "isOpen");
  }
}
