/*
 * Exercises the world domain's bindings: for each wrapper it plants a member on the domain entry
 * or on an instance such as a table, deck or stash, calls the C# method, then checks the returned
 * value and the arguments that were recorded. Argument positions are checked one by one, so each
 * test also fixes the order in which a wrapper sends its parameters and which optional ones arrive
 * empty. Properties are tested by writing the host member and reading it through the wrapper, or
 * by setting the wrapper and reading the member back. Host answers given as completed tasks are
 * awaited through Check.Soon.
 */
using Rennolor.Math;
using Rennolor.Players;
using Rennolor.World;
using WorldApi = Rennolor.World.World;

namespace Rennolor.Tests;

/// <summary>The world domain's bindings: what the host receives and what comes back.</summary>
public static class WorldTests
{
    /// <summary>
    /// Returns the world domain entry with the given name, such as "Crafting", on which the
    /// functions are planted.
    /// </summary>
    private static object InWorld(string entry) => Sdk.At("world", entry);

    public static async Task WorldReadsCallsAndAwaitsQueries()
    {
        var world = InWorld("World");
        Sdk.Set("world", "World", "maps", new[] { "north", "south" });
        // WorldApi is needed because, inside Rennolor.Tests, the bare name World would resolve to
        // the Rennolor.World namespace rather than the class; Maps reads the array written just
        // before.
        Check.Equal("north,south", string.Join(",", WorldApi.Maps));
        var rain = Planted.On(world, "setRain", true);
        Check.True(WorldApi.SetRain(0.5), "SetRain");
        // Only the intensity was given, so the second parameter arrives empty; AsNumber compares
        // the double exactly with 0.5.
        Check.True(rain.Args[0].AsNumber() == 0.5 && rain.Args[1].IsNull, "intensity, amount left out");
        var add = Planted.On(world, "addInteraction", "i1");
        // AddInteraction returns the host's answer as a value, so AsString is needed to compare
        // the id.
        Check.Equal("i1", WorldApi.AddInteraction(new { Radius = 2 }, new Func<double, double>(x => x + 1)).AsString());
        Check.Equal(2, add.Args[0]["radius"].AsInt());
        Check.Equal("function", add.Args[1].Type);
        // The Func stays callable from the host side: invoking it with 2 runs x + 1 and gives back
        // 3.
        Check.Equal(3, add.Args[1].Invoke(2).AsInt());
        var player = new Player();
        Planted.On(world, "replicasAround", new[] { player });
        var replicas = WorldApi.ReplicasAround(new Vector3(0, 0, 0), 10);
        // ReplicasAround types its results as entities, yet the planted Player comes back as a
        // Player, so the concrete type survives the round trip.
        Check.True(replicas.Length == 1 && replicas[0] is Player && replicas[0] == player, "the player as an Entity");
        // The host answer is a completed task, so Raycast returns something awaitable and the hit
        // object is only available after the await.
        var ray = Planted.On(world, "raycast", Task.FromResult<object?>(new { Hit = true }));
        var from = new Vector3(1, 2, 3);
        Check.True((await Check.Soon(WorldApi.Raycast(player, from, new Vector3(4, 5, 6))))["hit"], "the awaited hit");
        // The third argument, the second Vector3, is not checked here; the fourth, options, is
        // empty.
        Check.True(ray.Args[0].Is(player.AsValue()) && ray.Args[1].Is(from.AsValue()) && ray.Args[3].IsNull, "player, from, options left out");
        Planted.On(world, "groundHeight");
        // groundHeight was planted without an answer, so GroundHeight yields null rather than
        // zero.
        Check.Equal(null, WorldApi.GroundHeight(from));
    }

    public static void CraftingSendsArgumentsInOrderAndTypesResults()
    {
        var crafting = InWorld("Crafting");
        var player = new Player();
        var grant = Planted.On(crafting, "grantKnowledge", true);
        Check.True(Crafting.GrantKnowledge(player, "bread", 3), "GrantKnowledge");
        // The required order is player, recipe, mask, and each position is checked by its own
        // index.
        Check.True(grant.Args[0].Is(player.AsValue()) && grant.Args[1].AsString() == "bread" && grant.Args[2].AsInt() == 3, "player, recipe, mask");
        Planted.On(crafting, "learnedRecipes", new[] { "bread", "stew" });
        Check.Equal("bread,stew", string.Join(",", Crafting.LearnedRecipes(player)));
        var station = Planted.On(crafting, "addStation", "st1");
        Check.Equal("st1", Crafting.AddStation());
        Check.True(station.Args[0].IsNull, "options left out");
        var occupancy = Planted.On(crafting, "occupancy", new { Player = 7 });
        // Occupancy returns a host object read by camelCase name: Player becomes player, giving 7.
        Check.Equal(7, Crafting.Occupancy("st1", 2)["player"].AsInt());
        Check.True(occupancy.Args[0].AsString() == "st1" && occupancy.Args[1].AsInt() == 2, "key, dimension");
    }

