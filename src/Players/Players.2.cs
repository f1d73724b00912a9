/*
 * Exposes script-side player features (derived stat names, progression, buffs, needs, voice,
 * inventory, items, pickpocketing, trade, interaction switches and the local player) as static C#
 * classes. Every member forwards to Sdk.Get, Sdk.Set, Sdk.Call or Sdk.Live, with the module
 * "players", the class name and the member name as strings, so the C# name and the script name
 * must stay in step by hand. The classes hold no state; each property read is a new script call.
 * Several features come as pairs: a C# property reads a flag, and a separate call changes it.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using Rennolor;

namespace Rennolor.Players;

/// <summary>
/// String-valued names for derived player stats, each read from and written to the script value of
/// the same name. The getter and setter both go through Sdk on every access, and nothing is cached.
/// </summary>
public static class DerivedPlayerStat
{
    /// <summary>
    /// The type is string?, so a read can yield null, and assigning here changes the script-side
    /// value for all code that reads it afterwards.
    /// </summary>
    public static string? Bleeding { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Bleeding"); set => Sdk.Set("players", "DerivedPlayerStat", "Bleeding", value); }
    public static string? Sleeping { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Sleeping"); set => Sdk.Set("players", "DerivedPlayerStat", "Sleeping", value); }
    public static string? Consciousness { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Consciousness"); set => Sdk.Set("players", "DerivedPlayerStat", "Consciousness", value); }
    public static string? Drunkenness { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Drunkenness"); set => Sdk.Set("players", "DerivedPlayerStat", "Drunkenness", value); }
    public static string? Poisoning { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Poisoning"); set => Sdk.Set("players", "DerivedPlayerStat", "Poisoning", value); }
    public static string? Charisma { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Charisma"); set => Sdk.Set("players", "DerivedPlayerStat", "Charisma", value); }
    public static string? Visibility { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Visibility"); set => Sdk.Set("players", "DerivedPlayerStat", "Visibility", value); }
    public static string? Conspicuousness { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Conspicuousness"); set => Sdk.Set("players", "DerivedPlayerStat", "Conspicuousness", value); }
    public static string? Noise { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Noise"); set => Sdk.Set("players", "DerivedPlayerStat", "Noise", value); }
    public static string? Dirtiness { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Dirtiness"); set => Sdk.Set("players", "DerivedPlayerStat", "Dirtiness", value); }
    public static string? Bloodiness { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Bloodiness"); set => Sdk.Set("players", "DerivedPlayerStat", "Bloodiness", value); }
    public static string? Smell { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Smell"); set => Sdk.Set("players", "DerivedPlayerStat", "Smell", value); }
    public static string? SmellIntensity { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "SmellIntensity"); set => Sdk.Set("players", "DerivedPlayerStat", "SmellIntensity", value); }
    public static string? Fragrance { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Fragrance"); set => Sdk.Set("players", "DerivedPlayerStat", "Fragrance", value); }
    public static string? CarriedWeight { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "CarriedWeight"); set => Sdk.Set("players", "DerivedPlayerStat", "CarriedWeight", value); }
    public static string? InventoryCapacity { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "InventoryCapacity"); set => Sdk.Set("players", "DerivedPlayerStat", "InventoryCapacity", value); }
    public static string? Encumbrance { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Encumbrance"); set => Sdk.Set("players", "DerivedPlayerStat", "Encumbrance", value); }
    public static string? Hangover { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Hangover"); set => Sdk.Set("players", "DerivedPlayerStat", "Hangover", value); }
    public static string? Alcoholism { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Alcoholism"); set => Sdk.Set("players", "DerivedPlayerStat", "Alcoholism", value); }
    public static string? ArmorRating { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "ArmorRating"); set => Sdk.Set("players", "DerivedPlayerStat", "ArmorRating", value); }
    public static string? OverallArmorDefense { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "OverallArmorDefense"); set => Sdk.Set("players", "DerivedPlayerStat", "OverallArmorDefense", value); }
    public static string? OverallWeaponAttack { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "OverallWeaponAttack"); set => Sdk.Set("players", "DerivedPlayerStat", "OverallWeaponAttack", value); }
    public static string? NormalizedRunSpeed { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "NormalizedRunSpeed"); set => Sdk.Set("players", "DerivedPlayerStat", "NormalizedRunSpeed", value); }
    public static string? RunSpeedBase { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "RunSpeedBase"); set => Sdk.Set("players", "DerivedPlayerStat", "RunSpeedBase", value); }
    /// <summary>
    /// Every property in this class follows the same pattern, so adding a stat means copying a line
    /// and keeping the three name strings identical to the property name.
    /// </summary>
    public static string? Morale { get => Sdk.Get<string?>("players", "DerivedPlayerStat", "Morale"); set => Sdk.Set("players", "DerivedPlayerStat", "Morale", value); }
}

/// <summary>
/// Progression settings and lookups. Queries return JsValue or double, while setters return
/// nothing, so a caller cannot tell from these wrappers whether a setting was applied.
/// </summary>
public static class Progression
{
    /// <summary>Kc.Players.Progression.tracks()</summary>
    public static JsValue Tracks()
    {
        return Sdk.Call<JsValue>("players", "Progression", "tracks");
    }

    /// <summary>Kc.Players.Progression.perkNamed(query)</summary>
    public static JsValue PerkNamed(object query)
    {
        return Sdk.Call<JsValue>("players", "Progression", "perkNamed", query);
    }

    /// <summary>Kc.Players.Progression.perks()</summary>
    public static JsValue Perks(object filter = null)
    {
        // The filter defaults to null and goes through Sdk.Optional, so Perks() with no argument
        // is a valid call whose meaning the script side decides.
        return Sdk.Call<JsValue>("players", "Progression", "perks", Sdk.Optional(filter));
    }

    /// <summary>Kc.Players.Progression.xpNeeded(trackName, level)</summary>
    public static double XpNeeded(object trackName, object level)
    {
        // Track name and level are forwarded as given, and the result is converted to double even
        // when the script side works with whole numbers.
        return Sdk.Call<double>("players", "Progression", "xpNeeded", trackName, level);
    }

    /// <summary>Kc.Players.Progression.setGameXp(enabled)</summary>
    public static void SetGameXp(object enabled)
    {
        // Void wrapper: any result from the script "setGameXp" is discarded. Read GameXp
        // afterwards to see the current state.
        Sdk.Call("players", "Progression", "setGameXp", enabled);
    }

    /// <summary>Kc.Players.Progression.setXpGain(track, rate)</summary>
    public static void SetXpGain(object track, object rate)
    {
        Sdk.Call("players", "Progression", "setXpGain", track, rate);
    }

    /// <summary>Kc.Players.Progression.setXpPercent(track, percent)</summary>
    public static void SetXpPercent(object track, object percent)
    {
        Sdk.Call("players", "Progression", "setXpPercent", track, percent);
    }

    /// <summary>Kc.Players.Progression.xpPercent(track)</summary>
    public static double XpPercent(object track)
    {
        return Sdk.Call<double>("players", "Progression", "xpPercent", track);
    }

    /// <summary>Kc.Players.Progression.setXpCap(track, xpPerMinute)</summary>
    public static void SetXpCap(object track, object xpPerMinute)
    {
        Sdk.Call("players", "Progression", "setXpCap", track, xpPerMinute);
    }

    /// <summary>Kc.Players.Progression.setMaxLevel(track, level)</summary>
    public static void SetMaxLevel(object track, object level)
    {
        Sdk.Call("players", "Progression", "setMaxLevel", track, level);
    }

    /// <summary>Kc.Players.Progression.lockPerks(perks)</summary>
    public static void LockPerks(object perks)
    {
        Sdk.Call("players", "Progression", "lockPerks", perks);
    }

    /// <summary>Kc.Players.Progression.unlockPerks(perks)</summary>
    public static void UnlockPerks(object perks)
    {
        Sdk.Call("players", "Progression", "unlockPerks", perks);
    }

    /// <summary>Kc.Players.Progression.setPerkText(perk, texts)</summary>
    public static bool SetPerkText(object perk, object texts)
    {
        // Unlike the other setters in this class, this one returns the script result as bool.
        return Sdk.Call<bool>("players", "Progression", "setPerkText", perk, texts);
    }

    /// <summary>
    /// Read-only in C#; the value changes only through SetGameXp.
    /// </summary>
    public static bool GameXp => Sdk.Get<bool>("players", "Progression", "gameXp");
    /// <summary>
    /// Each read returns a new array from the script call, so modifying it does not lock or unlock
    /// anything; use LockPerks and UnlockPerks instead.
    /// </summary>
    public static string[] LockedPerks => Sdk.Get<string[]>("players", "Progression", "lockedPerks");
}

/// <summary>
/// Buff lookup, registration and claiming. The three string[] lists are read afresh on each access.
/// </summary>
public static class Buffs
{
    /// <summary>
    /// As with the other array properties, the returned array is a converted snapshot, not a live
    /// view of the script list.
    /// </summary>
    public static string[] Classes => Sdk.Get<string[]>("players", "Buffs", "classes");
    public static string[] Tags => Sdk.Get<string[]>("players", "Buffs", "tags");
    public static string[] Modifiers => Sdk.Get<string[]>("players", "Buffs", "modifiers");

    /// <summary>Kc.Players.Buffs.find(query)</summary>
    public static JsValue Find(object query)
    {
        return Sdk.Call<JsValue>("players", "Buffs", "find", query);
    }

    /// <summary>Kc.Players.Buffs.register(id, definition)</summary>
    public static JsValue Register(object idOrDefinition, object definition = null)
    {
        // The second argument is optional and passed through Sdk.Optional, so Register can be
        // called with a single value; how that value is read depends on the script "register".
        return Sdk.Call<JsValue>("players", "Buffs", "register", idOrDefinition, Sdk.Optional(definition));
    }

    /// <summary>Kc.Players.Buffs.claim(classNames)</summary>
    public static string[] Claim(object classNames)
    {
        // The names are forwarded as one object, and the result comes back as a string array.
        return Sdk.Call<string[]>("players", "Buffs", "claim", classNames);
    }
}

/// <summary>
/// On-off switch for needs, with a read-only property and a separate setter.
/// </summary>
public static class Needs
{
    /// <summary>
    /// Reads the script flag on every access; the value changes through SetEnabled, not through
    /// this property.
    /// </summary>
    public static bool Enabled => Sdk.Get<bool>("players", "Needs", "enabled");

    /// <summary>Kc.Players.Needs.setEnabled(enabled)</summary>
    public static void SetEnabled(object enabled)
    {
        Sdk.Call("players", "Needs", "setEnabled", enabled);
    }
}

/// <summary>
/// Voice chat control. Each setter returns the untyped script result as JsValue, while each query
/// converts to bool, double or string.
/// </summary>
public static class Voice
{
    /// <summary>Kc.Players.Voice.setEnabled(enabled)</summary>
    public static JsValue SetEnabled(object enabled)
    {
        // The result is returned as JsValue rather than discarded, unlike the void setters in
        // Needs and Progression.
        return Sdk.Call<JsValue>("players", "Voice", "setEnabled", enabled);
    }

    /// <summary>Kc.Players.Voice.isEnabled()</summary>
    public static bool IsEnabled()
    {
        return Sdk.Call<bool>("players", "Voice", "isEnabled");
    }

    /// <summary>Kc.Players.Voice.setIndicator(shown)</summary>
    public static JsValue SetIndicator(object shown)
    {
        return Sdk.Call<JsValue>("players", "Voice", "setIndicator", shown);
    }

    /// <summary>Kc.Players.Voice.isIndicatorShown()</summary>
    public static bool IsIndicatorShown()
    {
        return Sdk.Call<bool>("players", "Voice", "isIndicatorShown");
    }

    /// <summary>Kc.Players.Voice.setRange(tier, meters)</summary>
    public static JsValue SetRange(object tier, object meters)
    {
        // Range is keyed by tier. GetRange(tier) reads back the same kind of value as a double,
        // for example a tier set with 20 reads back as 20.0 if the script stores it unchanged.
        return Sdk.Call<JsValue>("players", "Voice", "setRange", tier, meters);
    }

    /// <summary>Kc.Players.Voice.getRange(tier)</summary>
    public static double GetRange(object tier)
    {
        return Sdk.Call<double>("players", "Voice", "getRange", tier);
    }

    /// <summary>Kc.Players.Voice.setPlayerTier(player, tier)</summary>
    public static JsValue SetPlayerTier(object player, object tier)
    {
        // The player and tier are passed as objects in this order; GetPlayerTier returns the tier
        // as a string.
        return Sdk.Call<JsValue>("players", "Voice", "setPlayerTier", player, tier);
    }

    /// <summary>Kc.Players.Voice.getPlayerTier(player)</summary>
    public static string GetPlayerTier(object player)
    {
        // Converted to string, so a caller compares the tier by its text.
        return Sdk.Call<string>("players", "Voice", "getPlayerTier", player);
    }

    /// <summary>Kc.Players.Voice.setPlayerMuted(player, muted)</summary>
    public static JsValue SetPlayerMuted(object player, object muted)
    {
        return Sdk.Call<JsValue>("players", "Voice", "setPlayerMuted", player, muted);
    }

    /// <summary>Kc.Players.Voice.isPlayerMuted(player)</summary>
    public static bool IsPlayerMuted(object player)
    {
        return Sdk.Call<bool>("players", "Voice", "isPlayerMuted", player);
    }

    /// <summary>Kc.Players.Voice.setPlayerMuffled(player, amount)</summary>
    public static JsValue SetPlayerMuffled(object player, object amount)
    {
        // Amount is forwarded as given, and GetPlayerMuffled reads it back as a double.
        return Sdk.Call<JsValue>("players", "Voice", "setPlayerMuffled", player, amount);
    }

    /// <summary>Kc.Players.Voice.getPlayerMuffled(player)</summary>
    public static double GetPlayerMuffled(object player)
    {
        return Sdk.Call<double>("players", "Voice", "getPlayerMuffled", player);
    }

    /// <summary>Kc.Players.Voice.setPlayerDeaf(player, deaf)</summary>
    public static JsValue SetPlayerDeaf(object player, object deaf)
    {
        return Sdk.Call<JsValue>("players", "Voice", "setPlayerDeaf", player, deaf);
    }

    /// <summary>Kc.Players.Voice.isPlayerDeaf(player)</summary>
    public static bool IsPlayerDeaf(object player)
    {
        return Sdk.Call<bool>("players", "Voice", "isPlayerDeaf", player);
    }

    /// <summary>Kc.Players.Voice.setListenerMuted(listener, talker, muted)</summary>
    public static JsValue SetListenerMuted(object listener, object talker, object muted)
    {
        // Takes a listener and a talker, so muting is set per pair. The same order of the two
        // players is needed in IsListenerMuted.
        return Sdk.Call<JsValue>("players", "Voice", "setListenerMuted", listener, talker, muted);
    }

    /// <summary>Kc.Players.Voice.isListenerMuted(listener, talker)</summary>
    public static bool IsListenerMuted(object listener, object talker)
    {
        return Sdk.Call<bool>("players", "Voice", "isListenerMuted", listener, talker);
    }

    /// <summary>Kc.Players.Voice.isTalking(player)</summary>
    public static bool IsTalking(object player)
    {
        return Sdk.Call<bool>("players", "Voice", "isTalking", player);
    }
}

/// <summary>
/// Inventory access and hooks. BeforeCommit with StopBeforeCommit, and WhenUsed with StopWhenUsed,
/// form pairs: each registering call takes a Delegate and returns a double, and each stop call
/// takes an id and returns bool.
/// </summary>
public static class Inventory
{
    /// <summary>Kc.Players.Inventory.classes()</summary>
    public static JsValue Classes()
    {
        return Sdk.Call<JsValue>("players", "Inventory", "classes");
    }

    /// <summary>Kc.Players.Inventory.setWearRates(table)</summary>
    public static JsValue SetWearRates(object table = null)
    {
        // The table defaults to null and goes through Sdk.Optional, so SetWearRates() with no
        // argument is a valid call.
        return Sdk.Call<JsValue>("players", "Inventory", "setWearRates", Sdk.Optional(table));
    }

    /// <summary>Kc.Players.Inventory.getWearRates()</summary>
    public static JsValue GetWearRates()
    {
        return Sdk.Call<JsValue>("players", "Inventory", "getWearRates");
    }

    /// <summary>Kc.Players.Inventory.itemPrice(item, metadata)</summary>
    public static JsValue ItemPrice(object item, object metadata = null)
    {
        // The metadata is optional, and the price comes back as an untyped JsValue rather than a
        // number.
        return Sdk.Call<JsValue>("players", "Inventory", "itemPrice", item, Sdk.Optional(metadata));
    }

    /// <summary>Kc.Players.Inventory.renameItem(item, name)</summary>
    public static string[] RenameItem(object item, object name)
    {
        // Returns a string array instead of a single name, converted from the script result.
        return Sdk.Call<string[]>("players", "Inventory", "renameItem", item, name);
    }

    /// <summary>Kc.Players.Inventory.overrideStats(item, stats)</summary>
    public static bool OverrideStats(object item, object stats)
    {
        return Sdk.Call<bool>("players", "Inventory", "overrideStats", item, stats);
    }

    /// <summary>Kc.Players.Inventory.itemStats(item)</summary>
    public static JsValue ItemStats(object item)
    {
        return Sdk.Call<JsValue>("players", "Inventory", "itemStats", item);
    }

    /// <summary>Kc.Players.Inventory.get(owner)</summary>
    public static JsValue Get(object owner)
    {
        // The owner-based calls Get, Add, Remove, EditCustom, EditRow and Set all pass the owner
        // first and the request object second, untouched.
        return Sdk.Call<JsValue>("players", "Inventory", "get", owner);
    }

    /// <summary>Kc.Players.Inventory.add(owner, request)</summary>
    public static JsValue Add(object owner, object request)
    {
        return Sdk.Call<JsValue>("players", "Inventory", "add", owner, request);
    }

    /// <summary>Kc.Players.Inventory.remove(owner, request)</summary>
    public static JsValue Remove(object owner, object request)
    {
        return Sdk.Call<JsValue>("players", "Inventory", "remove", owner, request);
    }

    /// <summary>Kc.Players.Inventory.editCustom(owner, request)</summary>
    public static JsValue EditCustom(object owner, object request)
    {
        return Sdk.Call<JsValue>("players", "Inventory", "editCustom", owner, request);
    }

    /// <summary>Kc.Players.Inventory.editRow(owner, request)</summary>
    public static JsValue EditRow(object owner, object request)
    {
        return Sdk.Call<JsValue>("players", "Inventory", "editRow", owner, request);
    }

    /// <summary>Kc.Players.Inventory.set(owner, request)</summary>
    public static JsValue Set(object owner, object request)
    {
        return Sdk.Call<JsValue>("players", "Inventory", "set", owner, request);
    }

    /// <summary>Kc.Players.Inventory.transfer(source, target, request)</summary>
    public static JsValue Transfer(object source, object target, object request)
    {
        // Source comes before target. Swapping them compiles, because both are typed object, but
        // moves items the other way.
        return Sdk.Call<JsValue>("players", "Inventory", "transfer", source, target, request);
    }

    /// <summary>Kc.Players.Inventory.beforeCommit(handler)</summary>
    public static double BeforeCommit(Delegate handler)
    {
        // The handler is passed to Sdk.Call as a plain Delegate, so its parameter list is not
        // checked in C#.
        return Sdk.Call<double>("players", "Inventory", "beforeCommit", handler);
    }

    /// <summary>Kc.Players.Inventory.stopBeforeCommit(id)</summary>
    public static bool StopBeforeCommit(object id)
    {
        return Sdk.Call<bool>("players", "Inventory", "stopBeforeCommit", id);
    }

    /// <summary>
    /// Read-only flag; change it with SetStolenMarks.
    /// </summary>
    public static bool StolenMarks => Sdk.Get<bool>("players", "Inventory", "stolenMarks");

    /// <summary>Kc.Players.Inventory.setStolenMarks(enabled)</summary>
    public static void SetStolenMarks(object enabled)
    {
        Sdk.Call("players", "Inventory", "setStolenMarks", enabled);
    }

    /// <summary>Kc.Players.Inventory.whenUsed(item, handler)</summary>
    public static double WhenUsed(object item, Delegate handler)
    {
        // The item comes first and the handler second. Like BeforeCommit, the registration result
        // is a double.
        return Sdk.Call<double>("players", "Inventory", "whenUsed", item, handler);
    }

    /// <summary>Kc.Players.Inventory.stopWhenUsed(id)</summary>
    public static bool StopWhenUsed(object id)
    {
        return Sdk.Call<bool>("players", "Inventory", "stopWhenUsed", id);
    }
}

/// <summary>
/// Item definitions and overrides. Register returns the result as a string, and Override and
/// ClearOverride act per item, with Overrides listing them all.
/// </summary>
public static class Items
{
    /// <summary>Kc.Players.Items.register(id, definition)</summary>
    public static string Register(object id, object definition = null)
    {
        // The definition is optional through Sdk.Optional, so Register(id) alone is a valid call.
        return Sdk.Call<string>("players", "Items", "register", id, Sdk.Optional(definition));
    }

    /// <summary>Kc.Players.Items.model(item)</summary>
    public static string Model(object item)
    {
        return Sdk.Call<string>("players", "Items", "model", item);
    }

    /// <summary>Kc.Players.Items.info(item)</summary>
    public static JsValue Info(object item)
    {
        return Sdk.Call<JsValue>("players", "Items", "info", item);
    }

    /// <summary>Kc.Players.Items.override(item, fields)</summary>
    public static JsValue Override(object item, object fields)
    {
        // The fields are forwarded as one object; ClearOverride takes only the item and reports
        // the script result as bool.
        return Sdk.Call<JsValue>("players", "Items", "override", item, fields);
    }

    /// <summary>Kc.Players.Items.clearOverride(item)</summary>
    public static bool ClearOverride(object item)
    {
        return Sdk.Call<bool>("players", "Items", "clearOverride", item);
    }

    /// <summary>Kc.Players.Items.effective(item)</summary>
    public static JsValue Effective(object item)
    {
        return Sdk.Call<JsValue>("players", "Items", "effective", item);
    }

    /// <summary>Kc.Players.Items.overrides()</summary>
    public static JsValue Overrides()
    {
        return Sdk.Call<JsValue>("players", "Items", "overrides");
    }

    /// <summary>Kc.Players.Items.setEquippedWeightPercent(percent)</summary>
    public static JsValue SetEquippedWeightPercent(object percent)
    {
        // The setter returns JsValue, and EquippedWeightPercent reads the setting back as a
        // double.
        return Sdk.Call<JsValue>("players", "Items", "setEquippedWeightPercent", percent);
    }

    /// <summary>Kc.Players.Items.equippedWeightPercent()</summary>
    public static double EquippedWeightPercent()
    {
        return Sdk.Call<double>("players", "Items", "equippedWeightPercent");
    }
}

/// <summary>
/// Pickpocketing switches with read-only properties and separate setters.
/// </summary>
public static class Pickpocketing
{
    public static bool Enabled => Sdk.Get<bool>("players", "Pickpocketing", "enabled");

    /// <summary>Kc.Players.Pickpocketing.setEnabled(enabled)</summary>
    public static void SetEnabled(object enabled)
    {
        Sdk.Call("players", "Pickpocketing", "setEnabled", enabled);
    }

    /// <summary>
    /// Both notice properties are read-only here; SetVictimNotice changes them.
    /// </summary>
    public static bool VictimNotice => Sdk.Get<bool>("players", "Pickpocketing", "victimNotice");
    public static string VictimNoticeText => Sdk.Get<string>("players", "Pickpocketing", "victimNoticeText");

    /// <summary>Kc.Players.Pickpocketing.setVictimNotice(enabled, text)</summary>
    public static void SetVictimNotice(object enabled, object text = null)
    {
        // Text is optional and goes through Sdk.Optional, so SetVictimNotice(false) can be called
        // without text.
        Sdk.Call("players", "Pickpocketing", "setVictimNotice", enabled, Sdk.Optional(text));
    }
}

/// <summary>
/// Trade sessions are identified by a double from Open. Close takes a session id and returns bool,
/// and ActiveSession returns a double for a player.
/// </summary>
public static class Trade
{
    /// <summary>Kc.Players.Trade.open(seller, buyer, options)</summary>
    public static double Open(object seller, object buyer, object options = null)
    {
        // Seller comes before buyer, and the options default to null through Sdk.Optional.
        return Sdk.Call<double>("players", "Trade", "open", seller, buyer, Sdk.Optional(options));
    }

    /// <summary>Kc.Players.Trade.close(sessionId)</summary>
    public static bool Close(object sessionId)
    {
        return Sdk.Call<bool>("players", "Trade", "close", sessionId);
    }

    /// <summary>Kc.Players.Trade.activeSession(player)</summary>
    public static double ActiveSession(object player)
    {
        // Returns a double. The wrapper gives no separate "none" value, so any such result is
        // encoded by the script side.
        return Sdk.Call<double>("players", "Trade", "activeSession", player);
    }
}

/// <summary>
/// Named interaction switches, reachable as a whole list through Names or one at a time through Set
/// and Get.
/// </summary>
public static class Interactions
{
    /// <summary>
    /// Unlike most array properties in this file, this one has a setter, so assigning a new array
    /// replaces the script-side list in one Sdk.Set call.
    /// </summary>
    public static string[] Names
    {
        get => Sdk.Get<string[]>("players", "Interactions", "names");
        set => Sdk.Set("players", "Interactions", "names", value);
    }

    /// <summary>Kc.Players.Interactions.set(name, allowed)</summary>
    public static void Set(object name, object allowed)
    {
        // Changes a single named entry. Get(name) reads it back as bool.
        Sdk.Call("players", "Interactions", "set", name, allowed);
    }

    /// <summary>Kc.Players.Interactions.get(name)</summary>
    public static bool Get(object name)
    {
        return Sdk.Call<bool>("players", "Interactions", "get", name);
    }
}

/// <summary>
/// Access point for the local player.
/// </summary>
public static class LocalPlayer
{
    /// <summary>
    /// Each read calls Sdk.Live again and wraps the result as Player; whether repeated reads give
    /// the same instance depends on Sdk.Live.
    /// </summary>
    public static Player Current => Sdk.Live<Player>("players", "LocalPlayer");
}
