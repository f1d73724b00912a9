/*
 * Exercises the ui domain's bindings by planting members on domain entries, or on instances such
 * as screens, clips and elements, then calling the C# wrappers and checking both what they return
 * and what the planted member received. Each test plants a member with Planted.On, whose result
 * records the call's arguments, and only then calls the wrapper that reaches it, so planting must
 * come first. Sent flattens those recorded arguments into one comparable string. Recorded handler
 * arguments are invoked afterwards to prove that the C# delegate still runs when called from the
 * host side.
 */
using Rennolor.Math;
using Rennolor.Players;
using Rennolor.Ui;

namespace Rennolor.Tests;

/// <summary>The ui domain's bindings, against members planted on the stand-in's entries and instances.</summary>
public static class UiTests
{
    /// <summary>
    /// Looks up a ui domain entry by name, such as "Hud"; every planted member and every plain
    /// property in these tests lives on the object it returns.
    /// </summary>
    private static object Ui(string name) => Sdk.At("ui", name);

    /// <summary>The last call's arguments as text: an object as JSON, a function as "fn", a left-out one as "-",
    /// trailing left-out ones dropped.</summary>
    private static string Sent(Planted planted) => string.Join(",", planted.Args.Select(a => a.IsNull ? "-" : a.Type == "object" ? a.ToJson() : a.Type == "function" ? "fn" : a.ToString())).TrimEnd(',', '-');

    public static void HudShowsBannersStartsEffectsAndHints()
    {
        var banner = Planted.On(Ui("Hud"), "showBanner", true);
        Check.True(Hud.ShowBanner("Hi", priority: 2), "showBanner answers");
        // The named priority argument skips the second parameter, so the host receives "Hi", a gap
        // and 2; Sent prints the gap as "-" and keeps it because only trailing gaps are trimmed.
        Check.Equal("Hi,-,2", Sent(banner));
        var effect = Planted.On(Ui("Hud"), "startEffect", 4);
        // The host's number comes back as a double, hence 4.0, while both anonymous objects are
        // sent as objects rather than text.
        Check.Equal(4.0, Hud.StartEffect("blur", new { Strength = 0.5 }, new { Fade = 1 }));
        // The expected JSON shows property names arriving in camelCase: Strength becomes strength
        // and Fade becomes fade.
        Check.Equal("blur,{\"strength\":0.5},{\"fade\":1}", Sent(effect));
        Planted.On(Ui("Hud"), "showTutorialHint", "hint-1");
        Check.Equal("hint-1", Hud.ShowTutorialHint());
    }

    public static void ActionHintCreatesWithAHandlerAndListsKeys()
    {
        var pressed = 0;
        var create = Planted.On(Ui("ActionHint"), "create", 7);
        Check.Equal(7.0, ActionHint.Create(new { Key = "E" }, new Action(() => pressed++)));
        Check.Equal("{\"key\":\"E\"},fn", Sent(create));
        // Calling the recorded second argument runs the C# lambda, which moves pressed from 0 to
        // 1.
        create.Args[1].Invoke();
        Check.Equal(1, pressed);
        Planted.On(Ui("ActionHint"), "keys", new[] { "a", "b" });
        Check.Equal("a b", string.Join(" ", ActionHint.Keys()));
    }

    public static void ActionMenuOpensSelectsAndReadsTheSelection()
    {
        var open = Planted.On(Ui("ActionMenu"), "open", 2);
        Check.Equal(2.0, ActionMenu.Open(new { Title = "Shop" }));
        // Only the options were passed, yet Args still holds a second slot, which is empty where
        // the handler would go.
        Check.True(open.Args[1].IsNull, "the handler left out");
        var select = Planted.On(Ui("ActionMenu"), "select", true);
        Check.True(ActionMenu.Select(2, "buy"), "select answers");
        Check.Equal("2,buy", Sent(select));
        Planted.On(Ui("ActionMenu"), "selected", "buy");
        Check.Equal("buy", ActionMenu.Selected(2));
    }

