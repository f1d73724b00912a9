using Rennolor.Runtime;
using System.Threading.Tasks;

namespace Rennolor.Core;

/// <summary>Same-resource event bus plus cross-resource messages.</summary>
public static class Events
{
  /// <summary>Fires a client event locally and to every client.</summary>
  public static void Broadcast(params object[] args)
  {
    // Unlike Emit, there is no separate name parameter; args is forwarded to the bridge untouched.
    Sdk.Call("core", "Events", "broadcast", args);
  }

  /// <summary>Calls every listener registered for an event.</summary>
  public static Task Emit(object name, params object[] args)
  {
    // name is placed ahead of args in one combined list built by Values.Concat, rather than sent
    // as its own bridge argument.
    return Sdk.Call<Task>("core", "Events", "emit", Values.Concat(new object[] { name }, args));
  }

  /// <summary>Fires an event and waits until listeners finish.</summary>
  public static Task Fire(params object[] args)
  {
    // Awaiting the returned Task is what waits for listeners to finish; discarding it fires
    // without waiting.
    return Sdk.Call<Task>("core", "Events", "fire", args);
  }

  /// <summary>Listens for a client event.</summary>
  public static JsValue FromClient(object name, System.Delegate fn)
  {
    return Sdk.Call<JsValue>("core", "Events", "fromClient", name, fn);
  }

  /// <summary>Registers a listener for an event.</summary>
  public static void Listen(object name, System.Delegate fn)
  {
    Sdk.Call("core", "Events", "listen", name, fn);
  }

  /// <summary>Returns how many listeners an event has.</summary>
  public static double ListenerCount(params object[] args)
  {
    // The count comes back as a double; cast it before using it as an integer.
    return Sdk.Call<double>("core", "Events", "listenerCount", args);
  }

  /// <summary>Removes a listener.</summary>
  public static void Off(object name, System.Delegate fn)
  {
    // Pass the same delegate object that was given to Listen or On, so keep a reference to it; a
    // fresh inline lambda here is a different object.
    Sdk.Call("core", "Events", "off", name, fn);
  }

  /// <summary>Removes a client event listener.</summary>
  public static void OffFromClient(object name, System.Delegate fn)
  {
    Sdk.Call("core", "Events", "offFromClient", name, fn);
  }

  /// <summary>Registers a listener for an event.</summary>
  public static JsValue On(object name, System.Delegate fn)
  {
    // Unlike Listen, this returns the bridge's value for the registration.
    return Sdk.Call<JsValue>("core", "Events", "on", name, fn);
  }

  /// <summary>Registers a listener, called only once.</summary>
  public static void Once(object name, System.Delegate fn)
  {
    Sdk.Call("core", "Events", "once", name, fn);
  }

  /// <summary>Auto-removing client event listener.</summary>
  public static void OnceFromClient(object name, System.Delegate fn)
  {
    Sdk.Call("core", "Events", "onceFromClient", name, fn);
  }

  /// <summary>Fires an event at another resource and waits for its reply.</summary>
  public static Task ToResource(params object[] args)
  {
    return Sdk.Call<Task>("core", "Events", "toResource", args);
  }

  /// <summary>Fires a server event locally and to the server.</summary>
  public static void ToServer(params object[] args)
  {
    Sdk.Call("core", "Events", "toServer", args);
  }
}
