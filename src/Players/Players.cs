namespace Rennolor.Players;

using System;
using System.Runtime.InteropServices.JavaScript;
using Rennolor.Core;
using Rennolor.Characters;
using Rennolor.Math;
using Rennolor.World;

/// <summary>
/// <c>Players.Entity</c> — shared base of spawned entities; carries the
/// replicated SharedState.
/// </summary>
public class Entity : JsObject
{
    /// <summary>
    /// Wraps a handle that already exists on the script side; nothing new is built. A call like
    /// `new Entity(x)` with exactly one JSObject binds here and not to the params overload, because
    /// C# prefers the non-expanded form.
    /// </summary>
    public Entity(JSObject handle) : base(handle) { }
    /// <summary>
    /// Builds a new script-side "Entity" from args, passed in the given order. To construct from a
    /// single JSObject argument, pass it inside an object[] so that this overload is chosen.
    /// </summary>
    public Entity(params object[] args) : base(Sdk.Construct("players", "Entity", args)) { }

    /// <summary>
    /// Every getter in this file calls GetMember on each access and nothing is cached in the
    /// wrapper. Two reads can therefore differ if the script-side member changed between them.
    /// </summary>
    public double Id => GetMember<double>("id");

    /// <summary>
    /// Player hides this member with `new` and reads the same "state" name. Keep the two names
    /// identical, or an Entity-typed reference to a player would read different data.
    /// </summary>
    public SharedState State => GetMember<SharedState>("state");

    /// <summary>
    /// Read-only here. Player.SetDimension is the only way shown to change it.
    /// </summary>
    public double Dimension => GetMember<double>("dimension");

    /// <summary>
    /// The setter hands the value to SetMember and the getter fetches it again. A read after a
    /// write returns whatever the script side now holds.
    /// </summary>
    public Vector3 Position
    {
        get => GetMember<Vector3>("position");
        set => SetMember("position", value);
    }

    public Quaternion Rotation
    {
        get => GetMember<Quaternion>("rotation");
        set => SetMember("rotation", value);
    }
}
/// <summary>
/// <c>Players.Player</c> — a player from the server's perspective: connection
/// info, stats, knockout, inventory, positioning, and death/revive.
/// </summary>
public class Player : Entity
{

    /// <summary>
    /// Same binding rule as Entity: a single JSObject argument wraps an existing player and does
    /// not construct one.
    /// </summary>
    public Player(JSObject handle) : base(handle) { }
    /// <summary>
    /// Constructs a script-side "Player", not an "Entity". The args go through unchanged and in
    /// order.
    /// </summary>
    public Player(params object[] args) : base(Sdk.Construct("players", "Player", args)) { }

    /// <summary>
    /// The returned C# array cannot grow or shrink. Joins and leaves after the call are not
    /// reflected, so call again instead of keeping it.
    /// </summary>
    public static Player[] All() => Sdk.Call<Player[]>("players", "Player", "all", Array.Empty<object>());

    /// <summary>
    /// id is typed object, so the compiler checks nothing. It is forwarded as the only argument.
    /// </summary>
    public static Player GetById(object id) => Sdk.Call<Player>("players", "Player", "getById", new object[] { id });

    /// <summary>
    /// As everywhere in this file, optional arguments go through Sdk.Optional and required ones are
    /// passed as-is. The array order must stay position, radius, options.
    /// </summary>
    public static Player[] InRadius(object position, object radius, object options = null) =>
        Sdk.Call<Player[]>("players", "Player", "inRadius", new object[] { position, radius, Sdk.Optional(options) });

    /// <summary>
    /// Same Optional rule; the order is position, then options.
    /// </summary>
    public static Player Nearest(object position, object options = null) =>
        Sdk.Call<Player>("players", "Player", "nearest", new object[] { position, Sdk.Optional(options) });

    /// <summary>
    /// text is the only argument. The result is a fixed array, like All.
    /// </summary>
    public static Player[] Find(object text) => Sdk.Call<Player[]>("players", "Player", "find", new object[] { text });
    /// <summary>
    /// Static, so it needs no player, only a gender. The result is a fixed string array.
    /// </summary>
    public static string[] OutfitSets(object gender) => Sdk.Call<string[]>("players", "Player", "outfitSets", new object[] { gender });
    /// <summary>
    /// Route the player to another streaming world.
    /// </summary>
    public void SetDimension(object world) => CallMember("setDimension", new object[] { world });

    /// <summary>
    /// Read-only; SetMap changes it and also needs a position.
    /// </summary>
    public string Map => GetMember<string>("map");

    /// <summary>
    /// Teleport into another map by registered name. Returns false if the
    /// name is unknown or the player left.
    /// </summary>
    public bool SetMap(object map, object position) => CallMember<bool>("setMap", new object[] { map, position });
    /// <summary>
    /// Show the player only to the given viewer; everyone else never sees
    /// them.
    /// </summary>
    public void ShowOnlyTo(object player) => CallMember("showOnlyTo", new object[] { player });

    /// <summary>
    /// Revive a dead player. Returns true when the player came back.
    /// </summary>
    public bool Revive(object options = null) => CallMember<bool>("revive", new object[] { Sdk.Optional(options) });
    /// <summary>
    /// The player's manageable dog companion, if one is attached.
    /// </summary>
    public Dog Dog => GetMember<Dog>("dog");

    /// <summary>
    /// The player's manageable horse, if one is attached.
    /// </summary>
    public Horse Horse => GetMember<Horse>("horse");

    /// <summary>
    /// True while the player is riding a mount.
    /// </summary>
    public bool Mounted => GetMember<bool>("mounted");

    /// <summary>
    /// The player being carried, if any.
    /// </summary>
    public Player Carrying => GetMember<Player>("carrying");

    /// <summary>
    /// The player carrying them, if any.
    /// </summary>
    public Player HeldBy => GetMember<Player>("heldBy");

    /// <summary>
    /// Counterpart of being carried: it acts on the Carrying/HeldBy pair above. Its result is a
    /// bool, not the released player.
    /// </summary>
    public bool PutDown() => CallMember<bool>("putDown", Array.Empty<object>());
    /// <summary>
    /// fragment is required and options optional. The options slot is always sent, wrapped by
    /// Sdk.Optional, even when omitted.
    /// </summary>
    public bool PlayAnimation(object fragment, object options = null) =>
        CallMember<bool>("playAnimation", new object[] { fragment, Sdk.Optional(options) });