    public static void BookOpensToANullableIdAndWrites()
    {
        var open = Planted.On(Ui("Book"), "open", 3);
        // Open returns a nullable double so that a host answer of null can be represented; here
        // the planted 3 arrives as 3.0.
        Check.Equal<double?>(3, Book.Open());
        Check.True(open.Args[0].IsNull, "options left out");
        Planted.On(Ui("Book"), "currentBook", null);
        // With the planted member answering null, CurrentBook returns null instead of a number.
        Check.Equal(null, Book.CurrentBook());
        var write = Planted.On(Ui("Book"), "write", true);
        Check.True(Book.Write(true, 2), "write answers");
        Check.Equal("true,2", Sent(write));
    }

    public static void CompassReadsItsMembersAndWritesVisible()
    {
        // Wraps the Compass entry so its members can be written directly, without planting
        // functions, because MarkerTotal and Visible are plain properties kept on the entry.
        var compass = new JsValue(Ui("Compass"));
        compass.Set("markerTotal", 4);
        Check.Equal(4.0, Compass.MarkerTotal);
        Compass.Visible = true;
        // Checks both directions: the setter wrote the entry's visible member, and the getter
        // reads the same member back as true.
        Check.True(compass["visible"].AsBool() && Compass.Visible, "visible written and read back");
    }

    public static void KeyBindsAHandlerInAStateAndLabelsKeys()
    {
        var pressed = 0;
        var bind = Planted.On(Ui("Key"), "bind", true);
        Check.True(Key.Bind("F", "down", new Action(() => pressed++)), "bind answers");
        Check.Equal("F,down,fn", Sent(bind));
        bind.Args[2].Invoke();
        Check.Equal(1, pressed);
        Planted.On(Ui("Key"), "getLabel", "F");
        Check.Equal("F", Key.GetLabel(70));
    }

    public static void ControlsBlockActionsAndReadTheCursor()
    {
        // Planted without a result, because BlockAction returns nothing; only the recorded
        // argument is checked.
        var block = Planted.On(Ui("Controls"), "blockAction");
        Controls.BlockAction("jump");
        Check.Equal("jump", Sent(block));
        Planted.On(Ui("Controls"), "isCursorVisible", true);
        Check.True(Controls.IsCursorVisible(), "isCursorVisible answers");
        Planted.On(Ui("Controls"), "cursorPosition", new { X = 10, Y = 20 });
        // CursorPosition returns a host object indexed by camelCase name, so Y is read as "y" and
        // gives 20.
        Check.Equal(20, Controls.CursorPosition()["y"].AsInt());
    }

    public static void KeybindsAddsCategoriesAndHandsHandlers()
    {
        var add = Planted.On(Ui("Keybinds"), "addCategory", "tools");
        Check.Equal("tools", Keybinds.AddCategory("tools", "Tools"));
        Check.Equal("tools,Tools", Sent(add));
        var on = Planted.On(Ui("Keybinds"), "on", true);
        Check.True(Keybinds.On("tools.grab", handler: new Action(() => { })), "on answers");
        // Only the handler was named, so the middle parameter is a gap and Sent gives
        // "tools.grab,-,fn".
        Check.Equal("tools.grab,-,fn", Sent(on));
        Planted.On(Ui("Keybinds"), "categories", new[] { "tools", "cam" });
        Check.Equal("tools cam", string.Join(" ", Keybinds.Categories()));
    }

    public static void WebOpensViewsAndHandsEventHandlers()
    {
        var open = Planted.On(Ui("Web"), "open", 5);
        Check.Equal(5.0, Web.Open("https://x.test", new { Width = 300 }));
        Check.Equal("https://x.test,{\"width\":300}", Sent(open));
        string? got = null;
        var on = Planted.On(Ui("Web"), "on", true);
        Check.True(Web.On(5, "ready", new Action<string>(text => got = text)), "on answers");
        Check.Equal("5,ready,fn", Sent(on));
        // Invoking the recorded function with "hi" converts the text to the handler's string
        // parameter, and the lambda stores it in got.
        on.Args[2].Invoke("hi");
        Check.Equal("hi", got);
        Planted.On(Ui("Web"), "nearestWorldScreen", null);
        Check.Equal(null, Web.NearestWorldScreen(new Vector3(1, 2, 3)));
    }

