/*
 * Exercises the character bindings by planting a reply on a host entry or object, calling the C#
 * wrapper, then reading what the planted member recorded. Planted.On must run before the wrapper
 * call, and its recorder's Args holds the latest call's arguments as JsValues. The checks pin
 * three rules. Positional slots stay fixed even when an optional argument is left out, and the
 * empty slot reads as IsNull. Replies come back as the member's C# type. Setters write the
 * lower-camel host member.
 */
using Rennolor.Characters;
using Rennolor.Math;
using Rennolor.Players;

namespace Rennolor.Tests;

/// <summary>The Characters bindings: what the host receives and what comes back.</summary>
public static class CharactersTests
{
    /// <summary>
    /// Entries resolve once and are kept, so planting on this object reaches the same object the
    /// wrappers call.
    /// </summary>
    private static object Entry(string name) => Sdk.At("characters", name);

    public static void DogSpawnsInOrderAndReadsItsOwner()
    {
        var dog = new Dog();
        var owner = new Player();
        // The reply is the dog wrapper itself. It crosses as its handle and comes back as a new
        // Dog, and == holds because wrappers compare by host identity.
        var spawn = Planted.On(Entry("Dog"), "spawn", dog);
        Check.True(Dog.Spawn(owner, new Vector3(1, 2, 3), new Quaternion(), "mutt", "Rex") == dog, "Spawn gives the dog");
        // The position is checked by its JavaScript constructor name, which shows it crossed as a
        // host Vector3 object and not as plain data.
        Check.True(spawn.Args[0].Is(owner.AsValue()) && spawn.Args[1]["constructor"]["name"].AsString() == "Vector3", "owner, position");
        // Slots 3 and 4 keep the declared order, so "mutt" then "Rex" joins to "mutt Rex".
        Check.Equal("mutt Rex", spawn.Args[3].AsString() + " " + spawn.Args[4].AsString());
        // The raw host member is written here, so reading Owner shows the getter wraps the handle
        // back into a Player equal to the original.
        dog.AsValue().Set("owner", owner);
        Check.True(dog.Owner == owner, "Owner wraps the player");
        dog.Mode = 2;
        Check.Equal(2, dog.AsValue()["mode"].AsInt());
    }

    public static void AnimationsListsMeasuresAndDefines()
    {
        var list = Planted.On(Entry("Animations"), "list", new[] { "wave" });
        // Only options is given, by name, yet the search slot before it is still sent, which keeps
        // options at index 1 with Loop camel-cased to loop.
        Check.Equal("wave", Animations.List(options: new { Loop = true })[0].AsString());
        Check.True(list.Args[0].IsNull && list.Args[1]["loop"], "search left out, options second");
        // A nullable number reply must come back as C# null, not 0, and 1.5 as 1.5.
        Planted.On(Entry("Animations"), "clipLength", null);
        Check.Equal(null, Animations.ClipLength("wave"));
        Planted.On(Entry("Animations"), "clipLength", 1.5);
        Check.Equal(1.5, Animations.ClipLength("wave"));
        Planted.On(Entry("Animations"), "defined", new[] { "a", "b" });
        Check.Equal("a,b", string.Join(",", Animations.Defined()));
    }

    public static void QuestGivesInFixedSlotsAndTracks()
    {
        var quest = new Quest();
        var give = Planted.On(Entry("Quest"), "give", quest);
        // Options is left out while dimension is named, so slot 2 goes across empty and dimension
        // lands at index 3.
        Check.True(Quest.Give("k", "Find it", dimension: 2) == quest, "Give gives the quest");
        Check.True(give.Args[2].IsNull && give.Args[3].AsInt() == 2, "options left out, dimension fourth");
        // Track is an instance member, so the reply is planted on the quest object, not on the
        // entry.
        var track = Planted.On(quest, "track", true);
        Check.True(quest.Track(), "Track answers");
        Check.True(track.Args[0].IsNull, "player left out");
        quest.Title = "Found";
        Check.Equal("Found", quest.AsValue()["title"].AsString());
    }

