/*
 * Checks the player-domain bindings: constructors, instance members, static entry methods and
 * static properties backed by entry members. Most tests plant a reply with Planted.On first, then
 * call the wrapper and inspect the recorded Args. They check argument order, left-out optional
 * slots that still go across empty, and conversion of host arrays and promises into C# arrays,
 * lists and tasks. Entry lets a test write a member directly and read it through the C# property,
 * or the other way round.
 */
using Rennolor.Core;
using Rennolor.Math;
using Rennolor.Players;

namespace Rennolor.Tests;

/// <summary>The bindings of Rennolor.Players against the stand-in host.</summary>
public static class PlayersTests
{
    /// <summary>
    /// Wraps the resolved entry as a JsValue for direct member reads and writes, unlike the raw
    /// object that Planted.On takes.
    /// </summary>
    private static JsValue Entry(string name) => new JsValue(Sdk.At("players", name));

    public static void EntityConstructsReadsAndWritesItsMembers()
    {
        var entity = new Entity();
        // Constructing an Entity in C# creates the host object, and its constructor name confirms
        // the host class.
        Check.Equal("Entity", entity.AsValue()["constructor"]["name"].AsString());
        var position = new Vector3(1, 2, 3);
        entity.Position = position;
        Check.True(entity.AsValue()["position"].Is(position.AsValue()), "Position reaches the host");
        entity.AsValue().Set("id", 7);
        entity.AsValue().Set("state", Sdk.Construct("core", "SharedState"));
        // Id is read from the host member as a double, so 7 comes back as 7.0.
        Check.Equal(7.0, entity.Id);
        // The raw object built with Sdk.Construct is wrapped by the getter as SharedState.
        Check.True(entity.State is SharedState, "State wraps a SharedState");
    }

    public static async Task PlayerStaticsAndMembersReachTheHost()
    {
        Player a = new(), b = new();
        // The two Player wrappers cross as their handles and come back as a Player[] whose
        // elements equal the originals.
        var inRadius = Planted.On(Sdk.At("players", "Player"), "inRadius", new[] { a, b });
        var centre = new Vector3(1, 2, 3);
        var near = Player.InRadius(centre, 5);
        Check.True(near.Length == 2 && near[1] == b, "a Player[] of the host's players");
        // The radius crosses as 5, and the options slot at index 2 is empty.
        Check.True(inRadius.Args[0].Is(centre.AsValue()) && inRadius.Args[1].AsNumber() == 5 && inRadius.Args[2].IsNull, "position, radius, no options");

        // takeItem replies with a finished task holding 3. The awaited result is a JsValue read
        // with AsInt.
        var take = Planted.On(a, "takeItem", Task.FromResult<object?>(3));
        Check.Equal(3, (await Check.Soon(a.TakeItem("apple"))).AsInt());
        Check.Equal("apple", take.Args[0].AsString());
        Check.True(take.Args[1].IsNull, "amount left out");
        // AnimationSpeed is nullable and unset at first, so it reads null until the host member is
        // written.
        Check.Equal(null, a.AnimationSpeed);
        a.AsValue().Set("animationSpeed", 1.5);
        Check.Equal(1.5, a.AnimationSpeed);
        a.Frozen = true;
        Check.True(a.AsValue()["frozen"].AsBool(), "Frozen reaches the host");
    }

    public static void PlayerStatReadsAndWritesTheEntry()
    {
        // PlayerStat's static properties use the entry's capitalised member names (Health,
        // Hunger), not camel-cased ones.
        PlayerStat.Health = "hp";
        Check.Equal("hp", Entry("PlayerStat")["Health"].AsString());
        Entry("PlayerStat").Set("Hunger", "food");
        Check.Equal("food", PlayerStat.Hunger);
    }

    public static void AppearancesFindSendsPartNameAndGender()
    {
        var find = Planted.On(Sdk.At("players", "Appearances"), "find", JsValue.FromJson("{\"model\":\"h1\"}"));
        Check.Equal("h1", Appearances.Find("head", "Old", "male")["model"].AsString());
        Check.Equal("head Old male", $"{find.Args[0].AsString()} {find.Args[1].AsString()} {find.Args[2].AsString()}");
        // The second call omits gender. The recorder holds this newer call's args, so slot 2 is
        // now empty.
        Appearances.Find("head", "Old");
        Check.True(find.Args[2].IsNull, "gender left out");
    }

