/*
 * Checks the core entries the same way: plant a reply, call the C# wrapper, then inspect the
 * recorder's Args and Calls. Besides argument order and left-out optional slots, the tests hand
 * delegates to the host for events, exports, HTTP routes, messages and state watchers. They then
 * call those delegates back from the host side to show they run the C# code. Other checks cover
 * awaited host replies that surface as tasks, and static properties that read and write members of
 * the entry object.
 */
using Rennolor.Core;
using Rennolor.Players;
using HostRuntime = Rennolor.Core.Runtime;

namespace Rennolor.Tests;

/// <summary>The core entries: what the host receives and what comes back as the member's C# type.</summary>
public static class CoreTests
{
    /// <summary>
    /// Resolves a core entry by name. Planting on it reaches the object the wrappers call.
    /// </summary>
    private static object At(string name) => Sdk.At("core", name);

    public static void AssetsHasAnswersABool()
    {
        var has = Planted.On(At("Assets"), "has", true);
        Check.True(Assets.Has("models/hat"), "has");
        Check.Equal("models/hat", has.Args[0].AsString());
    }

    public static void BansAddLeavesOutTheReasonAndFindsAPlayer()
    {
        var add = Planted.On(At("Bans"), "add", new { Id = 4 });
        // The reply is an anonymous object, so the result is read by the camel-cased key id (4).
        // The identifiers cross as a host array.
        Check.Equal(4, Bans.Add(new[] { "steam:1", "ip:2" })["id"].AsInt());
        Check.Equal("ip:2", add.Args[0][1].AsString());
        // Add is called without a reason, yet the slot is still sent and reads as null.
        Check.True(add.Args[1].IsNull, "no reason");
        var player = new Player();
        var find = Planted.On(At("Bans"), "find", new { Reason = "spam" });
        Check.Equal("spam", Bans.Find(player)["reason"].AsString());
        // Find sends the player's own handle, not a copy of its data.
        Check.True(find.Args[0].Is(player.AsValue()), "the player itself");
        Planted.On(At("Bans"), "remove", true);
        Check.True(Bans.Remove(4), "removed");
    }

    public static void ChatSendsToAPlayerInOrderAndReportsRelay()
    {
        var player = new Player();
        var send = Planted.On(At("Chat"), "sendToPlayer");
        Chat.SendToPlayer(player, "hi", new { Color = "red" });
        Check.True(send.Args[0].Is(player.AsValue()), "player first");
        Check.Equal("hi", send.Args[1].AsString());
        // Options go third, and the Color property arrives as the key color.
        Check.Equal("red", send.Args[2]["color"].AsString());
        var all = Planted.On(At("Chat"), "sendToAll");
        Chat.SendToAll("all");
        // SendToAll is called with text only, so the options slot at index 1 is empty.
        Check.True(all.Args[1].IsNull, "no options");
        Planted.On(At("Chat"), "relaysChat", true);
        Check.True(Chat.RelaysChat(), "relays");
    }

    public static async Task EventsEmitsNameFirstAndHandsOverListeners()
    {
        // Emit returns a task, so the planted reply is an already completed task for the await to
        // finish on.
        var emit = Planted.On(At("Events"), "emit", Task.CompletedTask);
        // The event name goes first, followed by the remaining arguments in order: "ada", then 2.
        await Events.Emit(EventNames.PlayerChat, "ada", 2);
        Check.Equal(EventNames.PlayerChat, emit.Args[0].AsString());
        Check.Equal("ada", emit.Args[1].AsString());
        Check.Equal(2, emit.Args[2].AsInt());
        var on = Planted.On(At("Events"), "on", "sub-1");
        // On returns the host's subscription value as a JsValue. The handler crosses as a host
        // function, so calling it with "yo" runs the C# lambda and gives "yo!".
        Check.Equal("sub-1", Events.On(EventNames.ChatMessage, new Func<string, string>(text => text + "!")).AsString());
        Check.Equal("function", on.Args[1].Type);
        Check.Equal("yo!", on.Args[1].Invoke("yo").AsString());
        var count = Planted.On(At("Events"), "listenerCount", 3);
        Check.Equal(3.0, Events.ListenerCount(EventNames.ChatMessage));
        Check.Equal(EventNames.ChatMessage, count.Args[0].AsString());
    }

    public static void ExportsAndImportsHandAFunctionOverAndLookItUp()
    {
        var register = Planted.On(At("Exports"), "register", true);
        Check.True(Exports.Register("greet", new Func<string, string>(name => "hi " + name)), "registered");
        Check.Equal("greet", register.Args[0].AsString());
        // The registered delegate is callable from the host side: passing "bo" gives "hi bo".
        Check.Equal("hi bo", register.Args[1].Invoke("bo").AsString());
        var get = Planted.On(At("Exports"), "get", 5);
        Check.Equal(5, Exports.Get("shop", "price").AsInt());
        // Exports.Get sends resource and name in that order, while Imports.Get below is a separate
        // entry taking only the resource.
        Check.Equal("shop price", get.Args[0].AsString() + " " + get.Args[1].AsString());
        var import = Planted.On(At("Imports"), "get", "value");
        Check.Equal("value", Imports.Get("shop").AsString());
        Check.Equal("shop", import.Args[0].AsString());
    }

