/*
 * Wraps a door held on the script side, forwarding static lookups and spawning to Sdk.Call under
 * "world"/"Door" and instance state to GetMember, SetMember and CallMember by camelCase name.
 * Doors are found in two ways: GetById takes a numeric id, while Find, Remove and Restore take a
 * guid plus an optional dimension, so a removed door is brought back with that same pair. Most
 * state is read-only. The key changes through SetKey and opening through SetOpen, while Lock,
 * Locked and LockLevel have setters.
 */
using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.World;

/// <summary>
/// A door in the world: a door model with a lock that can be opened, closed, locked, removed and restored.
/// </summary>
public class Door : Rennolor.Players.Entity
{
    public Door(JSObject handle) : base(handle) { }

    public Door(params object[] args) : base(Sdk.Construct("world", "Door", args)) { }

    /// <summary>
    /// The result comes back as an untyped JsValue, not as Door or Area objects, so callers must
    /// read its shape themselves.
    /// </summary>
    public static JsValue LinkedTo(object areaId)
        => Sdk.Call<JsValue>("world", "Door", "linkedTo", new object[] { areaId });

    public static Door[] All()
        => Sdk.Call<Door[]>("world", "Door", "all");

    /// <summary>A door by its numeric id, or <c>null</c> if none.</summary>
    public static Door GetById(object id)
        => Sdk.Call<Door>("world", "Door", "getById", new object[] { id });

    public static Door Find(object guid, object dimension = default)
        => Sdk.Call<Door>("world", "Door", "find", new object[] { guid, Sdk.Optional(dimension) });

    public static void Remove(object guid, object dimension = default)
        => Sdk.Call("world", "Door", "remove", new object[] { guid, Sdk.Optional(dimension) });

    public static Door Restore(object guid, object dimension = default)
        => Sdk.Call<Door>("world", "Door", "restore", new object[] { guid, Sdk.Optional(dimension) });

    /// <summary>The doors removed in this dimension.</summary>
    public static JsValue Removed(object dimension = default)
        => Sdk.Call<JsValue>("world", "Door", "removed", new object[] { Sdk.Optional(dimension) });

    /// <summary>
    /// The only asynchronous call here: Sdk.Call is asked for a Task, so the caller must await it
    /// to get the JsValue.
    /// </summary>
    public static System.Threading.Tasks.Task<JsValue> ClosestTo(object player)
        => Sdk.Call<System.Threading.Tasks.Task<JsValue>>("world", "Door", "closestTo", new object[] { player });

    /// <summary>Spawns a door; definition, dimension and map optional.</summary>
    public static Door Spawn(object definition = default, object dimension = default, object map = default)
        => Sdk.Call<Door>("world", "Door", "spawn", new object[] { Sdk.Optional(definition), Sdk.Optional(dimension), Sdk.Optional(map) });

    /// <summary>The default door models.</summary>
    public static JsValue Models()
        => Sdk.Call<JsValue>("world", "Door", "models");

    /// <summary>
    /// Read-only; assigning a key item goes through SetKey.
    /// </summary>
    public string Key => GetMember<string>("key");
    public void SetKey(object item) => CallMember("setKey", new object[] { item });
    public string Lock { get => GetMember<string>("lock"); set => SetMember("lock", value); }
    public Area[] Areas => GetMember<Area[]>("areas");
    public Rennolor.Math.Vector3 Position => GetMember<Rennolor.Math.Vector3>("position");
    public bool Open => GetMember<bool>("open");
    public bool Side => GetMember<bool>("side");
    public bool Locked { get => GetMember<bool>("locked"); set => SetMember("locked", value); }

    public bool LockedByScript => GetMember<bool>("lockedByScript");
    public double LockLevel { get => GetMember<double>("lockLevel"); set => SetMember("lockLevel", value); }
    /// <summary>
    /// Returns the bool from the handle's setOpen; side is optional and passed through
    /// Sdk.Optional.
    /// </summary>
    public bool SetOpen(object open, object side = default)
        => CallMember<bool>("setOpen", new object[] { open, Sdk.Optional(side) });

    /// <summary>Whether it came from spawn rather than the map load</summary>
    public bool Spawned => GetMember<bool>("spawned");

    /// <summary>Its model filename</summary>
    public string Model => GetMember<string>("model");
    public void Destroy() => CallMember("destroy");

    /// <summary>
    /// A string guid, distinct from the numeric id taken by GetById; this is the value Find, Remove
    /// and Restore expect.
    /// </summary>
    public string Guid => GetMember<string>("guid");

    public string Name => GetMember<string>("name");

    /// <summary>Its dimension id</summary>
    public double Dimension => GetMember<double>("dimension");

    public string LockKey => GetMember<string>("lockKey");

    public bool CanBePicked => GetMember<bool>("canBePicked");

    public bool BuiltLocked => GetMember<bool>("builtLocked");
}