    public static void RecipeKindsAreWrittenAndRecipesListed()
    {
        // Setting Kinds writes the array to the Recipe entry; the next line reads the raw member
        // as JSON before the getter is checked.
        Recipe.Kinds = new[] { "cooking", "smithing" };
        Check.Equal("[\"cooking\",\"smithing\"]", new JsValue(InWorld("Recipe"))["kinds"].ToJson());
        Check.Equal("cooking,smithing", string.Join(",", Recipe.Kinds));
        var all = Planted.On(InWorld("Recipe"), "all", new[] { "r1" });
        Check.Equal("r1", Recipe.All()[0].AsString());
        // All without a kind sends an empty first argument and returns values read with AsString.
        Check.True(all.Args[0].IsNull, "kind left out");
    }

    public static void CookPotPassesGuidOptionalsAndPlayerFirst()
    {
        var pot = InWorld("CookPot");
        var refill = Planted.On(pot, "refill", true);
        // The explicit null for portions is sent as an empty second argument, between the guid and
        // the dimension 2.
        Check.True(CookPot.Refill("pot1", null, 2), "Refill");
        Check.True(refill.Args[0].AsString() == "pot1" && refill.Args[1].IsNull && refill.Args[2].AsInt() == 2, "guid, portions left out, dimension");
        Planted.On(pot, "poisons", new[] { "nightshade" });
        Check.Equal("nightshade", string.Join(",", CookPot.Poisons()));
        var player = new Player();
        var topUp = Planted.On(pot, "topUpFrom", new { Portions = 4 });
        // TopUpFrom puts the player first, before the guid and the recipe.
        Check.Equal(4, CookPot.TopUpFrom(player, "pot1", "stew")["portions"].AsInt());
        Check.True(topUp.Args[0].Is(player.AsValue()) && topUp.Args[1].AsString() == "pot1" && topUp.Args[2].AsString() == "stew", "player, guid, recipe");
    }

    public static void GatheringCountsHerbsAndSetsRegrowth()
    {
        var gathering = InWorld("Gathering");
        var clear = Planted.On(gathering, "clearHerbs", 3);
        var at = new Vector3(1, 2, 3);
        // ClearHerbs returns the host's count as a double, so 3 becomes 3.0.
        Check.Equal(3.0, Gathering.ClearHerbs(at, 5));
        Check.True(clear.Args[0].Is(at.AsValue()) && clear.Args[1].AsInt() == 5 && clear.Args[2].IsNull, "position, radius, dimension left out");
        var regrowth = Planted.On(gathering, "setRegrowth", true);
        Check.True(Gathering.SetRegrowth(1, 6), "SetRegrowth");
        Check.True(regrowth.Args[0].AsInt() == 1 && regrowth.Args[1].AsInt() == 6, "min, max");
        Sdk.Set("world", "Gathering", "regrowTime", new { Min = 1, Max = 6 });
        // RegrowTime reads the entry's regrowTime member, set as an object just before; Max is
        // read as max and gives 6.
        Check.Equal(6, Gathering.RegrowTime["max"].AsInt());
    }

    public static void TreesConfigureLookUpAndRestore()
    {
        var trees = InWorld("Trees");
        var configure = Planted.On(trees, "configure", new { Species = 2 });
        Check.Equal(2, Trees.Configure(new { Regrow = true })["species"].AsInt());
        // The regrow member of the sent settings object is used directly as a boolean condition.
        Check.True(configure.Args[0]["regrow"], "settings");
        var get = Planted.On(trees, "get");
        // get was planted without an answer, so Get returns a value whose IsNull is true; it is
        // not a C# null, since IsNull is called on it directly.
        Check.True(Trees.Get(42).IsNull, "no such tree");
        Check.True(get.Args[0].AsInt() == 42 && get.Args[1].IsNull, "id, dimension left out");
        var restore = Planted.On(trees, "restore", 5);
        Check.Equal(5.0, Trees.Restore(new[] { 1, 2 }));
        // The id array is a single argument, serialised as [1,2].
        Check.Equal("[1,2]", restore.Args[0].ToJson());
    }

    public static void DiceStartsMatchesAndReadsNumberArrays()
    {
        var dice = InWorld("Dice");
        var first = new Player();
        var second = new Player();
        var start = Planted.On(dice, "start", 17);
        Check.Equal(17.0, Dice.Start(first, second));
        // Both players are passed as their own values, and the options are left empty.
        Check.True(start.Args[0].Is(first.AsValue()) && start.Args[1].Is(second.AsValue()) && start.Args[2].IsNull, "first, second, options left out");
        Planted.On(dice, "badgeUses", new[] { 1, 3 });
        Check.Equal("1,3", string.Join(",", Dice.BadgeUses(17)));
        var names = Planted.On(dice, "setNames", true);
        Check.True(Dice.SetNames(17, "Ada", "Bo"), "SetNames");
        // SetNames sends the match number, then the first name, then the second.
        Check.True(names.Args[0].AsInt() == 17 && names.Args[1].AsString() == "Ada" && names.Args[2].AsString() == "Bo", "match, first, second");
    }