    public static void GameQuitReachesTheHost()
    {
        var quit = Planted.On(At("Game"), "quit");
        Game.Quit();
        // Quit has no reply, so the only sign it reached the host is exactly one recorded call.
        Check.Equal(1, quit.Calls.Count);
    }

    public static void HttpRoutesAHandlerAndReadsEnabled()
    {
        var route = Planted.On(At("Http"), "route", new { Path = "/ping" });
        // The handler takes no arguments. The host calls it with none and gets 7 back as the
        // number 7.0.
        Check.Equal("/ping", Http.Route("GET", "/ping", new Func<double>(() => 7))["path"].AsString());
        Check.Equal("GET /ping", route.Args[0].AsString() + " " + route.Args[1].AsString());
        Check.Equal(7.0, route.Args[2].Invoke().AsNumber());
        // Enabled is read from the entry's own member, written directly here.
        new JsValue(At("Http")).Set("enabled", true);
        Check.True(Http.Enabled, "enabled");
    }

    public static void LocalesWritesTheDefaultAndTranslates()
    {
        // The static setter writes the entry's defaultLanguage member, and the getter reads it
        // back from there.
        Locales.DefaultLanguage = "de";
        Check.Equal("de", new JsValue(At("Locales"))["defaultLanguage"].AsString());
        Check.Equal("de", Locales.DefaultLanguage);
        var get = Planted.On(At("Locales"), "get", "Hallo");
        Check.Equal("Hallo", Locales.Get("hello"));
        // Get is called with a key only, so the language slot is still sent empty.
        Check.True(get.Args[1].IsNull, "no language");
        var player = new Player();
        var text = Planted.On(At("Locales"), "text", "Hi Ada");
        Check.Equal("Hi Ada", Locales.Text(player, "hi", new { Name = "Ada" }));
        Check.True(text.Args[0].Is(player.AsValue()) && text.Args[1].AsString() == "hi", "player, key");
        Check.Equal("Ada", text.Args[2]["name"].AsString());
    }

    public static async Task MessagesRequestAwaitsTheReplyAndHandles()
    {
        var request = Planted.On(At("Messages"), "request", Task.FromResult<object?>(new { Ok = true }));
        // The planted reply is a finished task holding an anonymous object. Request awaits it and
        // gives the reply as a JsValue indexed by ok.
        var reply = await Check.Soon(Messages.Request("shop", "buy", new[] { 1, 2 }));
        Check.True(reply["ok"], "the reply");
        Check.Equal("shop buy", request.Args[0].AsString() + " " + request.Args[1].AsString());
        // The int array crosses as one host array of length 2.
        Check.Equal(2, request.Args[2].Length);
        var handle = Planted.On(At("Messages"), "handle");
        Messages.Handle("buy", new Func<double, double>(n => n + 1));
        // The handler is invoked from the host with 2 and returns 3.0.
        Check.Equal(3.0, handle.Args[1].Invoke(2).AsNumber());
    }

    public static void QueueListsAndRejectsWithoutAReason()
    {
        Planted.On(At("Queue"), "list", new[] { "a", "b" });
        Check.Equal("b", Queue.List()[1].AsString());
        var priority = Planted.On(At("Queue"), "setPriority", true);
        Check.True(Queue.SetPriority("a", 9), "set");
        Check.Equal("a 9", priority.Args[0].AsString() + " " + priority.Args[1].AsInt());
        var reject = Planted.On(At("Queue"), "reject");
        Queue.Reject("b");
        // Reject leaves the reason out, so slot 1 reads as null.
        Check.True(reject.Args[0].AsString() == "b" && reject.Args[1].IsNull, "no reason");
    }

    public static void RuntimeFlagsAreTheHostsGlobals()
    {
        // IsServer writes the isServer member on the entry. IsClient was never set, so its getter
        // must read the unset member as false.
        HostRuntime.IsServer = true;
        Check.True(new JsValue(At("Runtime"))["isServer"], "written");
        Check.True(HostRuntime.IsServer && !HostRuntime.IsClient, "read back, isClient unset");
        new JsValue(At("Runtime")).Set("apiVersion", "2.1");
        Check.Equal("2.1", HostRuntime.ApiVersion);
    }

    public static void SharedStateSetsListsKeysAndWatches()
    {
        // SharedState is built directly, so its replies are planted on the instance.
        var state = new SharedState();
        var set = Planted.On(state, "set", true);
        Check.True(state.Set("gold", 5), "set");
        Check.True(set.Args[0].AsString() == "gold" && set.Args[1].AsInt() == 5 && set.Args[2].IsNull, "key, value, no options");
        Planted.On(state, "keys", new[] { "gold", "wood" });
        Check.Equal("gold,wood", string.Join(",", state.Keys()));
        var watch = Planted.On(state, "onChange", "w");
        var seen = 0.0;
        // OnChange returns the host's watcher value. Invoking the handed function with 8 runs the
        // Action and sets seen to 8.0.
        Check.Equal("w", state.OnChange("gold", new Action<double>(value => seen = value)).AsString());
        watch.Args[1].Invoke(8);
        Check.Equal(8.0, seen);
    }
}
