using Rennolor.Runtime;

namespace Rennolor.Core;

/// <summary>Runtime flags and globals injected by the host.</summary>
public static class Runtime
{
  /// <summary>false when running on the server.</summary>
  public static bool IsClient
  {
    get
    {
      // Read from the bridge on every access; nothing is cached on the C# side.
      return Sdk.Get<bool>("core", "Runtime", "isClient");
    }
    set
    {
      // Writes the host global itself, so every later read of IsClient sees the new value, not
      // just this caller's.
      Sdk.Set("core", "Runtime", "isClient", value);
    }
  }

  /// <summary>false when running on the client.</summary>
  public static bool IsServer
  {
    get
    {
      // A separate global from IsClient; setting one does not update the other.
      return Sdk.Get<bool>("core", "Runtime", "isServer");
    }
    set
    {
      Sdk.Set("core", "Runtime", "isServer", value);
    }
  }

  /// <summary>Version of the runtime API.</summary>
  public static string ApiVersion
  {
    get
    {
      return Sdk.Get<string>("core", "Runtime", "apiVersion");
    }
    set
    {
      Sdk.Set("core", "Runtime", "apiVersion", value);
    }
  }

  /// <summary>Server build version.</summary>
  public static string ServerVersion
  {
    get
    {
      return Sdk.Get<string>("core", "Runtime", "serverVersion");
    }
    set
    {
      Sdk.Set("core", "Runtime", "serverVersion", value);
    }
  }

  /// <summary>Server directory.</summary>
  public static string ServerDir
  {
    get
    {
      return Sdk.Get<string>("core", "Runtime", "serverDir");
    }
    set
    {
      Sdk.Set("core", "Runtime", "serverDir", value);
    }
  }
}