    public static async Task TabletopPiecesDecksAndCardsReachTheirInstances()
    {
        // A Tabletop made in C# is planted as Create's answer, so the later calls on table reach
        // members planted on that same instance.
        var table = new Tabletop();
        var create = Planted.On(InWorld("Tabletop"), "create", table);
        Check.True(Tabletop.Create() == table && create.Args[0].IsNull, "Create gives the table, options left out");
        var piece = new TabletopPiece();
        var add = Planted.On(table, "addPiece", piece);
        // AddPiece returns the planted piece and sends the options object, whose Model is read as
        // model.
        Check.True(table.AddPiece(new { Model = "pawn" }) == piece && add.Args[0]["model"].AsString() == "pawn", "AddPiece");
        var player = new Player();
        var sit = Planted.On(table, "sit", true);
        Check.True(table.Sit(player, 1) && sit.Args[0].Is(player.AsValue()) && sit.Args[1].AsInt() == 1, "Sit: player, seat");
        Planted.On(table, "playerAt", player);
        Check.True(table.PlayerAt(1) == player, "PlayerAt");
        var bet = Planted.On(table, "bet", Task.FromResult<object?>(true));
        // Bet's host answer is a task, so the boolean is only available after awaiting it through
        // Check.Soon.
        Check.True(await Check.Soon(table.Bet(5)), "Bet");
        Check.True(bet.Args[0].AsInt() == 5 && bet.Args[1].IsNull, "amount, options left out");
        // Setting Side writes the value into the piece's side member, which reads back as "back".
        piece.Side = new JsValue("back");
        Check.Equal("back", piece.AsValue()["side"].AsString());

        var deck = new TabletopDeck();
        var card = new DeckPiece();
        var deal = Planted.On(deck, "deal", new[] { card });
        // Deal takes the players as an array and returns the dealt cards as DeckPiece instances.
        var dealt = deck.Deal(new[] { player });
        Check.True(dealt.Length == 1 && dealt[0] == card, "the dealt card");
        // The players array arrives as the first argument and is indexed to reach the player; the
        // count is empty.
        Check.True(deal.Args[0][0].Is(player.AsValue()) && deal.Args[1].IsNull, "players, count left out");
        Planted.On(deck, "restock", Task.FromResult<object?>(4));
        // Restock's answer arrives as a task and is read as the double 4.0.
        Check.Equal(4.0, await Check.Soon(deck.Restock("discard")));
        // Data stores a host value parsed from JSON under data, and its n member reads 1.
        card.Data = JsValue.FromJson("{\"n\":1}");
        Check.Equal(1, card.AsValue()["data"]["n"].AsInt());
    }

    public static void CombatMarkerReadsAndSwitches()
    {
        Sdk.Set("world", "CombatMarker", "enabled", true);
        Check.True(CombatMarker.Enabled, "Enabled");
        var set = Planted.On(InWorld("CombatMarker"), "setEnabled");
        CombatMarker.SetEnabled(false);
        // Calls.Count shows that setEnabled ran exactly once, and its argument is false.
        Check.True(set.Calls.Count == 1 && !set.Args[0].AsBool(), "setEnabled(false)");
    }

    public static void RestrictedAreaMarkerReadsAndSwitches()
    {
        Sdk.Set("world", "RestrictedAreaMarker", "enabled", true);
        Check.True(RestrictedAreaMarker.Enabled, "Enabled");
        var set = Planted.On(InWorld("RestrictedAreaMarker"), "setEnabled");
        RestrictedAreaMarker.SetEnabled(false);
        // The same check as for CombatMarker: one call, with the flag false.
        Check.True(set.Calls.Count == 1 && !set.Args[0].AsBool(), "setEnabled(false)");
    }

    public static void WatermarkReadsAndMovesItsCorner()
    {
        Sdk.Set("world", "Watermark", "corner", "top-left");
        // Corner reads the entry's corner member written by Sdk.Set.
        Check.Equal("top-left", Watermark.Corner);
        var set = Planted.On(InWorld("Watermark"), "setCorner");
        Watermark.SetCorner("bottom-right");
        Check.Equal("bottom-right", set.Args[0].AsString());
    }

    public static void WorldMapMovesTheWaypointAndShowsCategories()
    {
        var map = InWorld("WorldMap");
        Sdk.Set("world", "WorldMap", "isOpen", true);
        Check.True(WorldMap.IsOpen, "IsOpen");
        var shift = Planted.On(map, "shiftWaypoint", true);
        var to = new Vector3(1, 2, 3);
        // ShiftWaypoint sends the Vector3's own value, confirmed with Is.
        Check.True(WorldMap.ShiftWaypoint(to) && shift.Args[0].Is(to.AsValue()), "ShiftWaypoint");
        var category = Planted.On(map, "setMapCategory", true);
        Check.True(WorldMap.SetMapCategory("towns", false), "SetMapCategory");
        // SetMapCategory sends the type first, then the visible flag.
        Check.True(category.Args[0].AsString() == "towns" && !category.Args[1].AsBool(), "type, visible");
        Planted.On(map, "getWaypoint", new { X = 4 });
        // GetWaypoint returns a host object in which X is read as x, giving 4.
        Check.Equal(4, WorldMap.GetWaypoint()["x"].AsInt());
    }

