/*
 * Exposes the JavaScript World object of the "world" module as static C# members for time,
 * weather, levels, places, interactions and spatial queries. Readings go through Sdk.Get and
 * actions through Sdk.Call, and each names the module, the object and the JavaScript member.
 * Settings are changed through Set methods rather than property setters. Every one of those except
 * SetLevelTravel returns a bool.
 */
using Rennolor.Math;
using Rennolor.Players;
using Rennolor.Runtime;

namespace Rennolor.World;

public static class World
{
    public static double Day => Sdk.Get<double>("world", "World", "day");
    public static double Hour => Sdk.Get<double>("world", "World", "hour");
    public static double TimeScale => Sdk.Get<double>("world", "World", "timeScale");

    /// <summary>
    /// Day and hour are passed together here, while SetHour takes the hour alone.
    /// </summary>
    public static bool SetTime(object day, object hour) => Sdk.Call<bool>("world", "World", "setTime", [day, hour]);
    public static bool SetHour(object hour) => Sdk.Call<bool>("world", "World", "setHour", [hour]);

    public static bool SetTimeScale(object scale) => Sdk.Call<bool>("world", "World", "setTimeScale", [scale]);

    public static string Weather => Sdk.Get<string>("world", "World", "weather");
    public static string LastWeather => Sdk.Get<string>("world", "World", "lastWeather");
    public static bool WeatherFade => Sdk.Get<bool>("world", "World", "weatherFade");
    public static double WeatherLeft => Sdk.Get<double>("world", "World", "weatherLeft");

    public static bool SetWeather(object preset, object seconds) => Sdk.Call<bool>("world", "World", "setWeather", [preset, seconds]);

    /// <summary>
    /// The amount is optional and passes through Sdk.Optional, so SetRain can be called with an
    /// intensity only.
    /// </summary>
    public static bool SetRain(object intensity, object? amount = null) => Sdk.Call<bool>("world", "World", "setRain", [intensity, Sdk.Optional(amount)]);

    public static double RainStrength => Sdk.Get<double>("world", "World", "rainStrength");

    public static double RainLevel => Sdk.Get<double>("world", "World", "rainLevel");

    public static Vector3 Wind => Sdk.Get<Vector3>("world", "World", "wind");
    public static double WindSpeed => Sdk.Get<double>("world", "World", "windSpeed");
    public static bool SetWind(object wind) => Sdk.Call<bool>("world", "World", "setWind", [wind]);

    public static double Wetness => Sdk.Get<double>("world", "World", "wetness");
    public static double Puddles => Sdk.Get<double>("world", "World", "puddles");

    public static JsValue Snow => Sdk.Get<JsValue>("world", "World", "snow");
    public static bool SetSnow(object snow) => Sdk.Call<bool>("world", "World", "setSnow", [snow]);

    public static bool LevelItemsEnabled => Sdk.Get<bool>("world", "World", "levelItemsEnabled");

    /// <summary>
    /// Level is annotated as nullable, unlike the other string readings.
    /// </summary>
    public static string? Level => Sdk.Get<string>("world", "World", "level");
    public static string[] Maps => Sdk.Get<string[]>("world", "World", "maps");

    public static bool LevelTravel => Sdk.Get<bool>("world", "World", "levelTravel");
    /// <summary>
    /// Unlike the other setters, this uses the Sdk.Call overload with no result type, so nothing is
    /// read back.
    /// </summary>
    public static void SetLevelTravel(object enabled) => Sdk.Call("world", "World", "setLevelTravel", [enabled]);

    /// <summary>
    /// This reads the JavaScript member SHARED_DIMENSION, whose upper-case name differs from the
    /// camel case used for the other members.
    /// </summary>
    public static double SharedDimension => Sdk.Get<double>("world", "World", "SHARED_DIMENSION");

    public static bool SetLevelItemsEnabled(object enabled) => Sdk.Call<bool>("world", "World", "setLevelItemsEnabled", [enabled]);

    public static JsValue RemoveLevelItems(object? options = null) => Sdk.Call<JsValue>("world", "World", "removeLevelItems", [Sdk.Optional(options)]);

    public static bool SetPlaceName(object place, object name) => Sdk.Call<bool>("world", "World", "setPlaceName", [place, name]);

    public static JsValue Places() => Sdk.Call<JsValue>("world", "World", "places", []);

    public static JsValue Landmarks() => Sdk.Call<JsValue>("world", "World", "landmarks", []);

    /// <summary>
    /// The handler is typed as Delegate. Values.ToJs turns a delegate into a JavaScript function
    /// through Callbacks.ToFunction, which makes it once per delegate and ties it to the resource
    /// that is current when it is first converted.
    /// </summary>
    public static JsValue AddInteraction(object? options = null, Delegate? handler = null) => Sdk.Call<JsValue>("world", "World", "addInteraction", [Sdk.Optional(options), Sdk.Optional(handler)]);

    public static Entity[] ReplicasAround(object position, object radius, object? dimension = null) => Sdk.Call<Entity[]>("world", "World", "replicasAround", [position, radius, Sdk.Optional(dimension)]);

    /// <summary>
    /// These queries take a player as well as the positions and return Task&lt;JsValue&gt;, so the
    /// caller awaits them. Values.FromJs turns a Task&lt;T&gt; target into a task that awaits the
    /// settled JavaScript result and then converts it.
    /// </summary>
    public static Task<JsValue> Raycast(object player, object from, object to, object? options = null) => Sdk.Call<Task<JsValue>>("world", "World", "raycast", [player, from, to, Sdk.Optional(options)]);

    public static Task<JsValue> TraceAll(object player, object from, object to, object? options = null) => Sdk.Call<Task<JsValue>>("world", "World", "traceAll", [player, from, to, Sdk.Optional(options)]);

    public static Task<JsValue> SnapToGround(object player, object position, object? options = null) => Sdk.Call<Task<JsValue>>("world", "World", "snapToGround", [player, position, Sdk.Optional(options)]);

    public static Task<JsValue> EntitiesAround(object player, object center, object radius) => Sdk.Call<Task<JsValue>>("world", "World", "entitiesAround", [player, center, radius]);

    public static Task<JsValue> LevelEntitiesAround(object player, object center, object radius, object? options = null) => Sdk.Call<Task<JsValue>>("world", "World", "levelEntitiesAround", [player, center, radius, Sdk.Optional(options)]);

    /// <summary>
    /// GroundHeight is synchronous and reads as double?, unlike the awaited queries above.
    /// </summary>
    public static double? GroundHeight(object position, object? options = null) => Sdk.Call<double?>("world", "World", "groundHeight", [position, Sdk.Optional(options)]);
}