    /// <summary>
    /// speed is untyped; read the current value back through AnimationSpeed.
    /// </summary>
    public bool SetAnimationSpeed(object speed) => CallMember<bool>("setAnimationSpeed", new object[] { speed });

    /// <summary>
    /// PauseAnimation and ResumeAnimation take no arguments and each report success as a bool.
    /// </summary>
    public bool PauseAnimation() => CallMember<bool>("pauseAnimation", Array.Empty<object>());

    public bool ResumeAnimation() => CallMember<bool>("resumeAnimation", Array.Empty<object>());

    /// <summary>
    /// This is the only animation read typed double?, so callers must handle null as well as a
    /// number.
    /// </summary>
    public double? AnimationSpeed => GetMember<double?>("animationSpeed");

    /// <summary>
    /// props is forwarded as one untyped object.
    /// </summary>
    public bool SetAnimationProps(object props) => CallMember<bool>("setAnimationProps", new object[] { props });
    /// <summary>
    /// The argument order is other, fragment, options. Swapping the first two still compiles,
    /// because every parameter is object.
    /// </summary>
    public bool PlayPairedAnimation(object other, object fragment, object options = null) =>
        CallMember<bool>("playPairedAnimation", new object[] { other, fragment, Sdk.Optional(options) });
    /// <summary>
    /// Returns a raw JsValue and not a bool like the other animation calls, so inspect it rather
    /// than treating it as success.
    /// </summary>
    public JsValue SetExpression(object fragment, object options = null) =>
        CallMember<JsValue>("setExpression", new object[] { fragment, Sdk.Optional(options) });
    /// <summary>
    /// talking is required and style optional. Also returns a raw JsValue.
    /// </summary>
    public JsValue SetSpeaking(object talking, object style = null) =>
        CallMember<JsValue>("setSpeaking", new object[] { talking, Sdk.Optional(style) });

    /// <summary>
    /// Pairs with the TalkingStyle read below; both are JsValue.
    /// </summary>
    public JsValue SetTalkingStyle(object style) => CallMember<JsValue>("setTalkingStyle", new object[] { style });

    /// <summary>
    /// JsValue, not string, even though it is set from a style value.
    /// </summary>
    public JsValue TalkingStyle => GetMember<JsValue>("talkingStyle");

    /// <summary>
    /// Also JsValue, not bool, although it is set through SetSpeaking's talking flag.
    /// </summary>
    public JsValue Talking => GetMember<JsValue>("talking");
    /// <summary>
    /// options is optional. Returns a bool like PlayAnimation.
    /// </summary>
    public bool StopAnimation(object options = null) => CallMember<bool>("stopAnimation", new object[] { Sdk.Optional(options) });
    /// <summary>
    /// Cuff or un-cuff the player.
    /// </summary>
    public bool SetCuffed(object cuffed) => CallMember<bool>("setCuffed", new object[] { cuffed });
    /// <summary>
    /// Set the player on a mount — a streamed Horse.
    /// </summary>
    public bool Mount(object horse, object options = null) => CallMember<bool>("mount", new object[] { horse, Sdk.Optional(options) });

    /// <summary>
    /// Let the player use any door or bypass space locks. Broad server
    /// override — intended for admin / debug control only.
    /// </summary>
    public bool KeyBypass
    {
        // Each read goes back to the script-side "keyBypass" member.
        get => GetMember<bool>("keyBypass");
        // Written straight through SetMember; the wrapper keeps no local copy.
        set => SetMember("keyBypass", value);
    }

    /// <summary>
    /// Counterpart of Mount and takes no horse. Returns a bool.
    /// </summary>
    public bool Dismount() => CallMember<bool>("dismount", Array.Empty<object>());
    /// <summary>
    /// Toggle one interaction action type the player may perform.
    /// </summary>
    public bool SetInteraction(object name, object allowed) => CallMember<bool>("setInteraction", new object[] { name, allowed });

    /// <summary>
    /// Whether one interaction action type is currently allowed.
    /// </summary>
    public bool InteractionAllowed(object name) => CallMember<bool>("interactionAllowed", new object[] { name });
    /// <summary>
    /// Setter returns a bool, but the matching read below is typed JsValue.
    /// </summary>
    public bool SetTrespassAllowed(object allowed) => CallMember<bool>("setTrespassAllowed", new object[] { allowed });

    /// <summary>
    /// JsValue, not bool, so don't cast it as though it were the flag passed to SetTrespassAllowed.
    /// </summary>
    public JsValue TrespassAllowed => GetMember<JsValue>("trespassAllowed");
    /// <summary>
    /// Show or hide the combat marker on the player at runtime.
    /// </summary>
    public void SetCombatMarker(object shown) => CallMember("setCombatMarker", new object[] { shown });

    /// <summary>
    /// The player's current combat-marker visibility — true means it
    /// renders.
    /// </summary>
    public JsValue CombatMarker => GetMember<JsValue>("combatMarker");
    /// <summary>
    /// Set which screen corner the combat marker sits in.
    /// </summary>
    public void SetWatermarkCorner(object corner) => CallMember("setWatermarkCorner", new object[] { corner });

    /// <summary>
    /// The player's current combat-marker corner.
    /// </summary>
    public string WatermarkCorner => GetMember<string>("watermarkCorner");
    /// <summary>
    /// Takes no arguments and reports the result as a bool.
    /// </summary>
    public bool Whistle() => CallMember<bool>("whistle", Array.Empty<object>());

    /// <summary>
    /// True while the player is cuffed.
    /// </summary>
    public bool Cuffed => GetMember<bool>("cuffed");
    /// <summary>
    /// other is required and options optional. Returns a raw JsValue, unlike most actions here,
    /// which return bool.
    /// </summary>
    public JsValue AttachTo(object other, object options = null) =>
        CallMember<JsValue>("attachTo", new object[] { other, Sdk.Optional(options) });

    /// <summary>
    /// Also returns a raw JsValue and takes no target.
    /// </summary>
    public JsValue Detach() => CallMember<JsValue>("detach", Array.Empty<object>());

    /// <summary>
    /// Read back typed as Player, while AttachTo accepts any object.
    /// </summary>
    public Player AttachedTo => GetMember<Player>("attachedTo");