    public static void TravelReadsItsPositionAndWhetherItCanStart()
    {
        var at = new Vector3(1, 2, 3);
        Sdk.Set("world", "Travel", "position", at);
        // Position converts the entry's position member back into a Vector3 equal to the one
        // written.
        Check.True(Travel.Position == at, "Position");
        Planted.On(InWorld("Travel"), "canStart", 2);
        // CanStart returns a number rather than a flag: the planted 2 arrives as 2.0.
        Check.Equal(2.0, Travel.CanStart());
    }

    public static void GizmosSetsMovesAndRemovesShapes()
    {
        var gizmos = InWorld("Gizmos");
        var set = Planted.On(gizmos, "set");
        Gizmos.Set("g1", new { Kind = "box" });
        // Set sends the id, then the primitive; the style parameter is empty.
        Check.True(set.Args[0].AsString() == "g1" && set.Args[1]["kind"].AsString() == "box" && set.Args[2].IsNull, "id, primitive, style left out");
        var move = Planted.On(gizmos, "setTransform", true);
        var at = new Vector3(1, 2, 3);
        var turn = new Quaternion(0, 0, 0, 1);
        Check.True(Gizmos.SetTransform("g1", at, turn), "SetTransform");
        // The id argument is not checked; position and rotation must be the very values that were
        // passed.
        Check.True(move.Args[1].Is(at.AsValue()) && move.Args[2].Is(turn.AsValue()), "position, rotation");
    }

    public static async Task RenderViewIsAwaited()
    {
        var view = Planted.On(InWorld("Render"), "view", Task.FromResult<object?>(new { Width = 64 }));
        // View's answer is a task, and the awaited object's width is 64.
        Check.Equal(64, (await Check.Soon(Render.View()))["width"].AsInt());
        Check.True(view.Args[0].IsNull, "options left out");
    }

    public static void AudioPlaysListsAndLoops()
    {
        var audio = InWorld("Audio");
        var file = Planted.On(audio, "playFile", true);
        Check.True(Audio.PlayFile("bell.ogg", 7), "PlayFile");
        // PlayFile sends the file and the entity 7; purpose is empty.
        Check.True(file.Args[0].AsString() == "bell.ogg" && file.Args[1].AsInt() == 7 && file.Args[2].IsNull, "file, entity, purpose left out");
        var list = Planted.On(audio, "list", new[] { "amb_wind", "amb_rain" });
        // List forwards the prefix and returns the names in the host's order.
        Check.Equal("amb_wind,amb_rain", string.Join(",", Audio.List("amb")));
        Check.Equal("amb", list.Args[0].AsString());
        var loop = Planted.On(audio, "loopAt", 9);
        // LoopAt returns the loop number, so 9 arrives as 9.0.
        Check.Equal(9.0, Audio.LoopAt("fire", new Vector3(0, 0, 0)));
        Check.Equal("fire", loop.Args[0].AsString());
    }

    // The single-class files of Rennolor.World.
    public static void AreaFindsNearbyAndWritesItsDimension()
    {
        var (area, at) = (new Area(), new Vector3(1, 2, 3));
        var nearby = Planted.On(Sdk.At("world", "Area"), "nearby", new[] { area });
        // Nearby returns an Area array; Single throws unless exactly one area comes back.
        Check.True(Area.Nearby(at, 5).Single() == area, "an Area[]");
        Check.True(nearby.Args[0].Is(at.AsValue()) && nearby.Args[1].AsInt() == 5 && nearby.Args[2].IsNull, "position, radius; dimension left out");
        Planted.On(area, "contains", true);
        Check.True(area.Contains(at), "contains");
        // Dimension is null while the area has no dimension member; after setting it to 2 the
        // member reads 2.0.
        Check.Equal(null, area.Dimension);
        area.Dimension = 2;
        Check.Equal(2.0, area.AsValue()["dimension"].AsNumber());
    }

    public static void BlipListsTypesCreatesAndShowsOnlyTo()
    {
        var (blip, player) = (new Blip(), new Player());
        Planted.On(Sdk.At("world", "Blip"), "types", new[] { "camp", "town" });
        Check.Equal("camp,town", string.Join(",", Blip.Types()));
        var create = Planted.On(Sdk.At("world", "Blip"), "create", blip);
        // Create with no options gives back the planted Blip and sends an empty first argument.
        Check.True(Blip.Create() == blip && create.Args[0].IsNull, "a Blip; options left out");
        var show = Planted.On(blip, "showOnlyTo");
        blip.ShowOnlyTo(player);
        Check.True(show.Args[0].Is(player.AsValue()), "the player");
        blip.Label = "Camp";
        // Label is written to the blip's label member.
        Check.Equal("Camp", blip.AsValue()["label"].AsString());
    }

