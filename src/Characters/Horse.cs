using Rennolor.Math;
using Rennolor.Players;
using Rennolor.Runtime;
using Rennolor.World;

namespace Rennolor.Characters;

/// <summary>Managed horse with gear, owner and rider control.</summary>
public class Horse : Entity
{
  /// <summary>Wraps an existing JavaScript object.</summary>
  public Horse(System.Runtime.InteropServices.JavaScript.JSObject handle)
      : base(handle)
  {
  }

  /// <summary>Constructs characters Horse on the bridge.</summary>
  public Horse(params object[] args)
      : base(Sdk.Construct("characters", "Horse", args))
  {
  }

  /// <summary>Lists known horses.</summary>
  public static Horse[] All()
  {
    return Sdk.Call<Horse[]>("characters", "Horse", "all");
  }

  /// <summary>Finds a horse by id.</summary>
  public static Horse GetById(object id)
  {
    return Sdk.Call<Horse>("characters", "Horse", "getById", id);
  }

  /// <summary>Spawns a horse.</summary>
  public static Horse Spawn(object position = null, object orientation = null, object soul = null, object name = null, object gear = null, object options = null)
  {
    // The six values go in this fixed order, and every one passes through Sdk.Optional, so any of
    // them, position included, may be null.
    return Sdk.Call<Horse>("characters", "Horse", "spawn", new object[] { Sdk.Optional(position), Sdk.Optional(orientation), Sdk.Optional(soul), Sdk.Optional(name), Sdk.Optional(gear), Sdk.Optional(options) });
  }

  /// <summary>Gear set names.</summary>
  public static string[] GearSets()
  {
    return Sdk.Call<string[]>("characters", "Horse", "gearSets");
  }

  /// <summary>Gear names; pass a slot to filter.</summary>
  public static string[] GearList(object slot = null)
  {
    // Leave slot null to get gear names for every slot.
    return Sdk.Call<string[]>("characters", "Horse", "gearList", Sdk.Optional(slot));
  }

  /// <summary>Supported breed names.</summary>
  public static string[] Breeds()
  {
    return Sdk.Call<string[]>("characters", "Horse", "breeds");
  }

  /// <summary>Owning player.</summary>
  public Player Owner
  {
    get
    {
      // Read-only; GiveTo changes the owner, and OwnerId reads it as a number.
      return GetMember<Player>("owner");
    }
  }

  /// <summary>Bucks the current rider off.</summary>
  public bool BuckRider()
  {
    // BuckRider and DragRider return only a bool; UnseatRider returns the released player.
    return CallMember<bool>("buckRider");
  }

  /// <summary>Pulls the current rider off the horse.</summary>
  public bool DragRider(object attacker)
  {
    return CallMember<bool>("dragRider", attacker);
  }

  /// <summary>Dismounts the current rider and returns the player released, or null.</summary>
  public Player UnseatRider()
  {
    // Returns null when no rider was released.
    return CallMember<Player>("unseatRider");
  }

  /// <summary>Current mounted rider, or null.</summary>
  public Player Rider
  {
    get
    {
      // The single current rider; Riders lists every mounted player.
      return GetMember<Player>("rider");
    }
  }

  /// <summary>Whether it is removed when the owner logs out.</summary>
  public bool RemovedWithOwner
  {
    get
    {
      return GetMember<bool>("removedWithOwner");
    }
    set
    {
      // When true, the horse is removed as its owner logs out.
      SetMember("removedWithOwner", value);
    }
  }

  /// <summary>Gives this horse to a player.</summary>
  public void GiveTo(object player)
  {
    CallMember("giveTo", player);
  }

  /// <summary>Horse storage.</summary>
  public Stash Storage
  {
    get
    {
      return GetMember<Stash>("storage");
    }
  }

  /// <summary>Moves this horse to another dimension/world.</summary>
  public void SetDimension(object world)
  {
    CallMember("setDimension", world);
  }

  /// <summary>Current map name.</summary>
  public string Map
  {
    get
    {
      return GetMember<string>("map");
    }
  }

  /// <summary>Shows this horse only to player, or to all when null.</summary>
  public void ShowOnlyTo(object player)
  {
    CallMember("showOnlyTo", player);
  }

  /// <summary>Current gear.</summary>
  public JsValue Gear
  {
    get
    {
      return GetMember<JsValue>("gear");
    }
  }

  /// <summary>Whether gear is fixed to the horse.</summary>
  public bool GearFixed
  {
    get
    {
      return GetMember<bool>("gearFixed");
    }
    set
    {
      SetMember("gearFixed", value);
    }
  }