    public static void LoadingScreenShowsACoverAndReadsItsProgress()
    {
        var show = Planted.On(Ui("LoadingScreen"), "show", true);
        Check.True(LoadingScreen.Show("gui/cover.html"), "show answers");
        Check.Equal("gui/cover.html", Sent(show));
        var cover = new JsValue(Ui("LoadingScreen"));
        cover.Set("stage", "assets");
        cover.Set("percent", 40);
        Check.Equal("assets 40", LoadingScreen.Stage + " " + LoadingScreen.Percent);
    }

    public static void NativeUIGivesScreensClipsAndElementsThatAnswer()
    {
        // The screen, root clip, button and element are created in C# and then planted as answers,
        // so the checks can compare the wrappers' results with them.
        var screen = new NativeScreen();
        var root = new NativeClip();
        // CreateScreen's Root is read from the screen's root member, which is why that member is
        // set before CreateScreen is called.
        screen.AsValue().Set("root", root);
        var create = Planted.On(Ui("NativeUI"), "createScreen", screen);
        Check.True(NativeUI.CreateScreen().Root == root && create.Args[0].IsNull, "the screen and its root clip");
        var host = Planted.On(screen, "host", 1);
        Check.Equal(1, screen.Host("resize", 2, 3).AsInt());
        Check.Equal("resize,2,3", Sent(host));
        var button = new NativeClip();
        Planted.On(root, "attach", button);
        Check.True(root.Attach("Button") == button, "attach gives the clip");
        var invoke = Planted.On(root, "invoke", "done");
        // An explicit null in the middle is kept as a gap, so Sent yields "play,-,1,2".
        Check.Equal("done", root.Invoke("play", null, 1, 2).AsString());
        Check.Equal("play,-,1,2", Sent(invoke));
        var element = new NativeElement();
        var find = Planted.On(Ui("NativeUI"), "element", element);
        Check.True(NativeUI.Element("hud") == element && find.Args[1].IsNull, "the element by name");
        var on = Planted.On(element, "on");
        element.On("show", new Action(() => { }));
        Check.Equal("show,fn", Sent(on));
    }

    public static void NoClipEnablesFocusesAndGivesVectors()
    {
        var position = new Vector3(1, 2, 3);
        Planted.On(Ui("NoClip"), "getPosition", position);
        Check.True(NoClip.GetPosition() == position, "getPosition gives the Vector3");
        var focus = Planted.On(Ui("NoClip"), "focus", true);
        Check.True(NoClip.Focus(position), "focus answers");
        // Is checks that the host received the Vector3's own value, and the distance parameter is
        // empty.
        Check.True(focus.Args[0].Is(position.AsValue()) && focus.Args[1].IsNull, "the target, the distance left out");
        var enable = Planted.On(Ui("NoClip"), "enable", "session-1");
        Check.Equal("session-1", NoClip.Enable(new { Speed = 4 }));
        Check.Equal("{\"speed\":4}", Sent(enable));
    }

    public static void CharacterCreatorOpensPreviewsAndLooks()
    {
        var open = Planted.On(Ui("CharacterCreator"), "open", true);
        Check.True(CharacterCreator.Open() && open.Args[0].IsNull, "open with options left out");
        var preview = Planted.On(Ui("CharacterCreator"), "preview", false);
        // Preview returns the planted false unchanged, so the negated result passes.
        Check.True(!CharacterCreator.Preview(new { Hair = 3 }), "preview answers false");
        Check.Equal("{\"hair\":3}", Sent(preview));
        Planted.On(Ui("CharacterCreator"), "look", new { Zoom = 2 });
        Check.Equal(2, CharacterCreator.Look()["zoom"].AsInt());
    }

    public static void LocalVoiceReadsStateAndRequestsATier()
    {
        Planted.On(Ui("LocalVoice"), "isMuted", true);
        Planted.On(Ui("LocalVoice"), "getTier", "proximity");
        Check.True(LocalVoice.IsMuted() && LocalVoice.GetTier() == "proximity", "isMuted and getTier answer");
        var request = Planted.On(Ui("LocalVoice"), "requestTier");
        LocalVoice.RequestTier("radio");
        Check.Equal("radio", Sent(request));
        var zones = Planted.On(Ui("LocalVoice"), "setZones");
        LocalVoice.SetZones(new[] { "a", "b" });
        // The zone list travels as a single argument, so Sent prints the whole array as one JSON
        // value.
        Check.Equal("[\"a\",\"b\"]", Sent(zones));
    }