    public static void CartSpawnsAddsStorageAndTellsWhoSits()
    {
        var (cart, stash, at) = (new Cart(), new Stash(), new Vector3(1, 2, 3));
        var spawn = Planted.On(Sdk.At("world", "Cart"), "spawn", cart);
        Check.True(Cart.Spawn("wagon", at) == cart, "a Cart");
        // Spawn sends the blueprint and position; its third and fourth parameters are both empty.
        Check.True(spawn.Args[0].AsString() == "wagon" && spawn.Args[1].Is(at.AsValue()) && spawn.Args[2].IsNull && spawn.Args[3].IsNull, "blueprint, position; the rest left out");
        Planted.On(cart, "addStorage", stash);
        // AddStorage returns the planted object typed as a Stash.
        Check.True(cart.AddStorage() == stash, "a Stash");
        var whoSits = Planted.On(cart, "whoSits");
        // whoSits has no answer, so WhoSits returns null for the seat "front".
        Check.Equal(null, cart.WhoSits("front"));
        Check.Equal("front", whoSits.Args[0].AsString());
        cart.MaxSpeed = 4;
        // MaxSpeed writes the camelCase member maxSpeed.
        Check.Equal(4.0, cart.AsValue()["maxSpeed"].AsNumber());
    }

    public static void CollisionAddsBoxesAndListsThem()
    {
        var add = Planted.On(Sdk.At("world", "Collision"), "addBox", 7);
        Check.Equal(7, Collision.AddBox().AsInt());
        // With no box given, the first argument is empty.
        Check.True(add.Args[0].IsNull, "box left out");
        Collision.AddBox(new { Size = 2 });
        // Args holds the latest call only: after AddBox with Size 2, the first argument's size is
        // 2.
        Check.Equal(2, add.Args[0]["size"].AsInt());
        Planted.On(Sdk.At("world", "Collision"), "all", new[] { 7, 8 });
        // All returns host values in order, so index 1 is 8.
        Check.Equal(8, Collision.All()[1].AsInt());
    }

    public static async Task DoorAwaitsTheClosestAndOpens()
    {
        var (door, player) = (new Door(), new Player());
        var closest = Planted.On(Sdk.At("world", "Door"), "closestTo", Task.FromResult<object?>(door));
        // ClosestTo returns a task; the awaited value is compared with Is against the door's own
        // value.
        Check.True((await Check.Soon(Door.ClosestTo(player))).Is(door.AsValue()), "the awaited door");
        Check.True(closest.Args[0].Is(player.AsValue()), "the player");
        var open = Planted.On(door, "setOpen", true);
        Check.True(door.SetOpen(true), "opened");
        // SetOpen sends the flag, and the side parameter is empty.
        Check.True(open.Args[0].AsBool() && open.Args[1].IsNull, "open; side left out");
        door.Locked = true;
        // Setting Locked writes locked, which the check reads as a boolean.
        Check.True(door.AsValue()["locked"], "locked written");
    }

    public static void GateGivesNullableAnswersAndCloses()
    {
        var gate = new Gate();
        var seconds = Planted.On(gate, "secondsTo", 2.5);
        // SecondsTo returns a nullable number, and 2.5 comes through unchanged.
        Check.Equal(2.5, gate.SecondsTo("open"));
        Check.Equal("open", seconds.Args[0].AsString());
        Planted.On(gate, "secondsTo");
        // Planting secondsTo again with no answer replaces the earlier 2.5, so SecondsTo now
        // returns null.
        Check.Equal(null, gate.SecondsTo("open"));
        // Barred is null while the gate has no such member.
        Check.Equal(null, gate.Barred);
        var close = Planted.On(gate, "close", true);
        // Close with no options sends an empty first argument.
        Check.True(gate.Close() && close.Args[0].IsNull, "closed; options left out");
        Planted.On(Sdk.At("world", "Gate"), "nearest", gate);
        // Nearest takes a position and a radius and returns the planted Gate.
        Check.True(Gate.Nearest(new Vector3(1, 2, 3), 10) == gate, "a Gate");
    }

    public static void GizmoDrawsAndClears()
    {
        var (from, to) = (new Vector3(0, 0, 0), new Vector3(1, 1, 1));
        var line = Planted.On(Sdk.At("world", "Gizmo"), "line", 3);
        // Line returns the gizmo's number, 3.0.
        Check.Equal(3.0, Gizmo.Line(from, to));
        Check.True(line.Args[0].Is(from.AsValue()) && line.Args[1].Is(to.AsValue()) && line.Args[2].IsNull, "from, to; options left out");
        var clear = Planted.On(Sdk.At("world", "Gizmo"), "clear");
        Gizmo.Clear(3);
        // Clear sends the gizmo number 3, and players is empty.
        Check.True(clear.Args[0].AsInt() == 3 && clear.Args[1].IsNull, "gizmo; players left out");
    }

    public static void GraveFindsTheNearestMeasuresAndDigs()
    {
        var (grave, at) = (new Grave(), new Vector3(1, 2, 3));
        var nearest = Planted.On(Sdk.At("world", "Grave"), "nearest", grave);
        // Nearest without a radius leaves the second argument empty.
        Check.True(Grave.Nearest(at) == grave && nearest.Args[0].Is(at.AsValue()) && nearest.Args[1].IsNull, "a Grave; radius left out");
        Planted.On(grave, "distanceTo", 4.5);
        Check.Equal(4.5, grave.DistanceTo(at));
        Planted.On(grave, "dig", true);
        Check.True(grave.Dig(), "dug");
    }

