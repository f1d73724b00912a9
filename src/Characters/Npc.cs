using Rennolor.Math;
using Rennolor.Players;
using Rennolor.Runtime;

namespace Rennolor.Characters;

/// <summary>A managed world NPC.</summary>
public class Npc : Entity
{
  /// <summary>Wraps an existing JavaScript object.</summary>
  public Npc(System.Runtime.InteropServices.JavaScript.JSObject handle)
      : base(handle)
  {
  }

  /// <summary>Constructs characters Npc on the bridge.</summary>
  public Npc(params object[] args)
      : base(Sdk.Construct("characters", "Npc", args))
  {
  }

  /// <summary>Spawns an NPC; returns null if it cannot be built.</summary>
  public static Npc Create(object options = null)
  {
    // May return null when the NPC can't be built, so check the result before use.
    return Sdk.Call<Npc>("characters", "Npc", "create", Sdk.Optional(options));
  }

  /// <summary>Lists placed characters.</summary>
  public static JsValue Placements()
  {
    // Each entry describes a placed character whose guid can be passed to Adopt.
    return Sdk.Call<JsValue>("characters", "Npc", "placements");
  }

  /// <summary>Turns a placed character into a managed NPC.</summary>
  public static Npc Adopt(object placedGuid, object options = null)
  {
    // placedGuid refers to a placed character as listed by Placements; options is optional.
    return Sdk.Call<Npc>("characters", "Npc", "adopt", placedGuid, Sdk.Optional(options));
  }

  /// <summary>Configures pedestrian population control.</summary>
  public static void SetPopulation(object settings = null)
  {
    Sdk.Call("characters", "Npc", "setPopulation", Sdk.Optional(settings));
  }

  /// <summary>Lists supported NPC roles.</summary>
  public static string[] Roles()
  {
    return Sdk.Call<string[]>("characters", "Npc", "roles");
  }

  /// <summary>Lists all managed NPCs, optionally filtered by dimension.</summary>
  public static Npc[] All(object dimension = null)
  {
    // With dimension null every managed NPC comes back; pass a dimension to filter.
    return Sdk.Call<Npc[]>("characters", "Npc", "all", Sdk.Optional(dimension));
  }

  /// <summary>Gets one managed NPC by id.</summary>
  public static Npc GetById(object id)
  {
    return Sdk.Call<Npc>("characters", "Npc", "getById", id);
  }

  /// <summary>Removes every managed NPC, optionally only in one dimension.</summary>
  public static double RemoveAll(object dimension = null)
  {
    // Leave dimension null to remove across every dimension.
    return Sdk.Call<double>("characters", "Npc", "removeAll", Sdk.Optional(dimension));
  }

  /// <summary>Configures animal population control.</summary>
  public static JsValue SetAnimalPopulation(object config)
  {
    return Sdk.Call<JsValue>("characters", "Npc", "setAnimalPopulation", config);
  }

  /// <summary>Turns wild animal spawning on or off.</summary>
  public static JsValue SetAnimalPopulationEnabled(object enabled)
  {
    // Switches spawning on or off without passing a whole config again.
    return Sdk.Call<JsValue>("characters", "Npc", "setAnimalPopulationEnabled", enabled);
  }

  /// <summary>Configures one wild animal species.</summary>
  public static JsValue SetAnimalSpecies(object kind, object settings)
  {
    return Sdk.Call<JsValue>("characters", "Npc", "setAnimalSpecies", kind, settings);
  }

  /// <summary>Active animal population configuration snapshot.</summary>
  public static JsValue AnimalPopulation
  {
    get
    {
      // Read-only snapshot; change it through SetAnimalPopulation or SetAnimalSpecies, not by
      // editing this value.
      return Sdk.Get<JsValue>("characters", "Npc", "animalPopulation");
    }
  }

  /// <summary>Wild spawn spots for a level.</summary>
  public static JsValue AnimalSpots(object level)
  {
    return Sdk.Call<JsValue>("characters", "Npc", "animalSpots", level);
  }

  /// <summary>Replaces the animal harvest drop table.</summary>
  public static JsValue SetHarvestTable(object table)
  {
    // Replaces the whole table; HarvestTable reads back the active one.
    return Sdk.Call<JsValue>("characters", "Npc", "setHarvestTable", table);
  }

  /// <summary>Active animal harvest drop table snapshot.</summary>
  public static JsValue HarvestTable
  {
    get
    {
      return Sdk.Get<JsValue>("characters", "Npc", "harvestTable");
    }
  }

  /// <summary>All NPCs that are wild animals.</summary>
  public static Npc[] Animals()
  {
    return Sdk.Call<Npc[]>("characters", "Npc", "animals");
  }