    /// <summary>
    /// Whether the player is frozen.
    /// </summary>
    public bool Frozen
    {
        // Each read fetches "frozen" again.
        get => GetMember<bool>("frozen");
        // Written through SetMember; nothing is kept locally.
        set => SetMember("frozen", value);
    }

    /// <summary>
    /// held is forwarded untyped. Check the result with InLobby.
    /// </summary>
    public bool SetLobby(object held) => CallMember<bool>("setLobby", new object[] { held });

    /// <summary>
    /// Read-only view of what SetLobby sets.
    /// </summary>
    public bool InLobby => GetMember<bool>("inLobby");

    /// <summary>
    /// Free-fly anywhere when allowed.
    /// </summary>
    public bool NoclipAllowed
    {
        // Each read fetches "noclipAllowed" again.
        get => GetMember<bool>("noclipAllowed");
        // Written through SetMember; nothing is kept locally.
        set => SetMember("noclipAllowed", value);
    }
    /// <summary>
    /// Takes an entity name, not an entity object. Pillory reads the same kind of name back.
    /// </summary>
    public bool PutInPillory(object entityName) => CallMember<bool>("putInPillory", new object[] { entityName });

    /// <summary>
    /// A string name; undo with ReleaseFromPillory.
    /// </summary>
    public string Pillory => GetMember<string>("pillory");

    /// <summary>
    /// Let the held player go. False when they weren't held.
    /// </summary>
    public bool ReleaseFromPillory() => CallMember<bool>("releaseFromPillory", Array.Empty<object>());
    /// <summary>
    /// Boot the player from the server.
    /// </summary>
    public bool Kick(object reason = null) => CallMember<bool>("kick", new object[] { Sdk.Optional(reason) });

    /// <summary>
    /// Boot the player with a full reason screen — title, text, and
    /// optional button — instead of the plain kick message.
    /// </summary>
    public bool Disconnect(object text = null, object options = null) =>
        CallMember<bool>("disconnect", new object[] { Sdk.Optional(text), Sdk.Optional(options) });

    /// <summary>
    /// Ban the player.
    /// </summary>
    public JsValue Ban(object reason = null) => CallMember<JsValue>("ban", new object[] { Sdk.Optional(reason) });

    /// <summary>
    /// Set how much vision a knockout spares, in percent.
    /// </summary>
    public void SetKnockoutVision(object percent) => CallMember("setKnockoutVision", new object[] { percent });

    /// <summary>
    /// Change the player's character model.
    /// </summary>
    public bool SetAppearance(object appearance) => CallMember<bool>("setAppearance", new object[] { appearance });

    /// <summary>
    /// Show or hide the player without removing them from the world.
    /// </summary>
    public bool SetVisible(object visible) => CallMember<bool>("setVisible", new object[] { visible });

    /// <summary>
    /// Station the player under a disguise model, or pass null to clear
    /// it.
    /// </summary>
    public bool SetDisguise(object model) => CallMember<bool>("setDisguise", new object[] { model });

    /// <summary>
    /// Attach a new prop to the player and return it.
    /// </summary>
    public Prop AttachProp(object options = null) => CallMember<Prop>("attachProp", new object[] { Sdk.Optional(options) });

    /// <summary>
    /// The player's horse brand, or null until one is set.
    /// </summary>
    public JsValue Brand
    {
        get => GetMember<JsValue>("brand");
        set => SetMember("brand", value);
    }

    /// <summary>
    /// The prop currently in the player's hands, or null.
    /// </summary>
    public JsValue PhysicalProp => GetMember<JsValue>("physicalProp");

    /// <summary>
    /// options may be omitted and is still sent through Sdk.Optional. Read the outcome through
    /// PhysicalProp, because this call returns nothing.
    /// </summary>
    public void SetPhysicalProp(object options = null) => CallMember("setPhysicalProp", new object[] { Sdk.Optional(options) });

    /// <summary>
    /// The player's visible lead rope, or null.
    /// </summary>
    public JsValue LeadRope => GetMember<JsValue>("leadRope");

    /// <summary>
    /// target is required and options optional. Returns nothing, so read LeadRope to see the
    /// outcome.
    /// </summary>
    public void SetLeadRope(object target, object options = null) =>
        CallMember("setLeadRope", new object[] { target, Sdk.Optional(options) });

    /// <summary>
    /// The player's pose animation, or null.
    /// </summary>
    public JsValue PoseAnimation => GetMember<JsValue>("poseAnimation");

    /// <summary>
    /// Returns nothing; read PoseAnimation to see the outcome.
    /// </summary>
    public void SetPoseAnimation(object options = null) => CallMember("setPoseAnimation", new object[] { Sdk.Optional(options) });

    /// <summary>
    /// Add a mark to the player's private mark list and return its id.
    /// </summary>
    public double AddMark(object options = null) => CallMember<double>("addMark", new object[] { Sdk.Optional(options) });

    /// <summary>
    /// Remove one of the player's marks by id. False when unknown.
    /// </summary>
    public bool RemoveMark(object id) => CallMember<bool>("removeMark", new object[] { id });

    /// <summary>
    /// The ids of the player's current marks.
    /// </summary>
    public double[] Marks => GetMember<double[]>("marks");
    /// <summary>
    /// Detach a prop this player owns. False when unknown or not owned.
    /// </summary>
    public bool DetachProp(object prop) => CallMember<bool>("detachProp", new object[] { prop });
    /// <summary>
    /// Equip an item from the player's inventory. Returns the equipped
    /// item.
    /// </summary>
    public JsValue Equip(object item) => CallMember<JsValue>("equip", new object[] { item });
    /// <summary>
    /// Put an owned item on the player's back, appearance only.
    /// </summary>
    public bool WearItem(object item) => CallMember<bool>("wearItem", new object[] { item });

    /// <summary>
    /// Take a worn item off the player's back.
    /// </summary>
    public bool RemoveWorn(object item) => CallMember<bool>("removeWorn", new object[] { item });

    /// <summary>
    /// The ids of the items the player is currently wearing.
    /// </summary>
    public string[] WornItems => GetMember<string[]>("wornItems");

    /// <summary>
    /// Show or hide this player's name above their head.
    /// </summary>
    public void SetNameplateVisible(object visible) => CallMember("setNameplateVisible", new object[] { visible });

