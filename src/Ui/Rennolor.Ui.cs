namespace Rennolor.Ui {
    using System; using System.Collections.Generic; using System.Runtime.InteropServices; using System.Runtime.InteropServices.JavaScript;
    /// <summary>HUD and combat notices, custom effects, tutorial hints and HUD parts.</summary>
    public static class Hud
    {
        /// <summary>Whether the player is in dialogue.</summary>
        public static bool InConversation() => Sdk.Call<bool>("ui","Hud","inConversation");
        /// <summary>Show a notification.</summary>
        public static bool ShowNotification(object message) => Sdk.Call<bool>("ui","Hud","showNotification",message);
        /// <summary>Show a banner.</summary>
        public static bool ShowBanner(object message,object durationMs=null,object priority=null) => Sdk.Call<bool>("ui","Hud","showBanner",message,Sdk.Optional(durationMs),Sdk.Optional(priority));
        /// <summary>Hide the banner.</summary>
        public static bool HideBanner() => Sdk.Call<bool>("ui","Hud","hideBanner");
        /// <summary>A HUD part's bounds as <c>{x,y,width,height,visible}</c>.</summary>
        public static JsValue Rect(object part) => Sdk.Call<JsValue>("ui","Hud","rect",part);
        /// <summary>Notify a perk use.</summary>
        public static bool NotifyPerkUse(object iconName,object name) => Sdk.Call<bool>("ui","Hud","notifyPerkUse",iconName,name);
        /// <summary>Notify a perk.</summary>
        public static bool NotifyPerk(object iconName,object name) => Sdk.Call<bool>("ui","Hud","notifyPerk",iconName,name);
        /// <summary>Notify a combo.</summary>
        public static bool NotifyCombo(object iconName,object name) => Sdk.Call<bool>("ui","Hud","notifyCombo",iconName,name);
        /// <summary>Notify reputation by event id.</summary>
        public static bool NotifyReputation(object eventId,object message) => Sdk.Call<bool>("ui","Hud","notifyReputation",eventId,message);
        /// <summary>Notify an event result.</summary>
        public static bool NotifyEventResult(object type,object result,object name) => Sdk.Call<bool>("ui","Hud","notifyEventResult",type,result,name);
        /// <summary>Notify XP gain.</summary>
        public static bool NotifyXp(object stat,object statName,object type=null) => Sdk.Call<bool>("ui","Hud","notifyXp",stat,statName,Sdk.Optional(type));
        /// <summary>Show a tutorial topic.</summary>
        public static bool ShowTutorial(object name) => Sdk.Call<bool>("ui","Hud","showTutorial",name);
        /// <summary>Hide a tutorial topic.</summary>
        public static bool HideTutorial(object name) => Sdk.Call<bool>("ui","Hud","hideTutorial",name);
        /// <summary>Close the tutorial viewer.</summary>
        public static bool CloseTutorial() => Sdk.Call<bool>("ui","Hud","closeTutorial");
        /// <summary>Hide the active tutorial hint.</summary>
        public static bool HideCodexHint() => Sdk.Call<bool>("ui","Hud","hideCodexHint");
        /// <summary>Clear notifications.</summary>
        public static bool ClearNotifications() => Sdk.Call<bool>("ui","Hud","clearNotifications");
        /// <summary>Show the shooting contest.</summary>
        public static bool ShowShootingContest(object table=null) => Sdk.Call<bool>("ui","Hud","showShootingContest",Sdk.Optional(table));
        /// <summary>Update the shooting contest.</summary>
        public static bool UpdateShootingContest(object table) => Sdk.Call<bool>("ui","Hud","updateShootingContest",table);
        /// <summary>Hide the shooting contest.</summary>
        public static bool HideShootingContest() => Sdk.Call<bool>("ui","Hud","hideShootingContest");
        /// <summary>Show a shooting hit at a screen point.</summary>
        public static bool ShowShootingHit(object x,object y) => Sdk.Call<bool>("ui","Hud","showShootingHit",x,y);
        /// <summary>Show the horse contest.</summary>
        public static bool ShowHorseContest(object table=null) => Sdk.Call<bool>("ui","Hud","showHorseContest",Sdk.Optional(table));
        /// <summary>Update the horse contest.</summary>
        public static bool UpdateHorseContest(object playerScore) => Sdk.Call<bool>("ui","Hud","updateHorseContest",playerScore);
        /// <summary>Hide the horse contest.</summary>
        public static bool HideHorseContest() => Sdk.Call<bool>("ui","Hud","hideHorseContest");
        /// <summary>Show or hide a HUD part.</summary>
        public static bool SetHudPart(object name,object visible) => Sdk.Call<bool>("ui","Hud","setHudPart",name,visible);
        /// <summary>Whether a HUD part is shown.</summary>
        public static bool HudPartShown(object name) => Sdk.Call<bool>("ui","Hud","hudPartShown",name);
        /// <summary>Turn the inner voice on or off.</summary>
        public static void SetInnerVoice(object enabled) => Sdk.Call("ui","Hud","setInnerVoice",enabled);
        /// <summary>Whether the inner voice is on.</summary>
        public static bool InnerVoiceOn() => Sdk.Call<bool>("ui","Hud","innerVoiceOn");
        /// <summary>Turn cutscenes on or off.</summary>
        public static void SetCutscenes(object enabled) => Sdk.Call("ui","Hud","setCutscenes",enabled);
        /// <summary>Whether cutscenes are on.</summary>
        public static bool CutscenesOn() => Sdk.Call<bool>("ui","Hud","cutscenesOn");
        /// <summary>Turn XP notices on or off.</summary>
        public static void SetXpNotices(object enabled) => Sdk.Call("ui","Hud","setXpNotices",enabled);
        /// <summary>Whether XP notices are on.</summary>
        public static bool XpNoticesOn() => Sdk.Call<bool>("ui","Hud","xpNoticesOn");
        /// <summary>Turn horse comparison on or off.</summary>
        public static void SetHorseCompare(object enabled) => Sdk.Call("ui","Hud","setHorseCompare",enabled);
        /// <summary>Whether horse comparison is on.</summary>
        public static bool IsHorseCompare() => Sdk.Call<bool>("ui","Hud","isHorseCompare");
        /// <summary>Set character stat rows.</summary>
        public static void SetCharacterStats(object rows) => Sdk.Call("ui","Hud","setCharacterStats",rows);
        /// <summary>Character stat rows.</summary>
        public static JsValue CharacterStats() => Sdk.Call<JsValue>("ui","Hud","characterStats");
        /// <summary>The custom HUD effect catalogue.</summary>
        public static JsValue EffectList() => Sdk.Call<JsValue>("ui","Hud","effectList");
        /// <summary>Start a custom effect and return its handle.</summary>
        public static double StartEffect(object effect,object @params,object options=null) => Sdk.Call<double>("ui","Hud","startEffect",effect,@params,Sdk.Optional(options));
        /// <summary>Change a custom effect.</summary>
        public static bool ChangeEffect(object handle,object @params,object options=null) => Sdk.Call<bool>("ui","Hud","changeEffect",handle,@params,Sdk.Optional(options));
        /// <summary>End a custom effect.</summary>
        public static bool EndEffect(object handle,object options=null) => Sdk.Call<bool>("ui","Hud","endEffect",handle,Sdk.Optional(options));
        /// <summary>End all custom effects.</summary>
        public static double EndAllEffects() => Sdk.Call<double>("ui","Hud","endAllEffects");
        /// <summary>Whether an effect handle is running.</summary>
        public static bool EffectRunning(object handle) => Sdk.Call<bool>("ui","Hud","effectRunning",handle);
        /// <summary>A world point on screen as a point, or null when offscreen.</summary>
        public static JsValue WorldToScreen(object point) => Sdk.Call<JsValue>("ui","Hud","worldToScreen",point);
        /// <summary>Show a tutorial hint and return its id.</summary>
        public static string ShowTutorialHint(object options=null) => Sdk.Call<string>("ui","Hud","showTutorialHint",Sdk.Optional(options));
        /// <summary>Hide a tutorial hint.</summary>
        public static bool HideTutorialHint(object id) => Sdk.Call<bool>("ui","Hud","hideTutorialHint",id);
        /// <summary>Whether a tutorial hint is shown.</summary>
        public static bool IsTutorialHintShown(object id=null) => Sdk.Call<bool>("ui","Hud","isTutorialHintShown",Sdk.Optional(id));
    }
    /// <summary>The action hint stack, with per-hint key handlers.</summary>
    public static class ActionHint
    {
        /// <summary>Create an action hint.</summary>
        public static double Create(object options=null,Delegate handler=null) => Sdk.Call<double>("ui","ActionHint","create",Sdk.Optional(options),Sdk.Optional(handler));
        /// <summary>Set a hint's text.</summary>
        public static bool SetText(object id,object text) => Sdk.Call<bool>("ui","ActionHint","setText",id,text);
        /// <summary>Enable or disable a hint.</summary>
        public static bool SetEnabled(object id,object enabled) => Sdk.Call<bool>("ui","ActionHint","setEnabled",id,enabled);
        /// <summary>Remove a hint.</summary>
        public static bool Remove(object id) => Sdk.Call<bool>("ui","ActionHint","remove",id);
        /// <summary>Hint ids in registration order.</summary>
        public static string[] Keys() => Sdk.Call<string[]>("ui","ActionHint","keys");
        /// <summary>Currently shown hint texts, in the order shown.</summary>
        public static JsValue Shown() => Sdk.Call<JsValue>("ui","ActionHint","shown");
        /// <summary>Hint keys as displayed, in the order shown.</summary>
        public static string[] ShownKeys() => Sdk.Call<string[]>("ui","ActionHint","shownKeys");
        /// <summary>Whether a game key is bound to an action hint.</summary>
        public static bool IsKeyInUse(object key) => Sdk.Call<bool>("ui","ActionHint","isKeyInUse",key);
    }
    /// <summary>Action menus, with selection events.</summary>
    public static class ActionMenu
    {
        /// <summary>Open an action menu.</summary>
        public static double Open(object options=null,Delegate handler=null) => Sdk.Call<double>("ui","ActionMenu","open",Sdk.Optional(options),Sdk.Optional(handler));
        /// <summary>Close a menu.</summary>
        public static bool Close(object id) => Sdk.Call<bool>("ui","ActionMenu","close",id);
        /// <summary>Select an entry.</summary>
        public static bool Select(object id,object entryId) => Sdk.Call<bool>("ui","ActionMenu","select",id,entryId);
        /// <summary>The selected entry id, or null.</summary>
        public static string Selected(object id) => Sdk.Call<string>("ui","ActionMenu","selected",id);
    }
    /// <summary>The book viewer.</summary>
    public static class Book
    {
        /// <summary>Open a book.</summary>
        public static double? Open(object options=null) => Sdk.Call<double?>("ui","Book","open",Sdk.Optional(options));
        /// <summary>Close the viewer.</summary>
        public static bool Close() => Sdk.Call<bool>("ui","Book","close");
        /// <summary>Allow or refuse reading the currently open book.</summary>
        public static bool SetReadable(object value) => Sdk.Call<bool>("ui","Book","setReadable",value);
        /// <summary>Replace the page contents of the currently open book.</summary>
        public static bool SetPages(object pages) => Sdk.Call<bool>("ui","Book","setPages",pages);
        /// <summary>Let the player write on a book.</summary>
        public static bool Write(object enabled,object page=null) => Sdk.Call<bool>("ui","Book","write",enabled,Sdk.Optional(page));
        /// <summary>The currently open book, or null.</summary>
        public static double? CurrentBook() => Sdk.Call<double?>("ui","Book","currentBook");
        /// <summary>The last failed open, or null.</summary>
        public static string LastFailure() => Sdk.Call<string>("ui","Book","lastFailure");
        /// <summary>The shipped SWF for a <c>book/</c>-relative image path.</summary>
        public static string Image(object path) => Sdk.Call<string>("ui","Book","image",path);
    }
    /// <summary>The journal compass strip.</summary>
    public static class Compass
    {
        /// <summary>The number of configured compass markers.</summary>
        public static double MarkerTotal => Sdk.Get<double>("ui","Compass","markerTotal");
        /// <summary>Whether the compass strip is visible.</summary>
        public static bool Visible { get=>Sdk.Get<bool>("ui","Compass","visible"); set=>Sdk.Set("ui","Compass","visible",value); }
    }
    /// <summary>Game key bindings.</summary>
    public static class Key
    {
        /// <summary>The keyboard label for a key code or name.</summary>
        public static string GetLabel(object key) => Sdk.Call<string>("ui","Key","getLabel",key);
        /// <summary>Bind a handler to a key, in a state of <c>down</c>, <c>up</c> or <c>both</c>.</summary>
        public static bool Bind(object key,object stateOrHandler=null,Delegate handler=null) => Sdk.Call<bool>("ui","Key","bind",key,Sdk.Optional(stateOrHandler),Sdk.Optional(handler));
        /// <summary>Remove a key handler in a state, or every handler for the key.</summary>
        public static bool Unbind(object key,object state=null,Delegate handler=null) => Sdk.Call<bool>("ui","Key","unbind",key,Sdk.Optional(state),Sdk.Optional(handler));
        /// <summary>Whether a key is held.</summary>
        public static bool IsDown(object key) => Sdk.Call<bool>("ui","Key","isDown",key);
    }
    /// <summary>Player controls and cursor.</summary>
    public static class Controls
    {
        /// <summary>Disable player controls.</summary>
        public static void Disable() => Sdk.Call("ui","Controls","disable");
        /// <summary>Enable player controls.</summary>
        public static void Enable() => Sdk.Call("ui","Controls","enable");
        /// <summary>Whether player controls are enabled.</summary>
        public static bool IsEnabled() => Sdk.Call<bool>("ui","Controls","isEnabled");
        /// <summary>Show the cursor.</summary>
        public static void ShowCursor() => Sdk.Call("ui","Controls","showCursor");
        /// <summary>Hide the cursor.</summary>
        public static void HideCursor() => Sdk.Call("ui","Controls","hideCursor");
        /// <summary>Whether the cursor is visible.</summary>
        public static bool IsCursorVisible() => Sdk.Call<bool>("ui","Controls","isCursorVisible");
        /// <summary>The cursor position.</summary>
        public static JsValue CursorPosition() => Sdk.Call<JsValue>("ui","Controls","cursorPosition");
        /// <summary>Block a gameplay action.</summary>
        public static void BlockAction(object action) => Sdk.Call("ui","Controls","blockAction",action);
        /// <summary>Unblock a gameplay action.</summary>
        public static void UnblockAction(object action) => Sdk.Call("ui","Controls","unblockAction",action);
    }
    /// <summary>The RENNOLOR keybinds rebind API.</summary>
    public static class Keybinds
    {
        /// <summary>Register a keybind category and return its id.</summary>
        public static string AddCategory(object id,object label) => Sdk.Call<string>("ui","Keybinds","addCategory",id,label);
        /// <summary>Register a bind, or update an existing bind.</summary>
        public static bool Add(object id,object options=null) => Sdk.Call<bool>("ui","Keybinds","add",id,Sdk.Optional(options));
        /// <summary>Remove a registered bind.</summary>
        public static bool Remove(object id) => Sdk.Call<bool>("ui","Keybinds","remove",id);
        /// <summary>A registered bind as <c>{id,category,label,binding,defaultBinding}</c>.</summary>
        public static JsValue Get(object id) => Sdk.Call<JsValue>("ui","Keybinds","get",id);
        /// <summary>Every registered bind.</summary>
        public static JsValue List() => Sdk.Call<JsValue>("ui","Keybinds","list");
        /// <summary>Registered category ids, in registration order.</summary>
        public static string[] Categories() => Sdk.Call<string[]>("ui","Keybinds","categories");
        /// <summary>Set a bind's combination — omit to clear it.</summary>
        public static bool Set(object id,object binding=null) => Sdk.Call<bool>("ui","Keybinds","set",id,Sdk.Optional(binding));
        /// <summary>Reset a bind to its default key.</summary>
        public static bool Reset(object id) => Sdk.Call<bool>("ui","Keybinds","reset",id);
        /// <summary>Dispatch a bind when its combination is active.</summary>
        public static bool On(object id,object stateOrHandler=null,Delegate handler=null) => Sdk.Call<bool>("ui","Keybinds","on",id,Sdk.Optional(stateOrHandler),Sdk.Optional(handler));
        /// <summary>Remove a bind handler in a state, or every handler for the bind.</summary>
        public static bool Off(object id,object state=null,Delegate handler=null) => Sdk.Call<bool>("ui","Keybinds","off",id,Sdk.Optional(state),Sdk.Optional(handler));
    }
    /// <summary>Web view windows and world UI.</summary>
    public static class Web
    {
        /// <summary>Open a web view and return its id.</summary>
        public static double Open(object url,object options=null) => Sdk.Call<double>("ui","Web","open",url,Sdk.Optional(options));
        /// <summary>Close a web view.</summary>
        public static bool Close(object viewId) => Sdk.Call<bool>("ui","Web","close",viewId);
        /// <summary>Show a web view.</summary>
        public static bool Show(object viewId) => Sdk.Call<bool>("ui","Web","show",viewId);
        /// <summary>Hide a web view.</summary>
        public static bool Hide(object viewId) => Sdk.Call<bool>("ui","Web","hide",viewId);
        /// <summary>Focus a web view.</summary>
        public static bool Focus(object viewId,object focused=null) => Sdk.Call<bool>("ui","Web","focus",viewId,Sdk.Optional(focused));
        /// <summary>Whether a RENNOLOR web view is focused.</summary>
        public static bool AnyFocused() => Sdk.Call<bool>("ui","Web","anyFocused");
        /// <summary>Whether a web view is visible.</summary>
        public static bool IsVisible(object viewId) => Sdk.Call<bool>("ui","Web","isVisible",viewId);
        /// <summary>Set a web view's background mode.</summary>
        public static bool SetBackground(object viewId,object background=null) => Sdk.Call<bool>("ui","Web","setBackground",viewId,Sdk.Optional(background));
        /// <summary>Whether a web view uses transparent background mode.</summary>
        public static bool IsBackground(object viewId) => Sdk.Call<bool>("ui","Web","isBackground",viewId);
        /// <summary>Navigate a web view to a URL.</summary>
        public static bool Navigate(object viewId,object url) => Sdk.Call<bool>("ui","Web","navigate",viewId,url);
        /// <summary>Resize a web view.</summary>
        public static bool Resize(object viewId,object width,object height) => Sdk.Call<bool>("ui","Web","resize",viewId,width,height);
        /// <summary>Move a web view.</summary>
        public static bool Move(object viewId,object x,object y) => Sdk.Call<bool>("ui","Web","move",viewId,x,y);
        /// <summary>Set a world UI anchor.</summary>
        public static bool SetViewWorldPosition(object viewId,object point,object offsetX=null,object offsetY=null) => Sdk.Call<bool>("ui","Web","setViewWorldPosition",viewId,point,Sdk.Optional(offsetX),Sdk.Optional(offsetY));
        /// <summary>Anchor a web view to a worldScreens entry.</summary>
        public static bool SetViewWorldScreen(object viewId,object screen) => Sdk.Call<bool>("ui","Web","setViewWorldScreen",viewId,screen);
        /// <summary>The known world UI anchors as normalized {x,y,width,height} rectangles.</summary>
        public static JsValue WorldScreens() => Sdk.Call<JsValue>("ui","Web","worldScreens");
        /// <summary>The nearest known world UI anchor to a world point, or null.</summary>
        public static double? NearestWorldScreen(object point,object range=null) => Sdk.Call<double?>("ui","Web","nearestWorldScreen",point,Sdk.Optional(range));
        /// <summary>Attach a web view event handler.</summary>
        public static bool On(object viewId,object eventName,Delegate handler) => Sdk.Call<bool>("ui","Web","on",viewId,eventName,handler);
        /// <summary>Detach a web view event handler. Omit the handler to remove every handler for the event.</summary>
        public static bool Off(object viewId,object eventName,Delegate handler=null) => Sdk.Call<bool>("ui","Web","off",viewId,eventName,Sdk.Optional(handler));
        /// <summary>Emit an event into a web view page.</summary>
        public static bool Emit(object viewId,object eventName,object payload) => Sdk.Call<bool>("ui","Web","emit",viewId,eventName,payload);
        /// <summary>The current screen size as {width,height}.</summary>
        public static JsValue ScreenSize() => Sdk.Call<JsValue>("ui","Web","screenSize");
    }
    /// <summary>The startup loading cover screen.</summary>
    public static class LoadingScreen
    {
        /// <summary>Show the cover from a GUI URL or path. True if shown.</summary>
        public static bool Show(object url) => Sdk.Call<bool>("ui","LoadingScreen","show",url);
        /// <summary>Hold the cover until Release. True if shown.</summary>
        public static bool Hold() => Sdk.Call<bool>("ui","LoadingScreen","hold");
        /// <summary>Release the cover. True if it was shown.</summary>
        public static bool Release() => Sdk.Call<bool>("ui","LoadingScreen","release");
        /// <summary>The loading stage shown on the cover.</summary>
        public static string Stage => Sdk.Get<string>("ui","LoadingScreen","stage");
        /// <summary>The percentage shown on the cover.</summary>
        public static double Percent => Sdk.Get<double>("ui","LoadingScreen","percent");
    }
    /// <summary>Shipped GUI SWFs and custom screens.</summary>
    public static class NativeUI
    {
        /// <summary>A native UI element by name.</summary>
        public static NativeElement Element(object elementName,object instanceId=null) => Sdk.Call<NativeElement>("ui","NativeUI","element",elementName,Sdk.Optional(instanceId));
        /// <summary>The ids of the screens currently open.</summary>
        public static string[] OpenScreens() => Sdk.Call<string[]>("ui","NativeUI","openScreens");
        /// <summary>Open a SWF as a screen and return a handle.</summary>
        public static NativeScreen CreateScreen(object options=null) => Sdk.Call<NativeScreen>("ui","NativeUI","createScreen",Sdk.Optional(options));
        /// <summary>The shipped menu and library clip definitions.</summary>
        public static JsValue Libraries(object names=null) => Sdk.Call<JsValue>("ui","NativeUI","libraries",Sdk.Optional(names));
        /// <summary>Enable or disable a game menu.</summary>
        public static void SetMenuEnabled(object menu,object enabled) => Sdk.Call("ui","NativeUI","setMenuEnabled",menu,enabled);
        /// <summary>Whether a game menu is enabled.</summary>
        public static bool IsMenuEnabled(object menu) => Sdk.Call<bool>("ui","NativeUI","isMenuEnabled",menu);
        /// <summary>Add a menu button and return its id, or null.</summary>
        public static double? AddMenuButton(object label,Delegate handler) => Sdk.Call<double?>("ui","NativeUI","addMenuButton",label,handler);
        /// <summary>Remove a menu button.</summary>
        public static bool RemoveMenuButton(object id) => Sdk.Call<bool>("ui","NativeUI","removeMenuButton",id);
    }

    /// <summary>A Scaleform screen with a root clip.</summary>
    public class NativeScreen(JSObject handle) : JsObject(handle)
    {
        /// <summary>Create a Scaleform screen.</summary>
        public NativeScreen(params object[] args) : this(Sdk.Construct("ui","NativeScreen",args)) {}
        /// <summary>The screen id.</summary>
        public double Id => GetMember<double>("id");
        /// <summary>Whether the screen is loaded.</summary>
        public bool Valid => GetMember<bool>("valid");
        /// <summary>Whether the Scaleform UI has initialized.</summary>
        public bool Ready => GetMember<bool>("ready");
        /// <summary>The root clip.</summary>
        public NativeClip Root => GetMember<NativeClip>("root");
        /// <summary>Call a host method.</summary>
        public JsValue Host(object method,params object[] args) => CallMember<JsValue>("host",Rennolor.Runtime.Values.Concat(new object[]{method},args));
        /// <summary>Show or hide the screen.</summary>
        public bool SetVisible(object visible=null) => CallMember<bool>("setVisible",Sdk.Optional(visible));
        /// <summary>Focus the screen.</summary>
        public bool Focus() => CallMember<bool>("focus");
        /// <summary>Let something else take focus.</summary>
        public bool Blur() => CallMember<bool>("blur");
        /// <summary>Whether the screen has focus.</summary>
        public bool HasFocus() => CallMember<bool>("hasFocus");
        /// <summary>The stage size as <c>{width,height}</c>.</summary>
        public JsValue Stage() => CallMember<JsValue>("stage");
        /// <summary>Convert a screen position to a stage position as <c>{x,y}</c>.</summary>
        public JsValue ScreenToStage(object x,object y) => CallMember<JsValue>("screenToStage",x,y);
        /// <summary>Add a screen event listener.</summary>
        public void On(object @event,Delegate handler) => CallMember("on",@event,handler);
        /// <summary>Remove the listeners for a screen event.</summary>
        public void Off(object @event) => CallMember("off",@event);
        /// <summary>Watch the screen's clips for changes.</summary>
        public void WatchClips() => CallMember("watchClips");
        /// <summary>Close the screen.</summary>
        public bool Close() => CallMember<bool>("close");
    }

    /// <summary>A named native UI element.</summary>
    public class NativeElement(JSObject handle) : JsObject(handle)
    {
        /// <summary>Create a native element wrapper.</summary>
        public NativeElement(params object[] args) : this(Sdk.Construct("ui","NativeElement",args)) {}
        /// <summary>Name.</summary>
        public string Name => GetMember<string>("name");
        /// <summary>Instance Id.</summary>
        public double InstanceId => GetMember<double>("instanceId");
        /// <summary>Whether the element is available.</summary>
        public bool Valid => GetMember<bool>("valid");
        /// <summary>Whether the element is visible.</summary>
        public bool Visible => GetMember<bool>("visible");
        /// <summary>Call a function on the element. Arguments are given flattened or as one array.</summary>
        public JsValue Call(object functionName,object args=null,params object[] loose) => CallMember<JsValue>("call",Rennolor.Runtime.Values.Concat(new object[]{functionName,Sdk.Optional(args)},loose));
        /// <summary>Set a Flash movie variable.</summary>
        public bool SetVariable(object variable,object value) => CallMember<bool>("setVariable",variable,value);
        /// <summary>Read a Flash movie variable.</summary>
        public JsValue GetVariable(object variable) => CallMember<JsValue>("getVariable",variable);
        /// <summary>Replace a Flash movie array.</summary>
        public bool SetArray(object array,object values) => CallMember<bool>("setArray",array,values);
        /// <summary>Read a Flash movie array.</summary>
        public JsValue GetArray(object array) => CallMember<JsValue>("getArray",array);
        /// <summary>Set properties on a movie clip.</summary>
        public bool SetClip(object clip,object options=null) => CallMember<bool>("setClip",clip,Sdk.Optional(options));
        /// <summary>Read a movie clip's properties.</summary>
        public JsValue GetClip(object clip) => CallMember<JsValue>("getClip",clip);
        /// <summary>Move a movie clip to a frame or frame label.</summary>
        public bool GotoClip(object clip,object frameOrLabel,object play=null) => CallMember<bool>("gotoClip",clip,frameOrLabel,Sdk.Optional(play));
        /// <summary>Load a picture into a clip.</summary>
        public bool Load(object clip,object picture) => CallMember<bool>("load",clip,picture);
        /// <summary>Show the element.</summary>
        public bool Show() => CallMember<bool>("show");
        /// <summary>Hide the element.</summary>
        public bool Hide() => CallMember<bool>("hide");
        /// <summary>Ask the element to hide itself.</summary>
        public bool AskHide() => CallMember<bool>("askHide");
        /// <summary>Ask the element to reload.</summary>
        public bool Reload() => CallMember<bool>("reload");
        /// <summary>Ask the element to unload.</summary>
        public bool Unload() => CallMember<bool>("unload");
        /// <summary>Add an event handler.</summary>
        public void On(object @event,Delegate handler) => CallMember("on",@event,handler);
        /// <summary>Remove the handlers for an event.</summary>
        public void Off(object @event) => CallMember("off",@event);
    }

    /// <summary>One named movie clip on a Scaleform screen.</summary>
    public class NativeClip(JSObject handle) : JsObject(handle)
    {
        /// <summary>Create a clip handle.</summary>
        public NativeClip(params object[] args) : this(Sdk.Construct("ui","NativeClip",args)) {}
        /// <summary>The owning screen.</summary>
        public NativeScreen Screen => GetMember<NativeScreen>("screen");
        /// <summary>The clip path.</summary>
        public string Key => GetMember<string>("key");
        /// <summary>Whether the clip still exists.</summary>
        public bool Valid => GetMember<bool>("valid");
        /// <summary>Attach a clip by export name and return a handle to it.</summary>
        public NativeClip Attach(object exportName) => CallMember<NativeClip>("attach",exportName);
        /// <summary>Create a movie clip and return a handle to it.</summary>
        public NativeClip CreateClip() => CallMember<NativeClip>("createClip");
        /// <summary>Create a text field and return a handle to it.</summary>
        public NativeClip CreateText(object options=null) => CallMember<NativeClip>("createText",Sdk.Optional(options));
        /// <summary>Set properties.</summary>
        public bool Set(object options=null) => CallMember<bool>("set",Sdk.Optional(options));
        /// <summary>Read a property.</summary>
        public JsValue Get(object member) => CallMember<JsValue>("get",member);
        /// <summary>Set a property.</summary>
        public bool SetMember(object member,object value) => CallMember<bool>("setMember",member,value);
        /// <summary>Set text style and layout in one call.</summary>
        public bool SetTextStyle(object options=null) => CallMember<bool>("setTextStyle",Sdk.Optional(options));
        /// <summary>Set text, optionally as HTML.</summary>
        public bool SetText(object text,object html=null) => CallMember<bool>("setText",text,Sdk.Optional(html));
        /// <summary>Read text, optionally as HTML.</summary>
        public string GetText(object html=null) => CallMember<string>("getText",Sdk.Optional(html));
        /// <summary>Move a movie clip to a frame or frame label.</summary>
        public bool Goto(object frameOrLabel,object play=null) => CallMember<bool>("goto",frameOrLabel,Sdk.Optional(play));
        /// <summary>Call a method on the clip. Arguments follow flattened or as one array.</summary>
        public JsValue Invoke(object method,object args=null,params object[] loose) => CallMember<JsValue>("invoke",Rennolor.Runtime.Values.Concat(new object[]{method,Sdk.Optional(args)},loose));
        /// <summary>Set the clip's draw commands.</summary>
        public bool Draw(object commands) => CallMember<bool>("draw",commands);
        /// <summary>The names of the clip's own members.</summary>
        public string[] Members() => CallMember<string[]>("members");
        /// <summary>Add an event listener.</summary>
        public bool On(object @event,Delegate handler) => CallMember<bool>("on",@event,handler);
        /// <summary>Remove an event listener.</summary>
        public void Off(object @event) => CallMember("off",@event);
        /// <summary>Mask the clip.</summary>
        public bool SetMask(object mask) => CallMember<bool>("setMask",mask);
        /// <summary>Set or clear a hit area.</summary>
        public bool SetHitArea(object area) => CallMember<bool>("setHitArea",area);
        /// <summary>Set or clear a text field's line leading.</summary>
        public bool SetLeading(object pixels) => CallMember<bool>("setLeading",pixels);
        /// <summary>Set or clear a text field's tab stops.</summary>
        public bool SetTabStops(object stops) => CallMember<bool>("setTabStops",stops);
        /// <summary>Load a picture from a URL.</summary>
        public bool Load(object url) => CallMember<bool>("load",url);
        /// <summary>Load a picture shipped with the game.</summary>
        public bool LoadShipped(object path) => CallMember<bool>("loadShipped",path);
        /// <summary>Remove the clip.</summary>
        public bool Remove() => CallMember<bool>("remove");
    }
    /// <summary>No Clip, the game's free-flying camera.</summary>
    public static class NoClip
    {
        /// <summary>Enable No Clip.</summary>
        public static string Enable(object options=null) => Sdk.Call<string>("ui","NoClip","enable",Sdk.Optional(options));
        /// <summary>Disable No Clip.</summary>
        public static void Disable(object options=null) => Sdk.Call("ui","NoClip","disable",Sdk.Optional(options));
        /// <summary>Whether No Clip is active.</summary>
        public static bool IsActive() => Sdk.Call<bool>("ui","NoClip","isActive");
        /// <summary>Whether No Clip is available here.</summary>
        public static bool IsAllowed() => Sdk.Call<bool>("ui","NoClip","isAllowed");
        /// <summary>The active session's state, or <c>null</c> when No Clip is not active.</summary>
        public static JsValue GetState() => Sdk.Call<JsValue>("ui","NoClip","getState");
        /// <summary>The camera position.</summary>
        public static Rennolor.Math.Vector3 GetPosition() => Sdk.Call<Rennolor.Math.Vector3>("ui","NoClip","getPosition");
        /// <summary>Move the camera.</summary>
        public static bool SetPosition(object position) => Sdk.Call<bool>("ui","NoClip","setPosition",position);
        /// <summary>The camera heading as <c>{roll,pitch,yaw}</c> degrees.</summary>
        public static JsValue GetRotation() => Sdk.Call<JsValue>("ui","NoClip","getRotation");
        /// <summary>Set the camera heading as <c>{roll,pitch,yaw}</c> degrees.</summary>
        public static bool SetRotation(object rotation) => Sdk.Call<bool>("ui","NoClip","setRotation",rotation);
        /// <summary>The camera's forward vector.</summary>
        public static Rennolor.Math.Vector3 GetForward() => Sdk.Call<Rennolor.Math.Vector3>("ui","NoClip","getForward");
        /// <summary>Set the position and the look direction at once.</summary>
        public static bool SetPose(object position,object forward) => Sdk.Call<bool>("ui","NoClip","setPose",position,forward);
        /// <summary>Turn the camera towards a world point.</summary>
        public static bool LookAt(object point) => Sdk.Call<bool>("ui","NoClip","lookAt",point);
        /// <summary>Move towards a target.</summary>
        public static bool Focus(object target,object distance=null) => Sdk.Call<bool>("ui","NoClip","focus",target,Sdk.Optional(distance));
        /// <summary>Flight speed in metres per second.</summary>
        public static double GetSpeed() => Sdk.Call<double>("ui","NoClip","getSpeed");
        /// <summary>Set the flight speed in metres per second.</summary>
        public static void SetSpeed(object metresPerSecond) => Sdk.Call("ui","NoClip","setSpeed",metresPerSecond);
        /// <summary>The field of view in degrees.</summary>
        public static double GetFov() => Sdk.Call<double>("ui","NoClip","getFov");
        /// <summary>Set the field of view in degrees.</summary>
        public static void SetFov(object value) => Sdk.Call("ui","NoClip","setFov",value);
        /// <summary>Whether the keyboard and mouse are captured.</summary>
        public static bool IsInputEnabled() => Sdk.Call<bool>("ui","NoClip","isInputEnabled");
        /// <summary>Capture or release the keyboard and mouse.</summary>
        public static void SetInputEnabled(object enabled) => Sdk.Call("ui","NoClip","setInputEnabled",enabled);
        /// <summary>Move by one frame's worth of input and return whether it moved.</summary>
        public static bool Move(object input,object deltaSeconds) => Sdk.Call<bool>("ui","NoClip","move",input,deltaSeconds);
        /// <summary>The world line through a screen point.</summary>
        public static Rennolor.Math.Vector3 ScreenLine(object x,object y) => Sdk.Call<Rennolor.Math.Vector3>("ui","NoClip","screenLine",x,y);
        /// <summary>A world point on screen, or <c>null</c> behind the camera.</summary>
        public static JsValue ToScreen(object point) => Sdk.Call<JsValue>("ui","NoClip","toScreen",point);
    }
    /// <summary>The native character creator.</summary>
    public static class CharacterCreator
    {
        /// <summary>Open the native character creator.</summary>
        public static bool Open(object options=null) => Sdk.Call<bool>("ui","CharacterCreator","open",Sdk.Optional(options));
        /// <summary>Close the character creator.</summary>
        public static bool Close() => Sdk.Call<bool>("ui","CharacterCreator","close");
        /// <summary>Whether the character creator is open.</summary>
        public static bool IsOpen() => Sdk.Call<bool>("ui","CharacterCreator","isOpen");
        /// <summary>The creator camera's view.</summary>
        public static JsValue Look() => Sdk.Call<JsValue>("ui","CharacterCreator","look");
        /// <summary>Redraw with an appearance.</summary>
        public static bool Preview(object appearance) => Sdk.Call<bool>("ui","CharacterCreator","preview",appearance);
        /// <summary>Draw a frame.</summary>
        public static bool Frame(object frame) => Sdk.Call<bool>("ui","CharacterCreator","frame",frame);
        /// <summary>Finish and keep the changes.</summary>
        public static bool Accept() => Sdk.Call<bool>("ui","CharacterCreator","accept");
        /// <summary>Finish without writing anything back.</summary>
        public static bool Cancel() => Sdk.Call<bool>("ui","CharacterCreator","cancel");
    }
}