    public static void DialogueOpensAndCloses()
    {
        var player = new Player();
        var open = Planted.On(Entry("Dialogue"), "open", 7);
        // The planted 7 comes back as the double 7.0. The delegate inside the anonymous options
        // becomes a host function under the key onChoose.
        Check.Equal(7.0, Dialogue.Open(player, new { Text = "Hi", OnChoose = new Func<double, string>(i => "chose " + i) }));
        Check.True(open.Args[0].Is(player.AsValue()) && open.Args[2].IsNull, "player first, options left out");
        Check.Equal("function", open.Args[1]["onChoose"].Type);
        // Calling the handed function from the host side with 2 runs the C# lambda and returns
        // "chose 2", so the delegate works in both directions.
        Check.Equal("chose 2", open.Args[1]["onChoose"].Invoke(2).AsString());
        var close = Planted.On(Entry("Dialogue"), "close", true);
        Check.True(Dialogue.Close(7), "Close answers");
        Check.Equal(7, close.Args[0].AsInt());
    }

    public static void VendorOpensInDeclaredOrderAndReadsANullablePurse()
    {
        var player = new Player();
        var npc = new Npc();
        var open = Planted.On(Entry("Vendor"), "open", 3);
        // Vendor id, player and npc must cross in the declared order, and the player and npc go as
        // their own handles.
        Check.Equal(3.0, Vendor.Open(5, player, npc));
        Check.True(open.Args[0].AsInt() == 5 && open.Args[1].Is(player.AsValue()) && open.Args[2].Is(npc.AsValue()), "vendor, player, npc");
        // PurseOf is nullable, so a planted null stays null and does not become a default number.
        Planted.On(Entry("Vendor"), "purseOf", null);
        Check.Equal(null, Vendor.PurseOf(5));
        var shelf = Planted.On(Entry("Vendor"), "setShelf", true);
        // An array of anonymous objects becomes a host array of objects with camel-cased keys,
        // read back as Args[1][0]["item"].
        Check.True(Vendor.SetShelf(5, new[] { new { Item = "bread", Price = 2 } }), "SetShelf answers");
        Check.Equal("bread", shelf.Args[1][0]["item"].AsString());
    }

    public static void LocalNpcCreatesListsAndSays()
    {
        var local = new LocalNpc();
        Planted.On(Entry("LocalNpc"), "create", local);
        Check.True(LocalNpc.Create() == local, "Create gives the npc");
        Planted.On(Entry("LocalNpc"), "all", new[] { local });
        // A host array reply converts to LocalNpc[], and element 0 equals the planted wrapper by
        // identity.
        Check.True(LocalNpc.All()[0] == local, "All gives LocalNpc[]");
        var say = Planted.On(local, "say", true);
        Check.True(local.Say("hello"), "Say answers");
        Check.True(say.Args[0].AsString() == "hello" && say.Args[1].IsNull, "text, options left out");
        // Writing the raw member and checking the type shows the Position getter wraps the host
        // value as a Vector3.
        local.AsValue().Set("position", new Vector3(1, 2, 3));
        Check.True(local.Position is Vector3, "Position wraps a Vector3");
    }

    public static void FollowStartsAndReportsTheTarget()
    {
        var target = new Player();
        var start = Planted.On(Entry("Follow"), "start", true);
        Check.True(Follow.Start(target), "Start answers");
        Check.True(start.Args[0].Is(target.AsValue()) && start.Args[1].IsNull, "target, options left out");
        Planted.On(Entry("Follow"), "getTarget", target);
        // GetTarget returns the raw host value, not a typed wrapper, so it is compared with Is
        // against the player's handle.
        Check.True(Follow.GetTarget().Is(target.AsValue()), "GetTarget gives the host value");
        Planted.On(Entry("Follow"), "isPending", false);
        Check.True(!Follow.IsPending(), "IsPending answers");
    }

