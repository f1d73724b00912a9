/*
 * Checks the SDK's own machinery rather than any one binding. It covers how the resource is loaded
 * and how Sdk resolves entry paths. Values converts C# values to JavaScript and back, and
 * delegates and tasks become host functions and promises. It also checks JsValue and JsObject
 * behaviour, host errors surfacing as JsError, and how Log, Console, Timers and Network reach the
 * host. Js is the helper most tests use to see what a C# value turns into on the host side.
 */
using System.Globalization;
using System.Runtime.InteropServices.JavaScript;
using System.Runtime.Loader;
using Rennolor.Core;
using Rennolor.Math;
using Rennolor.Players;
using Rennolor.Runtime;

namespace Rennolor.Tests;

/// <summary>
/// An enum target: Heading.South goes across as "South", and the lower-case "south" still parses
/// back.
/// </summary>
public enum Heading { North, South }

/// <summary>
/// A positional record target: the object {x:1,y:2} converts into it by matching x and y to X and
/// Y.
/// </summary>
public sealed record Point(double X, double Y);

/// <summary>The SDK's own logic: hosting, entries, values, callbacks, wrappers, errors, log, timers and fetch. Lines that only the host can see are checked by host.test.mjs.</summary>
public static class RuntimeTests
{
    /// <summary>
    /// Runs a value through Values.ToJs and wraps the result, so its host type and shape can be
    /// inspected.
    /// </summary>
    private static JsValue Js(object? value) => new JsValue(Values.ToJs(value));

    public static void HostingLoadsTheResourceIntoItsOwnCollectibleContext()
    {
        // The test assembly itself must sit in a collectible context named after the resource id,
        // while the SDK assembly comes from the default context.
        var context = AssemblyLoadContext.GetLoadContext(typeof(RuntimeTests).Assembly)!;
        Check.True(context.IsCollectible, "collectible");
        Check.Equal("rennolor-resource-" + Current.Id, context.Name);
        Check.True(AssemblyLoadContext.GetLoadContext(typeof(Sdk).Assembly) == AssemblyLoadContext.Default, "the SDK comes from the default context");
    }

    public static void SdkCallsGetsSetsAndConstructsThroughTheEntry()
    {
        var add = Planted.On(Sdk.At("core", "Bans"), "add", 7);
        // Call<T> passes the trailing params in order and converts the reply to T, here 7 as an
        // int.
        Check.Equal(7, Sdk.Call<int>("core", "Bans", "add", "steam:1", 2.5));
        Check.Equal("steam:1", add.Args[0].AsString());
        Check.Equal(2.5, add.Args[1].AsNumber());
        Sdk.Call("core", "Bans", "add", "again");
        Check.Equal(2, add.Calls.Count);
        // A lone null is the params array itself; it goes across as one JavaScript null.
        Sdk.Call("core", "Bans", "add", null);
        Check.Equal(3, add.Calls.Count);

        // Set writes a plain member on the entry. Get reads it back, and Live reads it through a
        // fresh lookup.
        Sdk.Set("core", "Bans", "limit", 3);
        Check.Equal(3, Sdk.Get<int>("core", "Bans", "limit"));
        Check.Equal(3, Sdk.Live<JsValue>("core", "Bans")["limit"].AsInt());
        Check.Equal("SharedState", new JsValue(Sdk.Construct("core", "SharedState", 1))["constructor"]["name"].AsString());
    }

    public static void SdkKeepsResolvedPathsWhileLiveReadsAfresh()
    {
        // host.test.mjs plants core.Fresh as a getter that gives a new object on every read.
        Check.True(new JsValue(Sdk.At("core", "Fresh")).Is(new JsValue(Sdk.At("core", "Fresh"))), "At resolves once");
        Check.True(!Sdk.Live<JsValue>("core", "Fresh").Is(Sdk.Live<JsValue>("core", "Fresh")), "Live reads afresh");
    }

    public static void SdkMissingDomainOrEntryIsNotOnThisSide()
    {
        Check.Equal("rennolor.nowhere is not on this side", Check.Throws<InvalidOperationException>(() => Sdk.At("nowhere", "Chat")).Message);
        // Entry names are case-sensitive: "chat" misses the Chat entry, and the message names
        // domain and entry as given.
        Check.Equal("rennolor.core.chat is not on this side", Check.Throws<InvalidOperationException>(() => Sdk.Call("core", "chat", "send")).Message);
    }