    public static void GroundItemSpawnsAndTellsWhoLeftIt()
    {
        var (item, player, at) = (new GroundItem(), new Player(), new Vector3(1, 2, 3));
        var spawn = Planted.On(Sdk.At("world", "GroundItem"), "spawn", item);
        // amount is named, so 3 lands in the fourth slot while orientation and dimension stay
        // empty.
        Check.True(GroundItem.Spawn("apple", at, amount: 3) == item, "a GroundItem");
        Check.True(spawn.Args[0].AsString() == "apple" && spawn.Args[1].Is(at.AsValue()) && spawn.Args[2].IsNull && spawn.Args[3].AsInt() == 3 && spawn.Args[4].IsNull, "item, position, no orientation, amount, no dimension");
        item.AsValue().Set("leftBy", player);
        // LeftBy reads the leftBy member as a Player.
        Check.True(item.LeftBy == player, "leftBy as a Player");
        Planted.On(Sdk.At("world", "GroundItem"), "destroyAll", 2);
        // DestroyAll with no argument returns the count, 2.0.
        Check.Equal(2.0, GroundItem.DestroyAll());
    }

    public static void LevelEditAppliesMovesAndHides()
    {
        var edit = new LevelEdit();
        var apply = Planted.On(Sdk.At("world", "LevelEdit"), "apply");
        // apply has no answer, so Apply returns null.
        Check.Equal(null, LevelEdit.Apply(new { Model = "wall" }));
        Check.True(apply.Args[0]["model"].AsString() == "wall" && apply.Args[1].IsNull, "definition; dimension left out");
        var move = Planted.On(edit, "move", true);
        // scale: 2 skips rotation, which arrives empty at index 1.
        Check.True(edit.Move(new Vector3(1, 2, 3), scale: 2), "moved");
        Check.True(move.Args[1].IsNull && move.Args[2].AsInt() == 2, "rotation left out, scale");
        edit.Hidden = true;
        Check.True(edit.AsValue()["hidden"], "hidden written");
    }

    public static void LightSpawnsWithOptionsAndTakesAColor()
    {
        var (light, at, color) = (new Light(), new Vector3(1, 2, 3), new Vector3(1, 0.5, 0));
        var spawn = Planted.On(Sdk.At("world", "Light"), "spawn", light);
        // Spawn sends the position, then the options object.
        Check.True(Light.Spawn(at, new { Radius = 8 }) == light, "a Light");
        Check.True(spawn.Args[0].Is(at.AsValue()) && spawn.Args[1]["radius"].AsInt() == 8, "position, options");
        light.Color = color;
        // Color round-trips: the Vector3 that was written reads back equal.
        Check.True(light.Color == color, "color as a Vector3");
    }

    public static void MarkerPlacesAndListsNames()
    {
        var (marker, at) = (new Marker(), new Vector3(1, 2, 3));
        var place = Planted.On(Sdk.At("world", "Marker"), "place", marker);
        // dimension: 2 is named, so the options slot at index 2 is empty and the dimension sits at
        // index 3.
        Check.True(Marker.Place("beacon", at, dimension: 2) == marker, "a Marker");
        Check.True(place.Args[0].AsString() == "beacon" && place.Args[1].Is(at.AsValue()) && place.Args[2].IsNull && place.Args[3].AsInt() == 2, "material, position, no options, dimension");
        Planted.On(Sdk.At("world", "Marker"), "list", new[] { "gate.a" });
        Check.Equal("gate.a", Marker.List("gate").Single());
        marker.Color = 255;
        // Color here is a number, written to the marker's color member.
        Check.Equal(255.0, marker.AsValue()["color"].AsNumber());
    }

    public static void PrefabFindsNamesOrNullAndSetsPose()
    {
        var (prefab, at) = (new Prefab(), new Vector3(1, 2, 3));
        var find = Planted.On(Sdk.At("world", "Prefab"), "find", new[] { "tree" });
        // Find returns a nullable array, which here holds "tree".
        Check.Equal("tree", Prefab.Find("tr")!.Single());
        Check.True(find.Args[0].AsString() == "tr" && find.Args[1].IsNull, "text; max left out");
        Planted.On(Sdk.At("world", "Prefab"), "find");
        // find without an answer makes Find return null, even with a max of 5.
        Check.Equal(null, Prefab.Find("x", 5));
        var pose = Planted.On(prefab, "setPose");
        prefab.SetPose(at);
        // SetPose sends the position, and orientation is empty.
        Check.True(pose.Args[0].Is(at.AsValue()) && pose.Args[1].IsNull, "position; orientation left out");
    }

    public static void PropGlidesAndListsWhoSeesIt()
    {
        var (prop, player, at) = (new Prop(), new Player(), new Vector3(1, 2, 3));
        var glide = Planted.On(prop, "glideTo");
        // options is named, so the orientation at index 1 stays empty.
        prop.GlideTo(at, options: new { Seconds = 2 });
        Check.True(glide.Args[0].Is(at.AsValue()) && glide.Args[1].IsNull && glide.Args[2]["seconds"].AsInt() == 2, "position, no orientation, options");
        prop.AsValue().Set("visibleTo", new[] { player });
        // VisibleTo reads visibleTo as Player objects.
        Check.True(prop.VisibleTo.Single() == player, "a Player[]");
        prop.Physics = "dynamic";
        Check.Equal("dynamic", prop.AsValue()["physics"].AsString());
    }

