/*
 * Wraps the characters script module in C# types. Each static member forwards to Sdk.Call with the
 * module name "characters", a class name and a method name. Each instance member reads, writes or
 * invokes a member of the wrapped script object through GetMember, SetMember or CallMember. No
 * state is stored on the C# side, so every property read goes back to the script object and
 * reflects its value at that moment. Dog, Quest and LocalNpc wrap script objects returned by
 * static factories and finders, while Dialogue and Vendor hand out plain numbers that must be
 * passed back into their other calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.JavaScript;

// C# bindings for the Characters mod: dogs, the animation library, quests, dialogue,
// vendors, local NPCs and follow. Every member is a thin pass-through to the mod's script API.

namespace Rennolor.Characters;

public class Dog : Rennolor.Players.Entity
{
    /// <summary>
    /// Wraps an existing script handle. A call with one JSObject argument binds here rather than to
    /// the params overload, because C# prefers the form that needs no array expansion.
    /// </summary>
    public Dog(JSObject handle) : base(handle)
    {
    }

    /// <summary>
    /// Builds a new script-side Dog from args through Sdk.Construct and wraps the result. Spawn
    /// differs: it calls the class's spawn function with five fixed positional arguments.
    /// </summary>
    public Dog(params object[] args) : base(Sdk.Construct("characters", "Dog", args))
    {
    }

    public static Dog Spawn(object owner, object position, object rotation, object soul, object name) =>
        Sdk.Call<Dog>("characters", "Dog", "spawn", new object[] { owner, position, rotation, soul, name });

    public static Dog[] All() => Sdk.Call<Dog[]>("characters", "Dog", "all", Array.Empty<object>());

    public static Dog GetById(object id) => Sdk.Call<Dog>("characters", "Dog", "getById", new object[] { id });

    public string Soul => GetMember<string>("soul");

    public string Name
    {
        get => GetMember<string>("name");
        set => SetMember("name", value);
    }

    /// <summary>
    /// OwnerId gives the owner as a number, while Owner gives it as a wrapped Player. Both are read
    /// on demand, so after GiveTo a fresh read shows whatever owner the script object reports.
    /// </summary>
    public double OwnerId => GetMember<double>("ownerId");

    public Rennolor.Players.Player Owner => GetMember<Rennolor.Players.Player>("owner");

    public bool RemovedWithOwner
    {
        get => GetMember<bool>("removedWithOwner");
        set => SetMember("removedWithOwner", value);
    }

    /// <summary>
    /// Mode is a raw number passed straight through, and the C# side checks no range on it.
    /// </summary>
    public double Mode
    {
        get => GetMember<double>("mode");
        set => SetMember("mode", value);
    }

    public string Objective => GetMember<string>("objective");

    public double Morale => GetMember<double>("morale");

    public double Dimension => GetMember<double>("dimension");

    public Rennolor.Math.Vector3 Position
    {
        get => GetMember<Rennolor.Math.Vector3>("position");
        set => SetMember("position", value);
    }

    public Rennolor.Math.Quaternion Rotation
    {
        get => GetMember<Rennolor.Math.Quaternion>("rotation");
        set => SetMember("rotation", value);
    }

    public Rennolor.Core.SharedState State => GetMember<Rennolor.Core.SharedState>("state");

    public void GiveTo(object player) => CallMember("giveTo", new object[] { player });

    public void Destroy() => CallMember("destroy", Array.Empty<object>());

    public double Id => GetMember<double>("id");
}

public static class Animations
{
    /// <summary>
    /// Optional arguments go through Sdk.Optional, so the array always has two slots and options
    /// stays second even when search is omitted.
    /// </summary>
    public static JsValue List(object? search = null, object? options = null) =>
        Sdk.Call<JsValue>("characters", "Animations", "list", new object[] { Sdk.Optional(search), Sdk.Optional(options) });

    public static JsValue Props() =>
        Sdk.Call<JsValue>("characters", "Animations", "props", Array.Empty<object>());

    /// <summary>
    /// The nullable result type means callers must handle null before using the value as a length.
    /// </summary>
    public static double? ClipLength(object name) =>
        Sdk.Call<double?>("characters", "Animations", "clipLength", new object[] { name });

    public static void Define(object name, object animation) =>
        Sdk.Call("characters", "Animations", "define", new object[] { name, animation });

    public static bool Undefine(object name) =>
        Sdk.Call<bool>("characters", "Animations", "undefine", new object[] { name });

    public static string[] Defined() =>
        Sdk.Call<string[]>("characters", "Animations", "defined", Array.Empty<object>());
}

public class Quest : Rennolor.Players.Entity
{
    public Quest(JSObject handle) : base(handle)
    {
    }

    public Quest(params object[] args) : base(Sdk.Construct("characters", "Quest", args))
    {
    }

    /// <summary>
    /// Every optional argument keeps its slot. Give(k, t, dimension: 2) sends [k, t,
    /// Sdk.Optional(null), Sdk.Optional(2)], so dimension is always fourth.
    /// </summary>
    public static Quest Give(object key, object title, object? options = null, object? dimension = null) =>
        Sdk.Call<Quest>("characters", "Quest", "give", new object[] { key, title, Sdk.Optional(options), Sdk.Optional(dimension) });

    public static Quest[] All(object? dimension = null) =>
        Sdk.Call<Quest[]>("characters", "Quest", "all", new object[] { Sdk.Optional(dimension) });

    /// <summary>
    /// player is sent third and stays an untyped object here, unlike the numeric Player property
    /// below.
    /// </summary>
    public static Quest Find(object key, object? dimension = null, object? player = null) =>
        Sdk.Call<Quest>("characters", "Quest", "find", new object[] { key, Sdk.Optional(dimension), Sdk.Optional(player) });

    public static Quest GetById(object id) =>
        Sdk.Call<Quest>("characters", "Quest", "getById", new object[] { id });

    public static double RemoveAll(object? dimension = null) =>
        Sdk.Call<double>("characters", "Quest", "removeAll", new object[] { Sdk.Optional(dimension) });

    /// <summary>
    /// Exists is read from the script object on every access, so it can be checked on a Quest that
    /// was obtained earlier.
    /// </summary>
    public bool Exists => GetMember<bool>("exists");

    public string Key => GetMember<string>("key");

    public string Title
    {
        get => GetMember<string>("title");
        set => SetMember("title", value);
    }

    public string Description
    {
        get => GetMember<string>("description");
        set => SetMember("description", value);
    }

    public string Type => GetMember<string>("type");

    public string Progress
    {
        get => GetMember<string>("progress");
        set => SetMember("progress", value);
    }

    /// <summary>
    /// Player is a number, not a wrapped Player object as Dog.Owner is.
    /// </summary>
    public double Player => GetMember<double>("player");

    public double ObjectiveCount => GetMember<double>("objectiveCount");

    public double Dimension => GetMember<double>("dimension");

    public void Remove() => CallMember("remove", Array.Empty<object>());

    /// <summary>
    /// Progress can also be set through the property setter; only this method forwards announce.
    /// </summary>
    public void SetProgress(object progress, object? announce = null) =>
        CallMember("setProgress", new object[] { progress, Sdk.Optional(announce) });

    public void SetObjective(object index, object objective, object? announce = null) =>
        CallMember("setObjective", new object[] { index, objective, Sdk.Optional(announce) });

    public void SetObjectives(object objectives, object? announce = null) =>
        CallMember("setObjectives", new object[] { objectives, Sdk.Optional(announce) });

    public JsValue Objectives() => CallMember<JsValue>("objectives", Array.Empty<object>());

    public bool Track(object? player = null) => CallMember<bool>("track", new object[] { Sdk.Optional(player) });

    public bool Untrack(object? player = null) => CallMember<bool>("untrack", new object[] { Sdk.Optional(player) });

    public double Id => GetMember<double>("id");
}

public static class Dialogue
{
    /// <summary>
    /// Open returns a numeric session. That number, not the player, is what Update and Close take,
    /// and ActiveSession maps a player back to it.
    /// </summary>
    public static double Open(object player, object page, object? options = null) =>
        Sdk.Call<double>("characters", "Dialogue", "open", new object[] { player, page, Sdk.Optional(options) });

    public static bool Update(object session, object page) =>
        Sdk.Call<bool>("characters", "Dialogue", "update", new object[] { session, page });

    public static bool Close(object session) =>
        Sdk.Call<bool>("characters", "Dialogue", "close", new object[] { session });

    public static double ActiveSession(object player) =>
        Sdk.Call<double>("characters", "Dialogue", "activeSession", new object[] { player });
}

public static class Vendor
{
    /// <summary>
    /// Create returns a number that Destroy, SetShelf, SetOffers, FillPurse, PurseOf and Open take
    /// as their first argument. Close, ActiveSession and ShopOf take a session instead.
    /// </summary>
    public static double Create(object? options = null) =>
        Sdk.Call<double>("characters", "Vendor", "create", new object[] { Sdk.Optional(options) });

    public static bool Destroy(object vendor) =>
        Sdk.Call<bool>("characters", "Vendor", "destroy", new object[] { vendor });

    public static bool SetShelf(object vendor, object rows) =>
        Sdk.Call<bool>("characters", "Vendor", "setShelf", new object[] { vendor, rows });

    public static bool SetOffers(object vendor, object rows) =>
        Sdk.Call<bool>("characters", "Vendor", "setOffers", new object[] { vendor, rows });

    public static bool FillPurse(object vendor, object purse) =>
        Sdk.Call<bool>("characters", "Vendor", "fillPurse", new object[] { vendor, purse });

    public static double? PurseOf(object vendor) =>
        Sdk.Call<double?>("characters", "Vendor", "purseOf", new object[] { vendor });

    /// <summary>
    /// Joins a vendor, a player and an npc and returns a session number. ShopOf takes that session
    /// and returns a number, and Close ends the session.
    /// </summary>
    public static double Open(object vendor, object player, object npc) =>
        Sdk.Call<double>("characters", "Vendor", "open", new object[] { vendor, player, npc });

    public static bool Close(object session) =>
        Sdk.Call<bool>("characters", "Vendor", "close", new object[] { session });

    public static double ActiveSession(object player) =>
        Sdk.Call<double>("characters", "Vendor", "activeSession", new object[] { player });

    public static double ShopOf(object session) =>
        Sdk.Call<double>("characters", "Vendor", "shopOf", new object[] { session });
}

/// <summary>
/// Unlike Dog and Quest, LocalNpc derives from JsObject rather than Entity, and all its properties
/// are read-only. Changes go through the Set methods, which return a bool from the script side.
/// </summary>
public class LocalNpc : JsObject
{
    public LocalNpc(JSObject handle) : base(handle)
    {
    }

    public LocalNpc(params object[] args) : base(Sdk.Construct("characters", "LocalNpc", args))
    {
    }

    public static LocalNpc Create(object? options = null) =>
        Sdk.Call<LocalNpc>("characters", "LocalNpc", "create", new object[] { Sdk.Optional(options) });

    public static LocalNpc[] All() =>
        Sdk.Call<LocalNpc[]>("characters", "LocalNpc", "all", Array.Empty<object>());

    public double Id => GetMember<double>("id");

    public string Name => GetMember<string>("name");

    public Rennolor.Math.Vector3 Position => GetMember<Rennolor.Math.Vector3>("position");

    public Rennolor.Math.Quaternion Rotation => GetMember<Rennolor.Math.Quaternion>("rotation");

    public JsValue Appearance => GetMember<JsValue>("appearance");

    public bool Exists => GetMember<bool>("exists");

    public bool SetPosition(object position, object? rotation = null) =>
        CallMember<bool>("setPosition", new object[] { position, Sdk.Optional(rotation) });

    public bool SetAppearance(object request) =>
        CallMember<bool>("setAppearance", new object[] { request });

    public bool PlayAnimation(object fragment, object? options = null) =>
        CallMember<bool>("playAnimation", new object[] { fragment, Sdk.Optional(options) });

    public bool StopAnimation() => CallMember<bool>("stopAnimation", Array.Empty<object>());

    public bool Say(object text, object? options = null) =>
        CallMember<bool>("say", new object[] { text, Sdk.Optional(options) });

    public void Remove() => CallMember("remove", Array.Empty<object>());
}

/// <summary>
/// None of these calls takes a player argument, so the follow state lives in the script module.
/// Targets, GetTarget and Stop return raw JsValue results.
/// </summary>
public static class Follow
{
    public static JsValue Targets() =>
        Sdk.Call<JsValue>("characters", "Follow", "targets", Array.Empty<object>());

    public static bool CanStart(object target) =>
        Sdk.Call<bool>("characters", "Follow", "canStart", new object[] { target });

    public static bool Start(object target, object? options = null) =>
        Sdk.Call<bool>("characters", "Follow", "start", new object[] { target, Sdk.Optional(options) });

    public static JsValue GetTarget() =>
        Sdk.Call<JsValue>("characters", "Follow", "getTarget", Array.Empty<object>());

    public static bool IsPending() =>
        Sdk.Call<bool>("characters", "Follow", "isPending", Array.Empty<object>());

    public static JsValue Stop() =>
        Sdk.Call<JsValue>("characters", "Follow", "stop", Array.Empty<object>());
}