    public static void SdkOptionalGivesUndefinedWhileNullStaysNull()
    {
        // Optional turns null into undefined, which includes cannot match against null, while Null
        // is real JavaScript null. So Optional(null) leaves a slot out, and Null sends an explicit
        // null.
        Check.Equal("undefined", Js(Sdk.Optional(null)).Type);
        Check.Equal("undefined", Js(Sdk.Undefined).Type);
        Check.Equal("x", Js(Sdk.Optional("x")).AsString());
        Check.True(Js(Sdk.Null).IsNull, "Null is null");
        Check.True(JsValue.FromJson("[null]").Call("includes", Sdk.Null), "Null is JavaScript null");
        Check.True(!JsValue.FromJson("[null]").Call("includes", Sdk.Optional(null)), "Optional is not JavaScript null");
    }

    public static void ValuesToJavaScript()
    {
        Check.True(Js(null).IsNull, "null");
        // Numbers of any C# width, such as long and float, become plain numbers. Bools stay bools,
        // and enums become their names.
        Check.Equal("[\"a\",1,true,2.5,\"South\"]", Js(new List<object> { "a", 1L, true, 2.5f, Heading.South }).ToJson());
        // Dictionaries become objects whatever their key type, so the int key 0 turns into the
        // property "0".
        Check.Equal("{\"x\":[1,2],\"y\":{\"0\":3}}", Js(new Dictionary<string, object> { ["x"] = new[] { 1, 2 }, ["y"] = new Dictionary<int, byte> { [0] = 3 } }).ToJson());
        // Anonymous objects get camel-cased keys, and a null member is left out entirely rather
        // than written as null.
        Check.Equal("{\"firstName\":\"Ada\",\"age\":36}", Js(new { FirstName = "Ada", Age = 36, Nickname = (string?)null }).ToJson());
        var vector = new Vector3(1, 2, 3);
        Check.True(Js(vector).Is(vector.AsValue()), "a wrapper gives its handle");
        Check.True(Js(JsValue.FromJson("[1]")).IsArray, "a JsValue gives its value");
        Check.Equal("function", Js(new Func<int>(() => 1)).Type);
    }

    public static async Task ValuesFromJavaScript()
    {
        // Nullable targets keep null, and a non-nullable int turns null into 0. Host numbers
        // arrive as doubles and are narrowed, so 4.0 becomes 4.
        Check.Equal(null, Values.FromJs<int?>(null));
        Check.Equal(4, Values.FromJs<int?>(4.0));
        Check.Equal(0, Values.FromJs<int>(null));
        Check.Equal(2L, Values.FromJs<long>(2.0));
        Check.Equal(Heading.South, Values.FromJs<Heading>("south"));
        Check.Equal("1,2,3", string.Join(",", JsValue.FromJson("[1,2,3]").As<int[]>()));
        Check.Equal("a b", string.Join(" ", JsValue.FromJson("[\"a\",\"b\"]").As<IReadOnlyList<string>>()));
        Check.Equal(new Point(1, 2), JsValue.FromJson("{\"x\":1,\"y\":2}").As<Point>());
        // A number read as string gives its text: 5.0 becomes "5".
        Check.Equal("5", Values.FromJs<string>(5.0));
        // Asked for object, a primitive stays a primitive (1.5), while a host object comes back as
        // a JsValue.
        Check.True(Values.FromJs<object>(JsValue.FromJson("{}").Raw) is JsValue, "an object as object is a JsValue");
        Check.Equal(1.5, Values.FromJs<object>(1.5));
        // Asking for Entity picks the wrapper named like the host constructor, so a host Player
        // comes back as Player. A non-object gives null.
        Check.True(Values.FromJs<Entity>(Sdk.Construct("players", "Player")) is Player, "the wrapper named like the class");
        Check.Equal(null, Values.FromJs<Entity>("not an object"));

        Planted.On(Sdk.At("core", "Messages"), "request", Task.FromResult<object?>(new[] { 4, 5 }));
        // A promise reply converts to the requested task type: the int array becomes a List<int>,
        // and index 1 holds 5.
        Check.Equal(5, (await Check.Soon(Sdk.Call<Task<List<int>>>("core", "Messages", "request")))[1]);
        Planted.On(Sdk.At("core", "Messages"), "send", 3);
        // A reply that is not a promise still converts to a task: Task<int> completes with 3, and
        // a plain Task simply completes.
        Check.Equal(3, await Check.Soon(Sdk.Call<Task<int>>("core", "Messages", "send")));
        await Sdk.Call<Task>("core", "Messages", "send");
        // Unanswered, the host gives undefined: a finished task.
        await Sdk.Call<Task>("core", "Messages", "unanswered");
        // Converted to Task<int>, the unanswered reply completes with the default 0.
        Check.Equal(0, await Sdk.Call<Task<int>>("core", "Messages", "unanswered"));
    }