    /// <summary>
    /// Whether the overhead name is shown.
    /// </summary>
    public bool IsNameplateVisible() => CallMember<bool>("isNameplateVisible", Array.Empty<object>());

    /// <summary>
    /// Toggle the nameplate's health bar.
    /// </summary>
    public void SetNameplateHealthVisible(object visible) => CallMember("setNameplateHealthVisible", new object[] { visible });

    /// <summary>
    /// Read-side pair of SetNameplateHealthVisible.
    /// </summary>
    public bool IsNameplateHealthVisible() => CallMember<bool>("isNameplateHealthVisible", Array.Empty<object>());

    /// <summary>
    /// Toggle the nameplate's name strip.
    /// </summary>
    public void SetNameplateNameVisible(object visible) => CallMember("setNameplateNameVisible", new object[] { visible });

    /// <summary>
    /// Read-side pair of SetNameplateNameVisible.
    /// </summary>
    public bool IsNameplateNameVisible() => CallMember<bool>("isNameplateNameVisible", Array.Empty<object>());

    /// <summary>
    /// Pick the nameplate's health rendering mode.
    /// </summary>
    public void SetNameplateMode(object mode) => CallMember("setNameplateMode", new object[] { mode });

    /// <summary>
    /// The nameplate's health rendering mode.
    /// </summary>
    public string GetNameplateMode() => CallMember<string>("getNameplateMode", Array.Empty<object>());
    /// <summary>
    /// Override the nameplate's health reading with a fixed string; null
    /// restores the live reading.
    /// </summary>
    public void SetNameplateText(object text) => CallMember("setNameplateText", new object[] { text });

    /// <summary>
    /// The current health reading override.
    /// </summary>
    public string GetNameplateText() => CallMember<string>("getNameplateText", Array.Empty<object>());
    /// <summary>
    /// Show a title at the top of the nameplate, with optional color and
    /// size.
    /// </summary>
    public void SetNameplateTitle(object title, object color = null, object size = null) =>
        CallMember("setNameplateTitle", new object[] { title, Sdk.Optional(color), Sdk.Optional(size) });

    /// <summary>
    /// The current title text.
    /// </summary>
    public string GetNameplateTitle() => CallMember<string>("getNameplateTitle", Array.Empty<object>());
    /// <summary>
    /// The title's current color.
    /// </summary>
    public JsValue GetNameplateTitleColor() => CallMember<JsValue>("getNameplateTitleColor", Array.Empty<object>());
    /// <summary>
    /// The title's current font size.
    /// </summary>
    public JsValue GetNameplateTitleSize() => CallMember<JsValue>("getNameplateTitleSize", Array.Empty<object>());

    /// <summary>
    /// Override the health bar color; pass nothing to restore the default
    /// coloring.
    /// </summary>
    public void SetNameplateColor(object color = null) => CallMember("setNameplateColor", new object[] { Sdk.Optional(color) });
    /// <summary>
    /// Float text over the player's head and return its handle.
    /// </summary>
    public double ShowOverheadText(object text, object durationMs = null, object color = null, object range = null) =>
        CallMember<double>("showOverheadText", new object[] { text, Sdk.Optional(durationMs), Sdk.Optional(color), Sdk.Optional(range) });

    /// <summary>
    /// Reads the color back as a number, whatever form was passed to SetNameplateColor.
    /// </summary>
    public double GetNameplateColor() => CallMember<double>("getNameplateColor", Array.Empty<object>());
    /// <summary>
    /// position is required and rotation optional. Unlike Teleport, the second argument is a
    /// rotation and not a label.
    /// </summary>
    public bool Spawn(object position, object rotation = null) =>
        CallMember<bool>("spawn", new object[] { position, Sdk.Optional(rotation) });

    /// <summary>
    /// Move the player to a new position, with an optional label.
    /// </summary>
    public bool Teleport(object position, object label = null) =>
        CallMember<bool>("teleport", new object[] { position, Sdk.Optional(label) });
    /// <summary>
    /// The player's effective value of a stat.
    /// </summary>
    public double GetStat(object stat) => CallMember<double>("getStat", new object[] { stat });

    /// <summary>
    /// A derived combat value computed from the player's own state.
    /// </summary>
    public double DerivedStat(object stat) => CallMember<double>("derivedStat", new object[] { stat });

    /// <summary>
    /// The player's progression value for one track.
    /// </summary>
    public JsValue TrackOf(object track) => CallMember<JsValue>("trackOf", new object[] { track });

    /// <summary>
    /// Whether the player has a perk by name.
    /// </summary>
    public bool HasPerk(object perk) => CallMember<bool>("hasPerk", new object[] { perk });
    /// <summary>
    /// Learn a crafting recipe by name.
    /// </summary>
    public bool LearnRecipe(object recipe) => CallMember<bool>("learnRecipe", new object[] { recipe });

    /// <summary>
    /// Forget a learned recipe; false when it wasn't learned.
    /// </summary>
    public bool ForgetRecipe(object recipe) => CallMember<bool>("forgetRecipe", new object[] { recipe });

    /// <summary>
    /// Whether the player knows a recipe.
    /// </summary>
    public bool KnowsRecipe(object recipe) => CallMember<bool>("knowsRecipe", new object[] { recipe });

    /// <summary>
    /// Item ids the player is currently equipped with.
    /// </summary>
    public string[] Equipment => GetMember<string[]>("equipment");

    /// <summary>
    /// Equipped RightHand item id.
    /// </summary>
    public string RightHandItem => GetMember<string>("rightHandItem");

    /// <summary>
    /// Equipped LeftHand item id.
    /// </summary>
    public string LeftHandItem => GetMember<string>("leftHandItem");

    /// <summary>
    /// Equipped weapon in either hand.
    /// </summary>
    public JsValue HeldWeapon => GetMember<JsValue>("heldWeapon");
    /// <summary>
    /// The language the client selected.
    /// </summary>
    public string Language => GetMember<string>("language");

    /// <summary>
    /// Grime accumulated on the player.
    /// </summary>
    public JsValue Grime => GetMember<JsValue>("grime");

    /// <summary>
    /// True while the player is seated.
    /// </summary>
    public bool Seated => GetMember<bool>("seated");