  /// <summary>Replaces all gear.</summary>
  public bool SetTack(object gear)
  {
    // Replaces all gear at once; Equip adds one item, FitGear fits over existing gear and
    // TakeOffGear clears one slot.
    return CallMember<bool>("setTack", gear);
  }

  /// <summary>Equips one gear item.</summary>
  public bool Equip(object item)
  {
    return CallMember<bool>("equip", item);
  }

  /// <summary>Fits gear over existing gear.</summary>
  public bool FitGear(object item)
  {
    return CallMember<bool>("fitGear", item);
  }

  /// <summary>Takes off a gear slot.</summary>
  public bool TakeOffGear(object slot)
  {
    return CallMember<bool>("takeOffGear", slot);
  }

  /// <summary>Current body appearance.</summary>
  public JsValue Look
  {
    get
    {
      return GetMember<JsValue>("look");
    }
  }

  /// <summary>Changes body appearance.</summary>
  public bool SetLook(object request)
  {
    return CallMember<bool>("setLook", request);
  }

  /// <summary>Forces knocked-out state while true.</summary>
  public bool KnockOut
  {
    get
    {
      return GetMember<bool>("knockOut");
    }
    set
    {
      // Setting true forces the knocked-out state until set false; KnockDown is a one-off call and
      // KnockedOut reads the resulting state.
      SetMember("knockOut", value);
    }
  }

  /// <summary>Breed.</summary>
  public JsValue Breed
  {
    get
    {
      return GetMember<JsValue>("breed");
    }
  }

  /// <summary>Maximum carry weight.</summary>
  public JsValue MaxCarryWeight
  {
    get
    {
      return GetMember<JsValue>("maxCarryWeight");
    }
    set
    {
      SetMember("maxCarryWeight", value);
    }
  }

  /// <summary>Maximum stamina.</summary>
  public JsValue MaxStamina
  {
    get
    {
      return GetMember<JsValue>("maxStamina");
    }
    set
    {
      SetMember("maxStamina", value);
    }
  }

  /// <summary>Sets whether a player may mount this horse.</summary>
  public bool AllowRider(object player, object allowed = null)
  {
    // allowed is optional; a null goes through Sdk.Optional.
    return CallMember<bool>("allowRider", player, Sdk.Optional(allowed));
  }

  /// <summary>Players currently mounted on this horse.</summary>
  public Player[] Riders
  {
    get
    {
      return GetMember<Player[]>("riders");
    }
  }

  /// <summary>Current stamina, or null.</summary>
  public double? Stamina
  {
    get
    {
      // Nullable, so a missing stamina value reads as null rather than a number.
      return GetMember<double?>("stamina");
    }
  }

  /// <summary>Speed value.</summary>
  public JsValue Speed
  {
    get
    {
      return GetMember<JsValue>("speed");
    }
    set
    {
      SetMember("speed", value);
    }
  }

  /// <summary>Hit points value.</summary>
  public JsValue HitPoints
  {
    get
    {
      return GetMember<JsValue>("hitPoints");
    }
    set
    {
      SetMember("hitPoints", value);
    }
  }

  /// <summary>Current health.</summary>
  public double Health
  {
    get
    {
      return GetMember<double>("health");
    }
    set
    {
      // Health is settable but MaxHealth has no setter.
      SetMember("health", value);
    }
  }

  /// <summary>Maximum health.</summary>
  public double MaxHealth
  {
    get
    {
      return GetMember<double>("maxHealth");
    }
  }

  /// <summary>Whether the horse is alive.</summary>
  public bool Alive
  {
    get
    {
      return GetMember<bool>("alive");
    }
  }

  /// <summary>Whether the horse is knocked out.</summary>
  public bool KnockedOut
  {
    get
    {
      return GetMember<bool>("knockedOut");
    }
  }

  /// <summary>Whether the horse is unconscious.</summary>
  public bool Unconscious
  {
    get
    {
      return GetMember<bool>("unconscious");
    }
  }

  /// <summary>Status modifier ids currently active on this horse.</summary>
  public string[] Buffs
  {
    get
    {
      return GetMember<string[]>("buffs");
    }
  }

  /// <summary>Applies a status modifier by id.</summary>
  public bool AddBuff(object buff)
  {
    return CallMember<bool>("addBuff", buff);
  }

  /// <summary>Removes a status modifier by id.</summary>
  public bool RemoveBuff(object buff)
  {
    return CallMember<bool>("removeBuff", buff);
  }

  /// <summary>Reports whether a status modifier id is currently active.</summary>
  public bool HasBuff(object buff)
  {
    return CallMember<bool>("hasBuff", buff);
  }