    public static async Task CallbacksRunAsTheirResourceAndMayBeAwaited()
    {
        // The lambda captures Current.Id, so the result shows which resource the callback ran as.
        var function = new Func<double, string>(x => $"{x * 2} as {Current.Id}");
        var handed = Js(function);
        // Converting the same delegate twice gives the same host function.
        Check.True(handed.Is(Js(function)), "one delegate is one function");
        Check.Equal($"6 as {Current.Id}", handed.Invoke(3).AsString());

        var finish = new TaskCompletionSource<string>();
        var slow = new Func<Task<string>>(async () => await finish.Task + "!");
        // Invoking a task-returning delegate from the host gives a pending promise. It resolves
        // only after finish is set, and As<Task<string>> then awaits it.
        var promise = Js(slow).Invoke();
        Check.True(promise.Raw is Task<object>, "a task-returning delegate gives a promise");
        finish.SetResult("done");
        Check.Equal("done!", await Check.Soon(promise.As<Task<string>>()));

        // An exception thrown inside a callback comes back through Invoke as the same exception
        // type with its message.
        var thrown = Check.Throws<ArgumentException>(() => Js(new Action(() => throw new ArgumentException("bad"))).Invoke());
        Check.Equal("bad", thrown.Message);
    }

    public static void JsValueReadsWritesAndEnumerates()
    {
        var value = JsValue.FromJson("{\"rows\":[{\"v\":1},{\"v\":2}],\"name\":\"t\"}");
        // Key order is not relied on, so the keys are sorted before joining.
        Check.Equal("name,rows", string.Join(",", value.Keys.Order()));
        Check.Equal(2, value["rows"].Length);
        Check.Equal(2, value["rows"][1]["v"].AsInt());
        Check.Equal("1,2", string.Join(",", value["rows"].Select(row => row["v"].AsNumber())));
        Check.True(value["missing"]["deeper"].IsNull, "reads through a missing member are null");
        Check.True(value["rows"].IsArray && !value.IsArray, "IsArray");
        Check.Equal("object", value.Type);
        value.Set("flag", true);
        var rows = value["rows"];
        // rows refers to the same host array as value["rows"], so writing through it changes
        // value, as the JSON check below shows.
        rows[0] = JsValue.FromJson("7");
        value["count"] = new JsValue(3.0);
        Check.True(value["flag"], "bool conversion");
        // The + operator on two JsValues adds their numbers: 7 + 3 gives 10.0.
        Check.Equal(10.0, value["rows"][0] + value["count"]);
        // The JSON keeps insertion order, with the new members flag and count after rows and name.
        Check.Equal("{\"rows\":[7,{\"v\":2}],\"name\":\"t\",\"flag\":true,\"count\":3}", value.ToJson());
        // ToString follows JavaScript string conversion: array items are joined by commas, and an
        // object prints as [object Object].
        Check.Equal("7,[object Object]", value["rows"].ToString());
        Check.Equal("null", default(JsValue).ToString());
        Check.Equal("a-b", JsValue.FromJson("[\"a\",\"b\"]").Call("join", "-").AsString());
        Check.True(!default(JsValue), "null reads as false");
        Check.Equal(null, default(JsValue).AsString());
        // Length is 0 for a value that is not an array, even a string.
        Check.Equal(0, new JsValue("text").Length);
        Check.Equal("Not an object", Check.Throws<InvalidOperationException>(() => new JsValue(1.0).Set("x", 1)).Message);
        Check.Equal("Not a function", Check.Throws<InvalidOperationException>(() => default(JsValue).Invoke()).Message);
    }