    /// <summary>
    /// Resting body stance.
    /// </summary>
    public double BodyStance => GetMember<double>("bodyStance");

    /// <summary>
    /// Wash the player clean.
    /// </summary>
    public bool Clean(object options = null) => CallMember<bool>("clean", new object[] { Sdk.Optional(options) });

    /// <summary>
    /// Soil the player.
    /// </summary>
    public bool Soil(object options = null) => CallMember<bool>("soil", new object[] { Sdk.Optional(options) });
    /// <summary>
    /// Scale how fast this player's grime accumulates.
    /// </summary>
    public bool SetGrimeRate(object rate) => CallMember<bool>("setGrimeRate", new object[] { rate });

    /// <summary>
    /// Grime accumulation multiplier, or null when never set.
    /// </summary>
    public JsValue GrimeRate => GetMember<JsValue>("grimeRate");
    /// <summary>
    /// Per-player copy of Ped.SetItemLimit: one item type's max.
    /// </summary>
    public JsValue SetItemLimit(object item, object max) => CallMember<JsValue>("setItemLimit", new object[] { item, max });

    /// <summary>
    /// Per-player copy of Ped.GetItemLimit: one item type's max.
    /// </summary>
    public JsValue ItemLimit(object item) => CallMember<JsValue>("itemLimit", new object[] { item });
    /// <summary>
    /// Per-player copy of Ped.SetEquippedWeightPercent.
    /// </summary>
    public JsValue SetEquippedWeightPercent(object percent) =>
        CallMember<JsValue>("setEquippedWeightPercent", new object[] { percent });

    /// <summary>
    /// Per-player equipped item-limit weight percent.
    /// </summary>
    public JsValue EquippedWeightPercent => GetMember<JsValue>("equippedWeightPercent");
    /// <summary>
    /// Per-player copy of Ped.GiveItem.
    /// </summary>
    public bool GiveItem(object item, object amount = null) =>
        CallMember<bool>("giveItem", new object[] { item, Sdk.Optional(amount) });

    /// <summary>
    /// A discrete item-count notice for this player: received=false shows
    /// a minus.
    /// </summary>
    public bool ShowItemNotice(object item, object amount = null, object received = null) =>
        CallMember<bool>("showItemNotice", new object[] { item, Sdk.Optional(amount), Sdk.Optional(received) });
    /// <summary>
    /// Per-player copy of Ped.TakeItem. Resolves to the count removed.
    /// </summary>
    public System.Threading.Tasks.Task<JsValue> TakeItem(object item, object amount = null) =>
        CallMember<System.Threading.Tasks.Task<JsValue>>("takeItem", new object[] { item, Sdk.Optional(amount) });
    /// <summary>
    /// Per-player copy of Ped.GetInventory.
    /// </summary>
    public JsValue GetInventory() => CallMember<JsValue>("getInventory", Array.Empty<object>());

    /// <summary>
    /// Per-player copy of Ped.DropAll: the inventory dumps into a stash
    /// at the player's position.
    /// </summary>
    public Stash DropAll(object options = null) => CallMember<Stash>("dropAll", new object[] { Sdk.Optional(options) });
    /// <summary>
    /// Take one opponent out of the fight.
    /// </summary>
    public bool StopFight(object opponent) => CallMember<bool>("stopFight", new object[] { opponent });

    /// <summary>
    /// Admit an opponent to the fight.
    /// </summary>
    public bool StartFight(object opponent) => CallMember<bool>("startFight", new object[] { opponent });

    /// <summary>
    /// Current opponents, in the order they were admitted.
    /// </summary>
    public Player[] Fights => GetMember<Player[]>("fights");
    /// <summary>
    /// Whether the target is within reach.
    /// </summary>
    public bool CanReach(object target, object range = null) =>
        CallMember<bool>("canReach", new object[] { target, Sdk.Optional(range) });

    /// <summary>
    /// Current opponents, in the order they were admitted.
    /// </summary>
    public JsValue Opponents => GetMember<JsValue>("opponents");

    /// <summary>
    /// Takes no arguments and returns a number rather than a bool.
    /// </summary>
    public double MakePeace() => CallMember<double>("makePeace", Array.Empty<object>());
    /// <summary>
    /// Hold one of the player's items in hand. True once held.
    /// </summary>
    public bool HoldItem(object item) => CallMember<bool>("holdItem", new object[] { item });

    /// <summary>
    /// Release one held item.
    /// </summary>
    public bool DropHeldItem(object options = null) => CallMember<bool>("dropHeldItem", new object[] { Sdk.Optional(options) });

    /// <summary>
    /// The item the player is holding.
    /// </summary>
    public string HeldItem => GetMember<string>("heldItem");

    /// <summary>
    /// True while the player is knocked out.
    /// </summary>
    public bool KnockedOut => GetMember<bool>("knockedOut");

    /// <summary>
    /// The ongoing knockout's id, or 0 when conscious.
    /// </summary>
    public double KnockoutEpisode => GetMember<double>("knockoutEpisode");

    /// <summary>
    /// Knock the player out. True when this starts or extends a knockout.
    /// </summary>
    public bool KnockOut(object options = null) => CallMember<bool>("knockOut", new object[] { Sdk.Optional(options) });
    /// <summary>
    /// Read-only, typed JsValue.
    /// </summary>
    public JsValue ClientNatives => GetMember<JsValue>("clientNatives");
    /// <summary>
    /// Whether the player can be looted.
    /// </summary>
    public bool Lootable
    {
        // Each read fetches "lootable" again.
        get => GetMember<bool>("lootable");
        // Written through SetMember; nothing is kept locally.
        set => SetMember("lootable", value);
    }

    /// <summary>
    /// Read and written as a double; this wrapper applies no range check.
    /// </summary>
    public double WebVolume
    {
        // Each read fetches "webVolume" again.
        get => GetMember<double>("webVolume");
        // Passed through as given, with no clamping here.
        set => SetMember("webVolume", value);
    }

    /// <summary>
    /// Stored separately from WebVolume, so muting and volume are set independently.
    /// </summary>
    public bool WebMuted
    {
        // Each read fetches "webMuted" again.
        get => GetMember<bool>("webMuted");
        // Written through SetMember; nothing is kept locally.
        set => SetMember("webMuted", value);
    }