    public static void ThirdPersonReadsAndSetsTheMode()
    {
        // Mode is read from the entry's mode member, so writing that member is enough and no
        // function is planted.
        new JsValue(Ui("ThirdPerson")).Set("mode", "forced");
        Check.Equal("forced", ThirdPerson.Mode);
        var set = Planted.On(Ui("ThirdPerson"), "setMode");
        ThirdPerson.SetMode("first");
        Check.Equal("first", Sent(set));
    }

    public static void FreecamReadsAndSetsEnabled()
    {
        new JsValue(Ui("Freecam")).Set("enabled", true);
        Check.True(Freecam.Enabled, "enabled is read");
        var set = Planted.On(Ui("Freecam"), "setEnabled");
        Freecam.SetEnabled(false);
        Check.Equal("false", Sent(set));
    }

    public static void CameraStartsShotsForAPlayerAndReadsThePose()
    {
        var player = new Player();
        var start = Planted.On(Ui("Camera"), "startShot", true);
        Check.True(Camera.StartShot(player), "startShot answers");
        Check.True(start.Args[0].Is(player.AsValue()) && start.Args[1].IsNull, "the player, the shot left out");
        var path = Planted.On(Ui("Camera"), "playPath", true);
        Check.True(Camera.PlayPath(new[] { 1, 2 }, new { Loop = true }), "playPath answers");
        Check.Equal("[1,2],{\"loop\":true}", Sent(path));
        var at = new Vector3(1, 2, 3);
        Planted.On(Ui("Camera"), "getPose", new { Position = at });
        // The pose object still holds the Vector3 value it was built with, which Is confirms
        // through its position member.
        Check.True(Camera.GetPose()["position"].Is(at.AsValue()), "the pose's position");
    }

    public static void NameplatesLabelsAnEntityAndReadsTheMode()
    {
        var label = Planted.On(Ui("Nameplates"), "setLabel");
        // setLabel was planted without an answer, so SetLabel returns null; color: skips the third
        // parameter, which shows as "-".
        Check.Equal(null, Nameplates.SetLabel(3, "Ace", color: "red"));
        Check.Equal("3,Ace,-,red", Sent(label));
        Planted.On(Ui("Nameplates"), "getMode", "compact");
        Check.Equal("compact", Nameplates.GetMode());
        var visible = Planted.On(Ui("Nameplates"), "setVisible");
        Nameplates.SetVisible(false);
        Check.Equal("false", Sent(visible));
    }

    public static void EmoteWheelAssignsSlotsAndReadsThem()
    {
        Planted.On(Ui("EmoteWheel"), "getSlots", new[] { 4, 5 });
        Check.Equal("4,5", string.Join(",", EmoteWheel.GetSlots()!));
        Planted.On(Ui("EmoteWheel"), "getSlots", null);
        // Planting getSlots again with null replaces the earlier answer, and GetSlots then returns
        // null rather than an empty array.
        Check.Equal(null, EmoteWheel.GetSlots());
        var slot = Planted.On(Ui("EmoteWheel"), "assignSlot", true);
        Check.True(EmoteWheel.AssignSlot(2, 9), "assignSlot answers");
        Check.Equal("2,9", Sent(slot));
        var slots = Planted.On(Ui("EmoteWheel"), "assignSlots", true);
        EmoteWheel.AssignSlots(new[] { 1, 2 });
        Check.Equal("[1,2]", Sent(slots));
    }

    public static void DiscordSetsTheCardAndReadsTheUser()
    {
        var button = Planted.On(Ui("Discord"), "setButton");
        Discord.SetButton("Join", "https://x.test");
        Check.Equal("Join,https://x.test", Sent(button));
        var presence = Planted.On(Ui("Discord"), "setPresence", true);
        Check.True(Discord.SetPresence() && presence.Args[0].IsNull, "setPresence with options left out");
        Planted.On(Ui("Discord"), "getUserId", null);
        Check.Equal(null, Discord.GetUserId());
        Planted.On(Ui("Discord"), "setAssets", new { Large = "logo" });
        // SetAssets returns a nullable value, which the test unwraps with Value before reading
        // large from the host's answer.
        Check.Equal("logo", Discord.SetAssets(new { Large = "logo" })!.Value["large"].AsString());
    }
}