    public static void JsObjectWrapsByClassNameAndComparesByIdentity()
    {
        var handle = Sdk.Construct("players", "Player");
        // Wrap<Entity> reads the host constructor name and builds the most specific wrapper,
        // Player.
        var player = JsObject.Wrap<Entity>(handle);
        Check.True(player is Player, "Wrap picks Player");
        // == compares host identity, so two wrapper instances over one handle are equal while
        // being distinct C# objects.
        Check.True(player == JsObject.Wrap<Player>(handle) && !ReferenceEquals(player, JsObject.Wrap<Player>(handle)), "one object, two wrappers, equal");
        Check.True(player != new Player(), "two objects differ");
        Check.True(JsObject.Wrap<JsObject>(handle) is Player, "the base type wraps the named class too");
        player.Position = new Vector3(1, 2, 3);
        Check.True(player.Position == player.AsValue()["position"].As<Vector3>(), "a written member reads back");
        // A type that is not a wrapper cannot wrap a host object, and the message names the C#
        // type.
        Check.Equal("String cannot wrap a JavaScript object", Check.Throws<InvalidOperationException>(() => JsObject.Wrap(typeof(string), handle)).Message);
    }

    public static async Task JsErrorCarriesTheHostErrorsNameAndMessage()
    {
        // Calling a missing member raises a host TypeError, which surfaces as JsError keeping the
        // JavaScript error name. ToString puts that name first.
        var thrown = Check.Throws<JsError>(() => JsValue.FromJson("{}").Call("missing"));
        Check.Equal("TypeError", thrown.Name);
        Check.True(thrown.Message.Contains("is not a function"), thrown.Message);
        Check.Equal("TypeError: " + thrown.Message, thrown.ToString());

        // A rejected fetch promise throws the same kind of JsError from the awaited task.
        var rejected = await Check.ThrowsAsync<JsError>(() => Network.Fetch("not a url"));
        Check.Equal("TypeError", rejected.Name);
        Check.True(rejected.Message.Contains("URL"), rejected.Message);
    }

    public static void LogWritesLinesAtTheirLevels()
    {
        // host.test.mjs checks these lines.
        var culture = CultureInfo.CurrentCulture;
        // de-DE writes 1.5 as 1,5, so these lines show how numbers are formatted under a
        // comma-decimal culture. The finally puts the old culture back for the other tests.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Log.Info(1.5);
            Log.Warn(2.5f);
            Log.Error(null);
            Log.Info(false);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        // Output is written in pieces, with \r\n and \n endings and a last part with no newline.
        // It is then flushed twice, the second time with nothing new written.
        Console.Write("first\r\nsecond");
        Console.Write(" part\n");
        Console.Write("tail");
        Console.Out.Flush();
        Console.Out.Flush();
    }

    public static async Task TimersFireRepeatAndClear()
    {
        var fired = new TaskCompletionSource<bool>();
        // A 1 ms timeout fires once and completes the awaited task.
        Timers.SetTimeout(new Action(() => fired.TrySetResult(true)), 1);
        await Check.Soon(fired.Task);

        var ticks = 0;
        var ticked = new TaskCompletionSource<bool>();
        JsValue interval = default;
        // interval is assigned before the callback can run, so the third tick can clear it from
        // inside, and ticks must stop at 3.
        interval = Timers.SetInterval(new Action(() => { if (++ticks == 3) { Timers.ClearInterval(interval); ticked.SetResult(true); } }), 1);
        await Check.Soon(ticked.Task);

        var cleared = false;
        // The timeout is cleared right after it is set. The 30 ms Delay gives it, and any extra
        // interval tick, time to show up before the checks.
        Timers.ClearTimeout(Timers.SetTimeout(new Action(() => cleared = true), 1));
        await Timers.Delay(30);
        Check.Equal(3, ticks);
        Check.True(!cleared, "a cleared timeout never fires");
    }

    public static async Task NetworkFetchesJsonAndText()
    {
        // data: URLs let fetch run without a network, and %20 decodes to a space.
        var text = await Check.Soon(Network.Fetch("data:text/plain,hello%20there"));
        Check.Equal("hello there", await Check.Soon(Network.Text(text)));
        var json = await Check.Soon(Network.Fetch("data:application/json,{\"a\":[1,2]}", new { Method = "GET" }));
        // The JSON body parses to a host object, and a[1] reads 2.
        Check.Equal(2, (await Check.Soon(Network.Json(json)))["a"][1].AsInt());
    }
}