  /// <summary>Read-only body appearance snapshot for this NPC.</summary>
  public JsValue Appearance
  {
    get
    {
      // Read-only; change appearance through SetAppearance.
      return GetMember<JsValue>("appearance");
    }
  }

  /// <summary>Changes the NPC's appearance.</summary>
  public bool SetAppearance(object request)
  {
    return CallMember<bool>("setAppearance", request);
  }

  /// <summary>Sets the NPC's combat skill.</summary>
  public bool SetCombatSkill(object skill)
  {
    return CallMember<bool>("setCombatSkill", skill);
  }

  /// <summary>Active combat skill.</summary>
  public JsValue CombatSkill
  {
    get
    {
      return GetMember<JsValue>("combatSkill");
    }
  }

  /// <summary>Active clothing outfit snapshot.</summary>
  public JsValue Outfit
  {
    get
    {
      // Read-only; change it through SetOutfit, or add items with Wear.
      return GetMember<JsValue>("outfit");
    }
  }

  /// <summary>Item classes currently worn.</summary>
  public string[] Wearing
  {
    get
    {
      return GetMember<string[]>("wearing");
    }
  }

  /// <summary>Wears item classes.</summary>
  public bool Wear(object itemClasses)
  {
    return CallMember<bool>("wear", itemClasses);
  }

  /// <summary>Sets the clothing outfit.</summary>
  public bool SetOutfit(object outfit)
  {
    return CallMember<bool>("setOutfit", outfit);
  }

  /// <summary>Persisted soul id.</summary>
  public string Soul
  {
    get
    {
      return GetMember<string>("soul");
    }
  }

  /// <summary>Native actor class identifier.</summary>
  public string ActorClass
  {
    get
    {
      return GetMember<string>("actorClass");
    }
  }

  /// <summary>Persisted map placement guid.</summary>
  public double PlacedGuid
  {
    get
    {
      // Held as a double, so integer guids stay exact only up to 2^53 (9,007,199,254,740,992).
      return GetMember<double>("placedGuid");
    }
  }

  /// <summary>Display name.</summary>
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