    public static void DerivedPlayerStatIsNullUntilSet()
    {
        // Morale reads a missing entry member as C# null, and after the write it reads the new
        // string back.
        Check.Equal(null, DerivedPlayerStat.Morale);
        DerivedPlayerStat.Morale = "morale";
        Check.Equal("morale", Entry("DerivedPlayerStat")["Morale"].AsString());
        Check.Equal("morale", DerivedPlayerStat.Morale);
    }

    public static void ProgressionAnswersNumbersAndLists()
    {
        var xp = Planted.On(Sdk.At("players", "Progression"), "xpNeeded", 250);
        // The skill and level go first and second, and the planted 250 comes back as 250.0.
        Check.Equal(250.0, Progression.XpNeeded("riding", 3));
        Check.Equal("riding 3", $"{xp.Args[0].AsString()} {xp.Args[1].AsInt()}");
        var perks = Planted.On(Sdk.At("players", "Progression"), "perks", new[] { "a" });
        Check.Equal("a", Progression.Perks()[0].AsString());
        // Perks is called without a filter, yet slot 0 is still sent empty.
        Check.True(perks.Args[0].IsNull, "filter left out");
        Entry("Progression").Set("lockedPerks", new[] { "x", "y" });
        // LockedPerks converts a host string array written on the entry into C# strings.
        Check.Equal("x,y", string.Join(",", Progression.LockedPerks));
    }

    public static void BuffsRegisterClaimAndClasses()
    {
        var register = Planted.On(Sdk.At("players", "Buffs"), "register", "calm");
        Check.Equal("calm", Buffs.Register(new { Id = "calm" }).AsString());
        Check.Equal("calm", register.Args[0]["id"].AsString());
        // Register is called with the options object only, so the definition slot at index 1 is
        // empty.
        Check.True(register.Args[1].IsNull, "definition left out");
        var claim = Planted.On(Sdk.At("players", "Buffs"), "claim", new[] { "b" });
        Check.Equal("b", Buffs.Claim(new[] { "a", "b" }).Single());
        // The two claimed ids cross as one host array, not as spread arguments.
        Check.Equal(2, claim.Args[0].Length);
        Entry("Buffs").Set("classes", new[] { "fire" });
        Check.Equal("fire", Buffs.Classes.Single());
    }

    public static void NeedsSetsAndReadsEnabled()
    {
        var set = Planted.On(Sdk.At("players", "Needs"), "setEnabled");
        Needs.SetEnabled(true);
        // SetEnabled is void, so only its boolean argument is checked.
        Check.True(set.Args[0].AsBool(), "setEnabled(true)");
        Entry("Needs").Set("enabled", true);
        Check.True(Needs.Enabled, "enabled");
    }

    public static void VoiceSendsListenerBeforeTalker()
    {
        Player listener = new(), talker = new();
        var mute = Planted.On(Sdk.At("players", "Voice"), "setListenerMuted", "done");
        Check.Equal("done", Voice.SetListenerMuted(listener, talker, true).AsString());
        // Listener goes first and talker second, each checked against its own handle, with the
        // muted flag third.
        Check.True(mute.Args[0].Is(listener.AsValue()) && mute.Args[1].Is(talker.AsValue()) && mute.Args[2].AsBool(), "listener, talker, muted");
        Planted.On(Sdk.At("players", "Voice"), "isListenerMuted", true);
        Check.True(Voice.IsListenerMuted(listener, talker), "isListenerMuted");
        Planted.On(Sdk.At("players", "Voice"), "getPlayerTier", "whisper");
        Check.Equal("whisper", Voice.GetPlayerTier(talker));
        Planted.On(Sdk.At("players", "Voice"), "getRange", 12.5);
        Check.Equal(12.5, Voice.GetRange("normal"));
    }