    /// <summary>
    /// Equip a named appearance preset.
    /// </summary>
    public bool SetOutfit(object preset) => CallMember<bool>("setOutfit", new object[] { preset });

    /// <summary>
    /// The player's current injuries.
    /// </summary>
    public JsValue Injuries => GetMember<JsValue>("injuries");

    /// <summary>
    /// Whether the player carries an active buff by name.
    /// </summary>
    public bool HasBuff(object buff) => CallMember<bool>("hasBuff", new object[] { buff });

    /// <summary>
    /// Give the player a named buff.
    /// </summary>
    public bool AddBuff(object buff) => CallMember<bool>("addBuff", new object[] { buff });

    /// <summary>
    /// Remove a buff; returns whether it was present.
    /// </summary>
    public bool RemoveBuff(object buff) => CallMember<bool>("removeBuff", new object[] { buff });

    /// <summary>
    /// Clear the buffs of one source tag.
    /// </summary>
    public bool ClearBuffs(object tag) => CallMember<bool>("clearBuffs", new object[] { tag });
    /// <summary>
    /// The order is track, then xp, then options. All three are object, so swapping track and xp
    /// still compiles.
    /// </summary>
    public bool AddXp(object track, object xp, object options = null) =>
        CallMember<bool>("addXp", new object[] { track, xp, Sdk.Optional(options) });

    /// <summary>
    /// Set a track's level outright.
    /// </summary>
    public bool SetLevel(object track, object level, object options = null) =>
        CallMember<bool>("setLevel", new object[] { track, level, Sdk.Optional(options) });

    /// <summary>
    /// Set a track's raw xp.
    /// </summary>
    public bool SetXp(object track, object xp) => CallMember<bool>("setXp", new object[] { track, xp });

    /// <summary>
    /// Remove xp from a track.
    /// </summary>
    public bool RemoveXp(object track, object xp) => CallMember<bool>("removeXp", new object[] { track, xp });
    /// <summary>
    /// Learn a perk.
    /// </summary>
    public bool AddPerk(object perk) => CallMember<bool>("addPerk", new object[] { perk });

    /// <summary>
    /// Forget a perk.
    /// </summary>
    public bool RemovePerk(object perk) => CallMember<bool>("removePerk", new object[] { perk });

    /// <summary>
    /// Adjust unspent points for a track's tree.
    /// </summary>
    public bool AddPerkPoints(object track, object count) => CallMember<bool>("addPerkPoints", new object[] { track, count });

    /// <summary>
    /// Forget every perk across trees.
    /// </summary>
    public bool ResetPerks() => CallMember<bool>("resetPerks", Array.Empty<object>());

    /// <summary>
    /// Adopt a progression snapshot wholesale (character load).
    /// </summary>
    public bool LoadProgression(object snapshot, object options = null) =>
        CallMember<bool>("loadProgression", new object[] { snapshot, Sdk.Optional(options) });
    /// <summary>
    /// Per-player copy of Ped.SetMovementPace.
    /// </summary>
    public bool SetPace(object mode) => CallMember<bool>("setPace", new object[] { mode });
    /// <summary>
    /// Set one stat verbatim — per-player copy of Ped.SetStat.
    /// </summary>
    public bool SetStat(object stat, object value) => CallMember<bool>("setStat", new object[] { stat, value });

    /// <summary>
    /// Adjust one stat by a signed delta — per-player copy of Ped.AddStat.
    /// </summary>
    public bool AddStat(object stat, object delta) => CallMember<bool>("addStat", new object[] { stat, delta });

    /// <summary>
    /// Fill one stat to its ceiling — per-player copy of Ped.FillStat.
    /// </summary>
    public bool FillStat(object stat) => CallMember<bool>("fillStat", new object[] { stat });

    /// <summary>
    /// Set the player's health, with options.
    /// </summary>
    public bool SetHealth(object value, object options = null) =>
        CallMember<bool>("setHealth", new object[] { value, Sdk.Optional(options) });

    /// <summary>
    /// Per-player copy of Ped.SetHunger.
    /// </summary>
    public bool SetHunger(object value) => CallMember<bool>("setHunger", new object[] { value });

    /// <summary>
    /// Per-player copy of Health.Heal.
    /// </summary>
    public bool Heal(object options = null) => CallMember<bool>("heal", new object[] { Sdk.Optional(options) });
    /// <summary>
    /// The player's Steam id, or null.
    /// </summary>
    public JsValue SteamId => GetMember<JsValue>("steamId");

    /// <summary>
    /// The player's Epic id, or null.
    /// </summary>
    public JsValue EpicId => GetMember<JsValue>("epicId");

    /// <summary>
    /// The player's store purchase record, or null.
    /// </summary>
    public JsValue Store => GetMember<JsValue>("store");

    /// <summary>
    /// The player's store-account record.
    /// </summary>
    public JsValue StoreAccount => GetMember<JsValue>("storeAccount");

    /// <summary>
    /// Discord account id, or null.
    /// </summary>
    public JsValue DiscordId => GetMember<JsValue>("discordId");

    /// <summary>
    /// Whether the Discord account is verified, or null.
    /// </summary>
    public JsValue DiscordVerified => GetMember<JsValue>("discordVerified");

    /// <summary>
    /// Stable per-machine device id, or null.
    /// </summary>
    public JsValue DeviceId => GetMember<JsValue>("deviceId");

    /// <summary>
    /// External IP, or null when hidden or unset.
    /// </summary>
    public JsValue Ip => GetMember<JsValue>("ip");

    /// <summary>
    /// Resource names the player's client session loaded, or null.
    /// </summary>
    public JsValue Apps => GetMember<JsValue>("apps");

    /// <summary>
    /// The player's ping.
    /// </summary>
    public double Ping => GetMember<double>("ping");

    /// <summary>
    /// Latest-known IP for a player.
    /// </summary>
    public string GetIP() => CallMember<string>("getIP", Array.Empty<object>());

    /// <summary>
    /// Fire a client-registered event on this player's client only.
    /// False when the player is gone.
    /// </summary>
    public bool Emit(object name, object payload) => CallMember<bool>("emit", new object[] { name, payload });
    /// <summary>
    /// The player's identifier values as a JSON dictionary.
    /// </summary>
    public JsValue Identifiers => GetMember<JsValue>("identifiers");