  /// <summary>Current health.</summary>
  public double Health
  {
    get
    {
      return GetMember<double>("health");
    }
    set
    {
      // Health is settable but MaxHealth has no setter, so the cap can't be raised through this
      // wrapper.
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

  /// <summary>Whether the NPC is alive.</summary>
  public bool Alive
  {
    get
    {
      // Read-only; change life state with Kill and Revive.
      return GetMember<bool>("alive");
    }
  }

  /// <summary>Whether damage is ignored.</summary>
  public bool Invulnerable
  {
    get
    {
      return GetMember<bool>("invulnerable");
    }
    set
    {
      SetMember("invulnerable", value);
    }
  }

  /// <summary>Whether the NPC retaliates when attacked.</summary>
  public bool FightsBack
  {
    get
    {
      return GetMember<bool>("fightsBack");
    }
    set
    {
      SetMember("fightsBack", value);
    }
  }

  /// <summary>Damages the NPC; attacker is optional.</summary>
  public bool Damage(object amount, object attacker = null)
  {
    // attacker may be left null; it goes through Sdk.Optional.
    return CallMember<bool>("damage", amount, Sdk.Optional(attacker));
  }

  /// <summary>Kills the NPC; killer is optional.</summary>
  public bool Kill(object killer = null)
  {
    // killer is optional, unlike Horse.Kill, which takes no argument at all.
    return CallMember<bool>("kill", Sdk.Optional(killer));
  }

  /// <summary>Revives the NPC, optionally restoring health.</summary>
  public bool Revive(object health = null)
  {
    // health is optional; leave it null to revive without passing an amount.
    return CallMember<bool>("revive", Sdk.Optional(health));
  }

  /// <summary>Gets inventory.</summary>
  public JsValue GetInventory()
  {
    return CallMember<JsValue>("getInventory");
  }

  /// <summary>Whether a dead NPC can be looted.</summary>
  public bool Lootable
  {
    get
    {
      // Per this property's doc, it matters once the NPC is dead.
      return GetMember<bool>("lootable");
    }
    set
    {
      SetMember("lootable", value);
    }
  }

  /// <summary>Whether an animal has been harvested.</summary>
  public bool Harvested
  {
    get
    {
      // Read-only; Harvestable reports whether harvesting is possible now.
      return GetMember<bool>("harvested");
    }
  }

  /// <summary>Whether an animal can be harvested right now.</summary>
  public bool Harvestable
  {
    get
    {
      return GetMember<bool>("harvestable");
    }
  }

  /// <summary>Whether this NPC's brain is active.</summary>
  public bool Brain
  {
    get
    {
      return GetMember<bool>("brain");
    }
    set
    {
      SetMember("brain", value);
    }
  }

  /// <summary>Whether this NPC can be targeted.</summary>
  public bool Targetable
  {
    get
    {
      return GetMember<bool>("targetable");
    }
    set
    {
      SetMember("targetable", value);
    }
  }

  /// <summary>Whether this NPC can be attacked, or null.</summary>
  public JsValue Attackable
  {
    get
    {
      // A JsValue rather than bool so it can also hold null, which this property allows.
      return GetMember<JsValue>("attackable");
    }
    set
    {
      SetMember("attackable", value);
    }
  }

  /// <summary>Whether this NPC shows an interact prompt.</summary>
  public bool Interactable
  {
    get
    {
      return GetMember<bool>("interactable");
    }
    set
    {
      SetMember("interactable", value);
    }
  }

  /// <summary>Whether this NPC's name is shown.</summary>
  public bool NameShown
  {
    get
    {
      return GetMember<bool>("nameShown");
    }
    set
    {
      SetMember("nameShown", value);
    }
  }

  /// <summary>Whether this NPC is frozen.</summary>
  public bool Frozen
  {
    get
    {
      return GetMember<bool>("frozen");
    }
    set
    {
      SetMember("frozen", value);
    }
  }

  /// <summary>Whether this NPC's nameplate is shown.</summary>
  public bool Nameplate
  {
    get
    {
      // The Nameplate property and the IsNameplateVisible/SetNameplateVisible methods are separate
      // bridge members.
      return GetMember<bool>("nameplate");
    }
    set
    {
      SetMember("nameplate", value);
    }
  }

  /// <summary>Reports whether the NPC nameplate is visible.</summary>
  public bool IsNameplateVisible()
  {
    return CallMember<bool>("isNameplateVisible");
  }

  /// <summary>Shows or hides the NPC nameplate.</summary>
  public void SetNameplateVisible(object visible)
  {
    CallMember("setNameplateVisible", visible);
  }

  /// <summary>Reports whether the nameplate health bar is visible.</summary>
  public bool IsNameplateHealthVisible()
  {
    return CallMember<bool>("isNameplateHealthVisible");
  }

  /// <summary>Shows or hides the nameplate health bar.</summary>
  public void SetNameplateHealthVisible(object visible)
  {
    CallMember("setNameplateHealthVisible", visible);
  }

  /// <summary>Returns the nameplate text.</summary>
  public string GetNameplateText()
  {
    return CallMember<string>("getNameplateText");
  }

  /// <summary>Sets the nameplate text.</summary>
  public void SetNameplateText(object text = null)
  {
    // text is optional; a null goes through Sdk.Optional.
    CallMember("setNameplateText", Sdk.Optional(text));
  }

  /// <summary>Returns the nameplate color.</summary>
  public double GetNameplateColor()
  {
    // The color comes back as one number, a double.
    return CallMember<double>("getNameplateColor");
  }

  /// <summary>Sets the nameplate color.</summary>
  public void SetNameplateColor(object color)
  {
    CallMember("setNameplateColor", color);
  }

  /// <summary>Movement tuning.</summary>
  public JsValue Locomotion
  {
    get
    {
      // Replaced as a whole JsValue; there are no per-field setters here.
      return GetMember<JsValue>("locomotion");
    }
    set
    {
      SetMember("locomotion", value);
    }
  }

  /// <summary>Starts or stops speaking.</summary>
  public bool SetSpeaking(object talking, object style = null)
  {
    // talking is required; style is optional.
    return CallMember<bool>("setSpeaking", talking, Sdk.Optional(style));
  }

  /// <summary>Loot this NPC can grant.</summary>
  public JsValue LootOf()
  {
    return CallMember<JsValue>("lootOf");
  }

  /// <summary>Sets a facial expression.</summary>
  public bool SetExpression(object fragment = null, object options = null)
  {
    // Both arguments are optional and each null goes through Sdk.Optional.
    return CallMember<bool>("setExpression", Sdk.Optional(fragment), Sdk.Optional(options));
  }

  /// <summary>Faction id.</summary>
  public double Faction
  {
    get
    {
      return GetMember<double>("faction");
    }
    set
    {
      SetMember("faction", value);
    }
  }

  /// <summary>Drives this NPC from a player's client; null unpins.</summary>
  public void Pin(object player)
  {
    // Passing null unpins this NPC.
    CallMember("pin", player);
  }

  /// <summary>Player driving this NPC's client simulation, or null.</summary>
  public Player PinnedTo
  {
    get
    {
      // PinnedTo is the player set by Pin; Simulator is read from a separate member, so the two
      // can differ.
      return GetMember<Player>("pinnedTo");
    }
  }

  /// <summary>Player simulating this NPC.</summary>
  public Player Simulator
  {
    get
    {
      return GetMember<Player>("simulator");
    }
  }

  /// <summary>World-space velocity.</summary>
  public Vector3 Velocity
  {
    get
    {
      // Read-only; move the NPC with MoveTo, Teleport or Position.
      return GetMember<Vector3>("velocity");
    }
  }

  /// <summary>Current dimension/world id.</summary>
  public double Dimension
  {
    get
    {
      // Read-only; change it with SetDimension.
      return GetMember<double>("dimension");
    }
  }

  /// <summary>Current map name.</summary>
  public string Map
  {
    get
    {
      return GetMember<string>("map");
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
      // Writes the position straight to the bridge; Teleport can set position and rotation in one
      // call.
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

  /// <summary>Moves this NPC to another dimension/world.</summary>
  public void SetDimension(object world)
  {
    CallMember("setDimension", world);
  }

  /// <summary>Shows this NPC only to player, or to all when null.</summary>
  public void ShowOnlyTo(object player)
  {
    // Passing null shows the NPC to every player again.
    CallMember("showOnlyTo", player);
  }

  /// <summary>Removes this managed NPC.</summary>
  public void Remove()
  {
    CallMember("remove");
  }

  /// <summary>Cancels the current intent.</summary>
  public void Hold()
  {
    CallMember("hold");
  }

  /// <summary>Current brain intent.</summary>
  public string Intent
  {
    get
    {
      // Read-only; Hold cancels the current intent and the movement methods set a new one.
      return GetMember<string>("intent");
    }
  }

  /// <summary>Last movement report.</summary>
  public JsValue RouteState
  {
    get
    {
      return GetMember<JsValue>("routeState");
    }
  }

  /// <summary>Short movement status.</summary>
  public string Status
  {
    get
    {
      return GetMember<string>("status");
    }
  }

  /// <summary>Walks to a position.</summary>
  public bool MoveTo(object position, object options = null)
  {
    return CallMember<bool>("moveTo", position, Sdk.Optional(options));
  }

  /// <summary>Walks a route of positions in order.</summary>
  public bool Patrol(object route, object options = null)
  {
    // route is walked in the order given.
    return CallMember<bool>("patrol", route, Sdk.Optional(options));
  }

  /// <summary>Follows an entity.</summary>
  public bool Follow(object target, object options = null)
  {
    return CallMember<bool>("follow", target, Sdk.Optional(options));
  }

  /// <summary>Runs away from an entity or position.</summary>
  public bool Flee(object from, object options = null)
  {
    return CallMember<bool>("flee", from, Sdk.Optional(options));
  }

  /// <summary>Turns the body toward a position or entity.</summary>
  public bool LookAt(object target)
  {
    return CallMember<bool>("lookAt", target);
  }

  /// <summary>Uses an object.</summary>
  public bool UseObject(object @object, object options = null)
  {
    return CallMember<bool>("useObject", @object, Sdk.Optional(options));
  }

  /// <summary>Stops using the current object.</summary>
  public bool StopUsingObject()
  {
    return CallMember<bool>("stopUsingObject");
  }

  /// <summary>Object currently used, or null.</summary>
  public JsValue UsingObject
  {
    get
    {
      return GetMember<JsValue>("usingObject");
    }
  }

  /// <summary>Attacks an entity or position.</summary>
  public bool Attack(object target, object options = null)
  {
    return CallMember<bool>("attack", target, Sdk.Optional(options));
  }

  /// <summary>Teleports to a position, optionally also setting rotation.</summary>
  public bool Teleport(object position, object rotation = null)
  {
    // Passing rotation sets both in one call instead of assigning Position and then Rotation.
    return CallMember<bool>("teleport", position, Sdk.Optional(rotation));
  }

  /// <summary>Plays an animation fragment.</summary>
  public bool PlayAnimation(object fragment, object options = null)
  {
    return CallMember<bool>("playAnimation", fragment, Sdk.Optional(options));
  }

  /// <summary>Stops the current animation.</summary>
  public bool StopAnimation()
  {
    return CallMember<bool>("stopAnimation");
  }

  /// <summary>Says a line of text.</summary>
  public bool Say(object text, object options = null)
  {
    return CallMember<bool>("say", text, Sdk.Optional(options));
  }

  /// <summary>Plays a voice clip at the NPC.</summary>
  public bool PlayVoice(object file, object options = null)
  {
    // file is required; options is optional.
    return CallMember<bool>("playVoice", file, Sdk.Optional(options));
  }

  /// <summary>Stable NPC id.</summary>
  public double Id
  {
    get
    {
      // A numeric id held as a double, while PatrolRoute ids are strings.
      return GetMember<double>("id");
    }
  }
}