  /// <summary>Removes every active status modifier.</summary>
  public bool ClearBuffs()
  {
    return CallMember<bool>("clearBuffs");
  }

  /// <summary>Kills the horse.</summary>
  public bool Kill()
  {
    // Takes no killer, unlike Npc.Kill.
    return CallMember<bool>("kill");
  }

  /// <summary>Knocks the horse out immediately.</summary>
  public bool KnockDown()
  {
    return CallMember<bool>("knockDown");
  }

  /// <summary>Wakes a knocked-out horse.</summary>
  public bool Wake(object health = null)
  {
    // Wake is for a knocked-out horse, Revive for a dead one; both take an optional health.
    return CallMember<bool>("wake", Sdk.Optional(health));
  }

  /// <summary>Revives a dead horse, optionally restoring health.</summary>
  public bool Revive(object health = null)
  {
    return CallMember<bool>("revive", Sdk.Optional(health));
  }

  /// <summary>Last travel result.</summary>
  public string TravelStatus
  {
    get
    {
      return GetMember<string>("travelStatus");
    }
  }

  /// <summary>Walks toward a position.</summary>
  public bool MoveTo(object position, object options = null)
  {
    // options is optional; the bool is the only result, and TravelStatus holds the last travel
    // result.
    return CallMember<bool>("moveTo", position, Sdk.Optional(options));
  }

  /// <summary>Travels through a list of patrol points.</summary>
  public bool Patrol(object points, object options = null)
  {
    // points are travelled in the order given.
    return CallMember<bool>("patrol", points, Sdk.Optional(options));
  }

  /// <summary>Follows a horse or player.</summary>
  public bool Follow(object target, object options = null)
  {
    return CallMember<bool>("follow", target, Sdk.Optional(options));
  }

  /// <summary>Current follow target, or null.</summary>
  public JsValue Following
  {
    get
    {
      return GetMember<JsValue>("following");
    }
  }

  /// <summary>Dirt value.</summary>
  public JsValue Dirt
  {
    get
    {
      return GetMember<JsValue>("dirt");
    }
    set
    {
      SetMember("dirt", value);
    }
  }

  /// <summary>Speed scale.</summary>
  public JsValue SpeedScale
  {
    get
    {
      return GetMember<JsValue>("speedScale");
    }
    set
    {
      SetMember("speedScale", value);
    }
  }

  /// <summary>Soil level.</summary>
  public double Soil(object amount = null)
  {
    // Returns the soil level; amount is optional.
    return CallMember<double>("soil", Sdk.Optional(amount));
  }

  /// <summary>Cleans the horse.</summary>
  public void Clean()
  {
    CallMember("clean");
  }

  /// <summary>Cancels the current travel intent.</summary>
  public void Hold()
  {
    // Cancels the current travel intent; use Destroy to remove the horse itself.
    CallMember("hold");
  }

  /// <summary>Destroys the horse.</summary>
  public void Destroy()
  {
    CallMember("destroy");
  }

  /// <summary>Current dimension/world id.</summary>
  public double Dimension
  {
    get
    {
      return GetMember<double>("dimension");
    }
  }

  /// <summary>Current position.</summary>
  public Vector3 Position
  {
    get
    {
      return GetMember<Vector3>("position");
    }
    set
    {
      SetMember("position", value);
    }
  }

  /// <summary>Current rotation.</summary>
  public Quaternion Rotation
  {
    get
    {
      return GetMember<Quaternion>("rotation");
    }
    set
    {
      SetMember("rotation", value);
    }
  }

  /// <summary>Stable horse id.</summary>
  public double Id
  {
    get
    {
      // Held as a double, so integer ids stay exact only up to 2^53 (9,007,199,254,740,992).
      return GetMember<double>("id");
    }
  }

  /// <summary>Persisted character soul id.</summary>
  public string Soul
  {
    get
    {
      return GetMember<string>("soul");
    }
  }

  /// <summary>Horse name.</summary>
  public string Name
  {
    get
    {
      return GetMember<string>("name");
    }
    set
    {
      SetMember("name", value);
    }
  }

  /// <summary>Owner player id.</summary>
  public double OwnerId
  {
    get
    {
      // Read as a plain double, so it can't come back null; use Owner to tell whether there is an
      // owner.
      return GetMember<double>("ownerId");
    }
  }

  /// <summary>Current rider player id.</summary>
  public double RiderId
  {
    get
    {
      // Also a plain double that can't be null; check Mounted or Rider before relying on it.
      return GetMember<double>("riderId");
    }
  }

  /// <summary>Whether a rider is mounted on this horse.</summary>
  public bool Mounted
  {
    get
    {
      return GetMember<bool>("mounted");
    }
  }
}