    /// <summary>
    /// One identifier by kind; null when absent/hidden.
    /// </summary>
    public string GetIdentifier(object kind) => CallMember<string>("getIdentifier", new object[] { kind });
    /// <summary>
    /// The player's current entitlements.
    /// </summary>
    public JsValue Entitlements => GetMember<JsValue>("entitlements");

    /// <summary>
    /// Whether the player has one named entitlement.
    /// </summary>
    public bool HasEntitlement(object name) => CallMember<bool>("hasEntitlement", new object[] { name });
    /// <summary>
    /// The player's character appearance as a JSON dictionary.
    /// </summary>
    public JsValue Appearance => GetMember<JsValue>("appearance");

    /// <summary>
    /// The disguise model the player is stationed under, null when
    /// undisguised.
    /// </summary>
    public string Disguise => GetMember<string>("disguise");

    /// <summary>
    /// The player's progression tracks.
    /// </summary>
    public JsValue Levels => GetMember<JsValue>("levels");

    /// <summary>
    /// The player's current health.
    /// </summary>
    public double Health => GetMember<double>("health");

    /// <summary>
    /// The player's current stamina.
    /// </summary>
    public double Stamina => GetMember<double>("stamina");

    /// <summary>
    /// The player's current exhaust.
    /// </summary>
    public double Exhaust => GetMember<double>("exhaust");

    /// <summary>
    /// The player's current hunger.
    /// </summary>
    public double Hunger => GetMember<double>("hunger");

    /// <summary>
    /// The player's current bleeding.
    /// </summary>
    public double Bleeding => GetMember<double>("bleeding");

    /// <summary>
    /// The player's current sleeping.
    /// </summary>
    public double Sleeping => GetMember<double>("sleeping");

    /// <summary>
    /// The player's current consciousness.
    /// </summary>
    public double Consciousness => GetMember<double>("consciousness");

    /// <summary>
    /// The player's current drunkenness.
    /// </summary>
    public double Drunkenness => GetMember<double>("drunkenness");

    /// <summary>
    /// The player's current poisoning.
    /// </summary>
    public double Poisoning => GetMember<double>("poisoning");

    /// <summary>
    /// The player's effective maximum health.
    /// </summary>
    public double MaxHealth => GetMember<double>("maxHealth");

    /// <summary>
    /// The player's effective maximum stamina.
    /// </summary>
    public double MaxStamina => GetMember<double>("maxStamina");

    /// <summary>
    /// The player's hard stamina cap.
    /// </summary>
    public double StaminaCap => GetMember<double>("staminaCap");

    /// <summary>
    /// The player's effective maximum exhaust.
    /// </summary>
    public double MaxExhaust => GetMember<double>("maxExhaust");

    /// <summary>
    /// The player's effective maximum hunger.
    /// </summary>
    public double MaxHunger => GetMember<double>("maxHunger");

    /// <summary>
    /// The player's level.
    /// </summary>
    public double Level => GetMember<double>("level");

    /// <summary>
    /// The player's strength stat.
    /// </summary>
    public double Strength => GetMember<double>("strength");

    /// <summary>
    /// The player's agility stat.
    /// </summary>
    public double Agility => GetMember<double>("agility");

    /// <summary>
    /// The player's vitality stat.
    /// </summary>
    public double Vitality => GetMember<double>("vitality");

    /// <summary>
    /// The player's health as a fraction of maxHealth (0..1).
    /// </summary>
    public double HealthPercent => GetMember<double>("healthPercent");

    /// <summary>
    /// Whether the player is alive (health above 0).
    /// </summary>
    public bool Alive => GetMember<bool>("alive");

    /// <summary>
    /// Whether the player is able to act (not knocked out or held by
    /// another player).
    /// </summary>
    public bool AbleToAct => GetMember<bool>("ableToAct");

    /// <summary>
    /// The player's raw skill levels as a JSON dictionary.
    /// </summary>
    public JsValue Skills => GetMember<JsValue>("skills");
    /// <summary>
    /// The player's composed, scaled skill dictionary.
    /// </summary>
    public JsValue ScaledSkills => GetMember<JsValue>("scaledSkills");

    /// <summary>
    /// Whether the player is in the air (jumping or falling).
    /// </summary>
    public bool InAir => GetMember<bool>("inAir");

    /// <summary>
    /// Whether the player is crouched.
    /// </summary>
    public bool Crouched => GetMember<bool>("crouched");

    /// <summary>
    /// The player's guard state as a numeric value.
    /// </summary>
    public double Guard => GetMember<double>("guard");

    /// <summary>
    /// Whether the player's guard is up.
    /// </summary>
    public bool GuardUp => GetMember<bool>("guardUp");

    /// <summary>
    /// The player's physics profile as a numeric value.
    /// </summary>
    public double PhysicsProfile => GetMember<double>("physicsProfile");

    /// <summary>
    /// The player's fight zone as a numeric value.
    /// </summary>
    public double FightZone => GetMember<double>("fightZone");

    /// <summary>
    /// The names of the player's currently active buffs.
    /// </summary>
    public JsValue Buffs => GetMember<JsValue>("buffs");

    /// <summary>
    /// The names of the player's learned perks.
    /// </summary>
    public string[] Perks => GetMember<string[]>("perks");

    /// <summary>
    /// The player's full progression record as a JSON dictionary.
    /// </summary>
    public JsValue Progression => GetMember<JsValue>("progression");

    /// <summary>
    /// The player's effective stats.
    /// </summary>
    public JsValue ScaledStats => GetMember<JsValue>("scaledStats");

    /// <summary>
    /// Whether the player's visor is down.
    /// </summary>
    public bool VisorDown => GetMember<bool>("visorDown");

    /// <summary>
    /// Whether the player is visible to others.
    /// </summary>
    public bool Visible => GetMember<bool>("visible");

    /// <summary>
    /// `new` hides Entity.Dimension rather than overriding it. Through an Entity-typed reference,
    /// Entity's getter runs instead. Both read "dimension", so they agree only while the names
    /// match.
    /// </summary>
    public new double Dimension => GetMember<double>("dimension");

    /// <summary>
    /// Hides Entity.Position in the same way. Assigning through an Entity reference uses Entity's
    /// setter, which writes the same "position" member.
    /// </summary>
    public new Vector3 Position
    {
        // Must keep reading "position", like the hidden Entity getter.
        get => GetMember<Vector3>("position");
        // Must keep writing "position", like the hidden Entity setter.
        set => SetMember("position", value);
    }