    public static void HorseSpawnsListsGearAndUnseats()
    {
        var horse = new Horse();
        var position = new Vector3(1, 2, 3);
        var spawn = Planted.On(Entry("Horse"), "spawn", horse);
        // Only position and name are passed, yet slot 1 is still sent and name sits at index 3.
        Check.True(Horse.Spawn(position, name: "Bay") == horse, "Spawn gives the horse");
        Check.True(spawn.Args[0].Is(position.AsValue()) && spawn.Args[1].IsNull && spawn.Args[3].AsString() == "Bay", "six fixed slots");
        var gear = Planted.On(Entry("Horse"), "gearList", new[] { "saddle" });
        // Single throws unless exactly one element comes back, so this also rules out extra items.
        Check.Equal("saddle", Horse.GearList().Single());
        Check.True(gear.Args[0].IsNull, "slot left out");
        var rider = new Player();
        Planted.On(horse, "unseatRider", rider);
        Check.True(horse.UnseatRider() == rider, "UnseatRider gives the player");
        // Stamina is nullable: a host null reads as C# null.
        horse.AsValue().Set("stamina", null);
        Check.Equal(null, horse.Stamina);
        // The Health setter writes the lower-camel host member health.
        horse.Health = 40;
        Check.Equal(40, horse.AsValue()["health"].AsInt());
    }

    public static void HorseLooksListsOptionsForAPart()
    {
        var options = Planted.On(Entry("HorseLooks"), "options", new[] { "short", "long" });
        Check.Equal("short,long", string.Join(",", HorseLooks.Options("mane")));
        Check.Equal("mane", options.Args[0].AsString());
    }

    public static void PatrolRouteCreatesUpdatesAndReadsItsId()
    {
        var route = new PatrolRoute();
        var create = Planted.On(Entry("PatrolRoute"), "create", route);
        Check.True(PatrolRoute.Create(new[] { new Vector3(1, 2, 3) }) == route, "Create gives the route");
        // The points go across as a host array, and the omitted name still fills slot 1.
        Check.True(create.Args[0].IsArray && create.Args[1].IsNull, "points, name left out");
        var update = Planted.On(route, "update", true);
        Check.True(route.Update(new { Name = "east" }), "Update answers");
        Check.Equal("east", update.Args[0]["name"].AsString());
        route.AsValue().Set("id", "r-1");
        Check.Equal("r-1", route.Id);
    }

    public static void NpcCreatesMovesPinsAndReadsThePopulation()
    {
        var npc = new Npc();
        Planted.On(Entry("Npc"), "create", npc);
        Check.True(Npc.Create(new { Soul = "guard" }) == npc, "Create gives the npc");
        var target = new Vector3(4, 5, 6);
        var move = Planted.On(npc, "moveTo", true);
        Check.True(npc.MoveTo(target), "MoveTo answers");
        Check.True(move.Args[0].Is(target.AsValue()) && move.Args[1].IsNull, "position, options left out");
        var player = new Player();
        // With no reply planted, pin returns nothing. Pin is void, so only its argument is
        // checked.
        var pin = Planted.On(npc, "pin");
        npc.Pin(player);
        Check.True(pin.Args[0].Is(player.AsValue()), "Pin passes the player");
        // AnimalPopulation is a static property backed by a member of the Npc entry object. It is
        // written there directly and read back through the getter.
        new JsValue(Entry("Npc")).Set("animalPopulation", new { Enabled = true });
        Check.True(Npc.AnimalPopulation["enabled"], "AnimalPopulation reads the entry");
        npc.Brain = false;
        // False must arrive as a real boolean, not as null or 0, hence the type check alongside
        // the falsy check.
        Check.True(!npc.AsValue()["brain"] && npc.AsValue()["brain"].Type == "boolean", "Brain writes");
    }
}