    public static void InventoryHandsHandlersAndStopsThem()
    {
        var before = Planted.On(Sdk.At("players", "Inventory"), "beforeCommit", 4);
        // The handler crosses as a host function, and the reply 4 is the number later passed to
        // StopBeforeCommit.
        Check.Equal(4.0, Inventory.BeforeCommit(new Func<string, string>(row => row + "!")));
        Check.Equal("function", before.Args[0].Type);
        Check.Equal("row!", before.Args[0].Invoke("row").AsString());
        var stop = Planted.On(Sdk.At("players", "Inventory"), "stopBeforeCommit", true);
        Check.True(Inventory.StopBeforeCommit(4), "stopBeforeCommit");
        Check.Equal(4, stop.Args[0].AsInt());
        var price = Planted.On(Sdk.At("players", "Inventory"), "itemPrice", 9);
        Check.Equal(9, Inventory.ItemPrice("bread").AsInt());
        // ItemPrice leaves metadata out, so slot 1 is empty.
        Check.True(price.Args[1].IsNull, "metadata left out");
        Planted.On(Sdk.At("players", "Inventory"), "renameItem", new[] { "loaf" });
        // RenameItem's host array reply becomes a C# sequence holding "loaf".
        Check.Equal("loaf", Inventory.RenameItem("bread", "loaf").Single());
    }

    public static void ItemsRegisterAndWeightPercent()
    {
        var register = Planted.On(Sdk.At("players", "Items"), "register", "sword");
        Check.Equal("sword", Items.Register("sword"));
        // Only the id is given, and the definition slot is still sent empty.
        Check.True(register.Args[1].IsNull, "definition left out");
        Planted.On(Sdk.At("players", "Items"), "equippedWeightPercent", 40);
        Check.Equal(40.0, Items.EquippedWeightPercent());
    }

    public static void PickpocketingVictimNotice()
    {
        var notice = Planted.On(Sdk.At("players", "Pickpocketing"), "setVictimNotice");
        Pickpocketing.SetVictimNotice(true);
        // Only enabled is given. The text slot is sent empty.
        Check.True(notice.Args[0].AsBool() && notice.Args[1].IsNull, "enabled, text left out");
        Entry("Pickpocketing").Set("victimNoticeText", "Robbed!");
        Check.Equal("Robbed!", Pickpocketing.VictimNoticeText);
    }

    public static void TradeOpensAndCloses()
    {
        Player seller = new(), buyer = new();
        var open = Planted.On(Sdk.At("players", "Trade"), "open", 11);
        // The id 11 from Open is the one Close takes. Seller goes first, buyer second, and the
        // options slot stays empty.
        Check.Equal(11.0, Trade.Open(seller, buyer));
        Check.True(open.Args[0].Is(seller.AsValue()) && open.Args[1].Is(buyer.AsValue()) && open.Args[2].IsNull, "seller, buyer, no options");
        var close = Planted.On(Sdk.At("players", "Trade"), "close", true);
        Check.True(Trade.Close(11), "close");
        Check.Equal(11, close.Args[0].AsInt());
    }

    public static void InteractionsNamesSetAndGet()
    {
        Interactions.Names = new[] { "sit", "loot" };
        // The setter writes a host array, checked in its JSON form. The getter reads it back as
        // strings.
        Check.Equal("[\"sit\",\"loot\"]", Entry("Interactions")["names"].ToJson());
        Check.Equal("loot", Interactions.Names[1]);
        var set = Planted.On(Sdk.At("players", "Interactions"), "set");
        Interactions.Set("loot", false);
        // Set sends the name first and the allowed flag second, as a real boolean false.
        Check.True(set.Args[0].AsString() == "loot" && !set.Args[1].AsBool(), "name, allowed");
        Planted.On(Sdk.At("players", "Interactions"), "get", true);
        Check.True(Interactions.Get("sit"), "get");
    }

    public static void LocalPlayerIsTheLiveEntry()
    {
        // Current wraps the live players.LocalPlayer object itself, so a reply planted on it
        // reaches the object that a fresh LocalPlayer.Current call uses.
        var current = LocalPlayer.Current;
        Check.True(current.AsValue().Is(Entry("LocalPlayer")), "the players.LocalPlayer object");
        var teleport = Planted.On(current, "teleport", true);
        Check.True(LocalPlayer.Current.Teleport(new Vector3(0, 0, 1), "home"), "teleport");
        Check.Equal("home", teleport.Args[1].AsString());
    }
}
