using System.Runtime.InteropServices.JavaScript;
using Rennolor.Runtime;

namespace Rennolor.Characters;

/// <summary>Named persistent world patrol route.</summary>
public class PatrolRoute : JsObject
{
  /// <summary>Wraps an existing JavaScript object.</summary>
  public PatrolRoute(JSObject handle)
      : base(handle)
  {
  }

  /// <summary>Constructs characters PatrolRoute on the bridge.</summary>
  public PatrolRoute(params object[] args)
      : base(Sdk.Construct("characters", "PatrolRoute", args))
  {
  }

  /// <summary>Creates a persistent patrol route.</summary>
  public static PatrolRoute Create(object source, object name = null)
  {
    // source is required and passed unchanged; name is optional.
    return Sdk.Call<PatrolRoute>("characters", "PatrolRoute", "create", source, Sdk.Optional(name));
  }

  /// <summary>Gets a patrol route by id.</summary>
  public static PatrolRoute GetById(object id)
  {
    // Route ids are strings, unlike the numeric ids of Npc and Horse.
    return Sdk.Call<PatrolRoute>("characters", "PatrolRoute", "getById", id);
  }

  /// <summary>Gets a patrol route by name.</summary>
  public static PatrolRoute GetByName(object name)
  {
    // Looks up by name, a separate member from the string Id.
    return Sdk.Call<PatrolRoute>("characters", "PatrolRoute", "getByName", name);
  }

  /// <summary>Lists known patrol routes.</summary>
  public static PatrolRoute[] All()
  {
    return Sdk.Call<PatrolRoute[]>("characters", "PatrolRoute", "all");
  }

  /// <summary>Whether this route still exists.</summary>
  public bool Exists
  {
    get
    {
      // Check Exists before using a wrapper kept from earlier, since Destroy can delete the route
      // behind it.
      return GetMember<bool>("exists");
    }
  }

  /// <summary>Stable route id.</summary>
  public string Id
  {
    get
    {
      return GetMember<string>("id");
    }
  }

  /// <summary>Route name.</summary>
  public string Name
  {
    get
    {
      return GetMember<string>("name");
    }
  }

  /// <summary>Deletes the route.</summary>
  public bool Destroy()
  {
    // The bool is the only result of the deletion.
    return CallMember<bool>("destroy");
  }

  /// <summary>Updates the route.</summary>
  public bool Update(object changes)
  {
    // changes is passed to the bridge as one argument; the bool is the only result.
    return CallMember<bool>("update", changes);
  }
}