    public static void PropGhostCreatesForAPlayerAndPoses()
    {
        var (ghost, player) = (new PropGhost(), new Player());
        var create = Planted.On(Sdk.At("world", "PropGhost"), "create", ghost);
        // Create sends the player, and options is empty.
        Check.True(PropGhost.Create(player) == ghost && create.Args[0].Is(player.AsValue()) && create.Args[1].IsNull, "a PropGhost; options left out");
        var pose = Planted.On(ghost, "setPose", true);
        Check.True(ghost.SetPose(new Vector3(1, 2, 3), scale: 2), "posed");
        // scale: 2 leaves rotation empty at index 1.
        Check.True(pose.Args[1].IsNull && pose.Args[2].AsInt() == 2, "rotation left out, scale");
        var destroyAll = Planted.On(Sdk.At("world", "PropGhost"), "destroyAll");
        PropGhost.DestroyAll(player);
        Check.True(destroyAll.Args[0].Is(player.AsValue()), "the player");
    }

    public static void PropPlacerHandsTheHostAHandler()
    {
        var placed = "";
        var on = Planted.On(Sdk.At("world", "PropPlacer"), "on", 1);
        // On returns the host's answer as a value, and the handler is sent as a function after the
        // event name.
        Check.Equal(1, PropPlacer.On("placed", new Action<string>(model => placed = model)).AsInt());
        Check.True(on.Args[0].AsString() == "placed" && on.Args[1].Type == "function", "event, handler");
        // Calling the recorded function with "barrel" runs the lambda, which stores the text in
        // placed.
        on.Args[1].Invoke("barrel");
        Check.Equal("barrel", placed);
        Planted.On(Sdk.At("world", "PropPlacer"), "isActive", true);
        Check.True(PropPlacer.IsActive(), "active");
    }

    public static void SiegeEngineFiresAndNamesItsOperator()
    {
        var (engine, player, at) = (new SiegeEngine(), new Player(), new Vector3(1, 2, 3));
        var fire = Planted.On(engine, "fire", JsValue.FromJson("{\"hit\":true}"));
        // Fire returns the host value that was planted, and its hit member is used as the
        // condition.
        Check.True(engine.Fire(at)["hit"], "the host's result");
        Check.True(fire.Args[0].Is(at.AsValue()) && fire.Args[1].IsNull, "target; attacker left out");
        Planted.On(engine, "inReach", "short");
        Check.Equal("short", engine.InReach(at));
        engine.AsValue().Set("operator", player);
        // Operator reads the operator member as a Player.
        Check.True(engine.Operator == player, "operator as a Player");
        engine.Damage = 40;
        // Damage writes damage, which reads back as 40.0.
        Check.Equal(40.0, engine.AsValue()["damage"].AsNumber());
    }

    public static void SiegeLadderSpawnsWithOrientationAndIsPushed()
    {
        var (ladder, player, at, turn) = (new SiegeLadder(), new Player(), new Vector3(1, 2, 3), new Quaternion(0, 0, 0, 1));
        var spawn = Planted.On(Sdk.At("world", "SiegeLadder"), "spawn", ladder);
        Check.True(SiegeLadder.Spawn("long", at, turn) == ladder, "a SiegeLadder");
        // The blueprint at index 0 is not checked; orientation is the Quaternion's own value, and
        // dimension is empty.
        Check.True(spawn.Args[1].Is(at.AsValue()) && spawn.Args[2].Is(turn.AsValue()) && spawn.Args[3].IsNull, "position, orientation; dimension left out");
        var push = Planted.On(ladder, "push", "raised");
        // Push returns a host value, read here as a string.
        Check.Equal("raised", ladder.Push(player).AsString());
        Check.True(push.Args[0].Is(player.AsValue()), "the player");
        ladder.Usable = true;
        Check.True(ladder.AsValue()["usable"], "usable written");
    }

    public static void SmartObjectRestoresAndListsPlacesAndSeats()
    {
        var smart = new SmartObject();
        var restore = Planted.On(Sdk.At("world", "SmartObject"), "restore", true);
        Check.True(SmartObject.Restore("bench-1"), "restored");
        // Restore sends the id, and dimension is empty.
        Check.True(restore.Args[0].AsString() == "bench-1" && restore.Args[1].IsNull, "id; dimension left out");
        var places = Planted.On(Sdk.At("world", "SmartObject"), "levelPlaces", new[] { "bench" });
        Check.Equal("bench", SmartObject.LevelPlaces(new Vector3(1, 2, 3), 5)[0].AsString());
        // The radius 5 is the second argument.
        Check.Equal(5, places.Args[1].AsInt());
        // Seats is null until the seats member is set, and then it reads as a string array.
        Check.Equal(null, smart.Seats);
        smart.AsValue().Set("seats", new[] { "left", "right" });
        Check.Equal("right", smart.Seats![1]);
    }