    /// <summary>
    /// Read-only; there is no setter in either class.
    /// </summary>
    public Vector3 Velocity => GetMember<Vector3>("velocity");

    /// <summary>
    /// Read-only and typed Vector3, so it holds a direction or point and not an angle.
    /// </summary>
    public Vector3 Gaze => GetMember<Vector3>("gaze");

    /// <summary>
    /// Hides Entity.Rotation; both read and write "rotation".
    /// </summary>
    public new Quaternion Rotation
    {
        // Must keep reading "rotation", like the hidden Entity getter.
        get => GetMember<Quaternion>("rotation");
        // Must keep writing "rotation", like the hidden Entity setter.
        set => SetMember("rotation", value);
    }

    /// <summary>
    /// Returns nothing; this file has no read-back for it.
    /// </summary>
    public void SetLockable(object targetable) => CallMember("setLockable", new object[] { targetable });

    /// <summary>
    /// Set or clear collision against every player.
    /// </summary>
    public void SetCollision(object collides) => CallMember("setCollision", new object[] { collides });
    /// <summary>
    /// The player's chosen nickname.
    /// </summary>
    public string Nickname => GetMember<string>("nickname");

    /// <summary>
    /// Index of the player into the player list.
    /// </summary>
    public double PlayerIndex => GetMember<double>("playerIndex");

    /// <summary>
    /// Whether the player is ready.
    /// </summary>
    public bool Ready => GetMember<bool>("ready");

    /// <summary>
    /// Whether the player is the local player.
    /// </summary>
    public bool Local => GetMember<bool>("local");

    /// <summary>
    /// The player's entity id.
    /// </summary>
    public double EntityId => GetMember<double>("entityId");

    /// <summary>
    /// The player's current render position.
    /// </summary>
    public Vector3 RenderPosition => GetMember<Vector3>("renderPosition");
    /// <summary>
    /// joint is untyped and the result is read as a Vector3.
    /// </summary>
    public Vector3 JointPosition(object joint) => CallMember<Vector3>("jointPosition", new object[] { joint });

    /// <summary>
    /// Same joint argument as JointPosition; the result is read as a Quaternion.
    /// </summary>
    public Quaternion JointRotation(object joint) => CallMember<Quaternion>("jointRotation", new object[] { joint });

    /// <summary>
    /// Handle of the horse the player is riding, or 0 when on foot.
    /// </summary>
    public double HorseId => GetMember<double>("horseId");

    /// <summary>
    /// The player's movement pace, 0-1.
    /// </summary>
    public double MovePace => GetMember<double>("movePace");

    /// <summary>
    /// The player's movement direction in radians.
    /// </summary>
    public double MoveDirection => GetMember<double>("moveDirection");

    /// <summary>
    /// The player's networked state bag.
    /// </summary>
    public new SharedState State => GetMember<SharedState>("state");

    /// <summary>
    /// Hides Entity.Id. Both read "id", so a player seen through an Entity reference reports the
    /// same value.
    /// </summary>
    public new double Id => GetMember<double>("id");
}
/// <summary>
/// <c>Players.PlayerStat</c> — per-player stat names as plain strings.
/// </summary>
public static class PlayerStat
{
    /// <summary>
    /// Not a constant: each read calls Sdk.Get. Don't cache the string across a Set, because the
    /// next read returns the new name.
    /// </summary>
    public static string Health
    {
        // Fetched again on every access.
        get => Sdk.Get<string>("players", "PlayerStat", "Health");
        // Overwrites the value stored under "players"/"PlayerStat", so later reads of Health
        // return this string.
        set => Sdk.Set("players", "PlayerStat", "Health", value);
    }

    /// <summary>
    /// Same rule as Health: each read fetches the value again.
    /// </summary>
    public static string Stamina
    {
        // Fetched again on every access.
        get => Sdk.Get<string>("players", "PlayerStat", "Stamina");
        // Overwrites the stored Stamina name for later reads.
        set => Sdk.Set("players", "PlayerStat", "Stamina", value);
    }

    /// <summary>
    /// Same rule as Health: each read fetches the value again.
    /// </summary>
    public static string Exhaust
    {
        // Fetched again on every access.
        get => Sdk.Get<string>("players", "PlayerStat", "Exhaust");
        // Overwrites the stored Exhaust name for later reads.
        set => Sdk.Set("players", "PlayerStat", "Exhaust", value);
    }

    /// <summary>
    /// Same rule as Health: each read fetches the value again.
    /// </summary>
    public static string Hunger
    {
        // Fetched again on every access.
        get => Sdk.Get<string>("players", "PlayerStat", "Hunger");
        // Overwrites the stored Hunger name for later reads.
        set => Sdk.Set("players", "PlayerStat", "Hunger", value);
    }
}
/// <summary>
/// <c>Players.Appearances</c> — the client's full character model
/// catalog, queryable for menus and trainers.
/// </summary>
public static class Appearances
{
    /// <summary>
    /// Every selectable model for a part, optionally by gender.
    /// </summary>
    public static JsValue Options(object part, object gender = null) =>
        Sdk.Call<JsValue>("players", "Appearances", "options", new object[] { part, Sdk.Optional(gender) });
    /// <summary>
    /// Beard choices compatible with a head, as option objects.
    /// </summary>
    public static JsValue Beards(object head = null, object gender = null) =>
        Sdk.Call<JsValue>("players", "Appearances", "beards", new object[] { Sdk.Optional(head), Sdk.Optional(gender) });

    /// <summary>
    /// part and name are required and gender optional. The order is part, name, gender, and all
    /// three are object, so mixing up part and name still compiles. The result is a raw JsValue.
    /// </summary>
    public static JsValue Find(object part, object name, object gender = null) =>
        Sdk.Call<JsValue>("players", "Appearances", "find", new object[] { part, name, Sdk.Optional(gender) });
    /// <summary>
    /// A full random appearance.
    /// </summary>
    public static JsValue Random(object gender = null, object random = null) =>
        Sdk.Call<JsValue>("players", "Appearances", "random", new object[] { Sdk.Optional(gender), Sdk.Optional(random) });
}