    public static void StashFindsTheNearestOpensAndWritesItsLockLevel()
    {
        var (stash, player, at) = (new Stash(), new Player(), new Vector3(1, 2, 3));
        var nearest = Planted.On(Sdk.At("world", "Stash"), "nearest", stash);
        Check.True(Stash.Nearest(at, dimension: 2) == stash, "a Stash");
        // dimension: 2 leaves maxDistance empty at index 1.
        Check.True(nearest.Args[0].Is(at.AsValue()) && nearest.Args[1].IsNull && nearest.Args[2].AsInt() == 2, "position, no maxDistance, dimension");
        var open = Planted.On(stash, "open", true);
        Check.True(stash.Open(player) && open.Args[0].Is(player.AsValue()), "opened for the player");
        // LockLevel is null until it is set, and it is then written as 3.0.
        Check.Equal(null, stash.LockLevel);
        stash.LockLevel = 3;
        Check.Equal(3.0, stash.AsValue()["lockLevel"].AsNumber());
    }

    public static void StonePileSpawnsAndCountsWhatItDestroys()
    {
        var (pile, at) = (new StonePile(), new Vector3(1, 2, 3));
        var spawn = Planted.On(Sdk.At("world", "StonePile"), "spawn", pile);
        // Spawn with only a position leaves orientation and dimension empty.
        Check.True(StonePile.Spawn(at) == pile && spawn.Args[0].Is(at.AsValue()) && spawn.Args[1].IsNull && spawn.Args[2].IsNull, "a StonePile; orientation, dimension left out");
        var destroyAll = Planted.On(Sdk.At("world", "StonePile"), "destroyAll", 3);
        // DestroyAll sends 1 and returns the count 3.0.
        Check.Equal(3.0, StonePile.DestroyAll(1));
        Check.Equal(1, destroyAll.Args[0].AsInt());
        pile.Stones = 12;
        Check.Equal(12.0, pile.AsValue()["stones"].AsNumber());
    }

    public static void TerrainFlattensAndBlocksTheNavmeshInOrder()
    {
        var (min, max) = (new Vector3(0, 0, 0), new Vector3(4, 4, 4));
        var flatten = Planted.On(Sdk.At("world", "Terrain"), "flatten", 1);
        Check.Equal(1, Terrain.Flatten(min, 5, 10).AsInt());
        // Center, radius and height are sent in order, and falloff is empty.
        Check.True(flatten.Args[0].Is(min.AsValue()) && flatten.Args[1].AsInt() == 5 && flatten.Args[2].AsInt() == 10 && flatten.Args[3].IsNull, "center, radius, height; falloff left out");
        var block = Planted.On(Sdk.At("world", "Terrain"), "blockNavmesh", true);
        Check.True(Terrain.BlockNavmesh(min, max), "blocked");
        // BlockNavmesh sends min, then max.
        Check.True(block.Args[0].Is(min.AsValue()) && block.Args[1].Is(max.AsValue()), "min, max");
    }

    public static void VegetationListsKindsAndPlantsAList()
    {
        Planted.On(Sdk.At("world", "Vegetation"), "kinds", new[] { "oak", "fern" });
        // Kinds returns a nullable string array.
        Check.Equal("fern", Vegetation.Kinds()![1]);
        var many = Planted.On(Sdk.At("world", "Vegetation"), "plantMany", 2);
        Check.Equal(2, Vegetation.PlantMany(new[] { "oak", "fern" }).AsInt());
        // The array is sent as one argument, not spread: the first argument is an array of length
        // 2, and the second is empty.
        Check.True(many.Args[0].IsArray && many.Args[0].Length == 2 && many.Args[1].IsNull, "one array argument");
    }

    public static void VfxBurstsListsAndScales()
    {
        var (vfx, at) = (new Vfx(), new Vector3(1, 2, 3));
        var burst = Planted.On(Sdk.At("world", "Vfx"), "burst", 9);
        Check.Equal(9.0, Vfx.Burst("smoke", at, dimension: 2));
        // dimension: 2 leaves the options empty at index 2.
        Check.True(burst.Args[0].AsString() == "smoke" && burst.Args[1].Is(at.AsValue()) && burst.Args[2].IsNull && burst.Args[3].AsInt() == 2, "effect, position, no options, dimension");
        var list = Planted.On(Sdk.At("world", "Vfx"), "list", new[] { "smoke" });
        // List without a prefix sends an empty argument.
        Check.True(Vfx.List().Single() == "smoke" && list.Args[0].IsNull, "names; prefix left out");
        vfx.Scale = 2;
        Check.Equal(2.0, vfx.AsValue()["scale"].AsNumber());
    }

    public static void WorldResourceReadsReadyFindsAndListsProps()
    {
        var (resource, prop) = (new WorldResource(), new Prop());
        new JsValue(Sdk.At("world", "WorldResource")).Set("ready", true);
        // Ready reads the entry's ready member.
        Check.True(WorldResource.Ready, "ready");
        var find = Planted.On(Sdk.At("world", "WorldResource"), "find", resource);
        // Find sends the name and returns the planted WorldResource.
        Check.True(WorldResource.Find("castle") == resource && find.Args[0].AsString() == "castle", "a WorldResource by name");
        Check.Equal(null, resource.Props);
        resource.AsValue().Set("props", new[] { prop });
        // Props is null until the props member is set, and it then reads as Prop objects.
        Check.True(resource.Props!.Single() == prop, "a Prop[]");
    }
}
