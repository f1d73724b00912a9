/*
 * Wraps a host stash, with its inventory and lock settings. A stash can be obtained by spawning,
 * creating storage, fetching a player's inventory, finding by guid, adopting by placed guid, or
 * searching near a position. Static calls go to the host's "Stash" class, and instance members use
 * Entity's access to the wrapped handle. Locked, CanBePicked, KeyClass, LockLevel and LockStyle
 * are writable, while ServerLocked and LockedAtBoot are read-only. AddItem, RemoveItem and
 * SetInventory each take one request object and return the host's raw JsValue.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Rennolor;
using Rennolor.Math;
using Rennolor.Players;

namespace Rennolor.World
{
    public class Stash : Entity
    {
        public Stash(JSObject handle) : base(handle)
        {
        }

        public Stash(params object?[] args) : base(Sdk.Construct("world", "Stash", args))
        {
        }

        public static Stash Spawn(object? position = null, object? orientation = null, object? dimension = null, object? options = null)
        {
            // Every argument, including position, is optional here. All four slots are always
            // sent, in the order position, orientation, dimension, options.
            return Sdk.Call<Stash>("world", "Stash", "spawn", new object?[] { Sdk.Optional(position), Sdk.Optional(orientation), Sdk.Optional(dimension), Sdk.Optional(options) });
        }

        public static Stash[] All()
        {
            // Takes no dimension filter, unlike DestroyAll in this class.
            return Sdk.Call<Stash[]>("world", "Stash", "all", Array.Empty<object?>());
        }

        public static Stash? GetById(object id)
        {
            return Sdk.Call<Stash?>("world", "Stash", "getById", new object?[] { id });
        }

        public static Stash CreateStorage(object? dimension = null)
        {
            return Sdk.Call<Stash>("world", "Stash", "createStorage", new object?[] { Sdk.Optional(dimension) });
        }

        /// <summary>
        /// The player is required and sent as given, and the result type is a non-nullable Stash.
        /// </summary>
        public static Stash PlayerInventory(object? player, object? options = null)
        {
            return Sdk.Call<Stash>("world", "Stash", "playerInventory", new object?[] { player, Sdk.Optional(options) });
        }

        public static Stash? Find(object? guid, object? dimension = null)
        {
            return Sdk.Call<Stash?>("world", "Stash", "find", new object?[] { guid, Sdk.Optional(dimension) });
        }

        public static JsValue LevelChests(object? position = null, object? radius = null)
        {
            return Sdk.Call<JsValue>("world", "Stash", "levelChests", new object?[] { Sdk.Optional(position), Sdk.Optional(radius) });
        }

        /// <summary>
        /// Looks up by the PlacedGuid kind of identifier, whereas Find takes a guid.
        /// </summary>
        public static Stash? Adopt(object? placedGuid, object? dimension = null)
        {
            return Sdk.Call<Stash?>("world", "Stash", "adopt", new object?[] { placedGuid, Sdk.Optional(dimension) });
        }

        public static Stash? Nearest(object? position, object? maxDistance = null, object? dimension = null)
        {
            // Position is required, and maxDistance and dimension are optional. The nullable
            // result allows for no stash being found.
            return Sdk.Call<Stash?>("world", "Stash", "nearest", new object?[] { position, Sdk.Optional(maxDistance), Sdk.Optional(dimension) });
        }

        public static double DestroyAll(object? dimension = null)
        {
            return Sdk.Call<double>("world", "Stash", "destroyAll", new object?[] { Sdk.Optional(dimension) });
        }

        public string? Guid
        {
            get => GetMember<string?>("guid");
        }

        public string? PlacedGuid
        {
            get => GetMember<string?>("placedGuid");
        }

        public string? Name
        {
            get => GetMember<string?>("name");
        }

        public bool IsStorage
        {
            get => GetMember<bool>("isStorage");
        }

        public bool Locked
        {
            get => GetMember<bool>("locked");
            set => SetMember("locked", value);
        }

        public bool ServerLocked
        {
            get => GetMember<bool>("serverLocked");
        }

        public bool CanBePicked
        {
            get => GetMember<bool>("canBePicked");
            set => SetMember("canBePicked", value);
        }

        public string? KeyClass
        {
            get => GetMember<string?>("keyClass");
            set => SetMember("keyClass", value);
        }

        public double? LockLevel
        {
            // A nullable double, so null can be both read and written through SetMember.
            get => GetMember<double?>("lockLevel");
            set => SetMember("lockLevel", value);
        }

        public JsValue LockStyle
        {
            get => GetMember<JsValue>("lockStyle");
            set => SetMember("lockStyle", value);
        }

        public string? Model
        {
            get => GetMember<string?>("model");
        }

        public bool LockedAtBoot
        {
            get => GetMember<bool>("lockedAtBoot");
        }

        public bool IsOpen
        {
            get => GetMember<bool>("isOpen");
        }

        public double HeldById
        {
            get => GetMember<double>("heldById");
        }

        public double ItemCount
        {
            get => GetMember<double>("itemCount");
        }

        public Vector3 Position
        {
            get => GetMember<Vector3>("position");
        }

        public Quaternion Rotation
        {
            get => GetMember<Quaternion>("rotation");
        }

        public Player? Body
        {
            get => GetMember<Player?>("body");
        }

        /// <summary>
        /// A nullable Player read from its own host member, separate from Body.
        /// </summary>
        public Player? InventoryOf
        {
            get => GetMember<Player?>("inventoryOf");
        }

        /// <summary>
        /// Returns the inventory as a raw JsValue through a host method call, while ItemCount reads
        /// a single number.
        /// </summary>
        public JsValue GetInventory()
        {
            return CallMember<JsValue>("getInventory", Array.Empty<object?>());
        }

        public JsValue AddItem(object? request)
        {
            return CallMember<JsValue>("addItem", new object?[] { request });
        }

        public JsValue RemoveItem(object? request)
        {
            return CallMember<JsValue>("removeItem", new object?[] { request });
        }

        public JsValue SetInventory(object? request)
        {
            return CallMember<JsValue>("setInventory", new object?[] { request });
        }

        public bool Open(object? player)
        {
            // Returns the host's bool. The player is sent without Sdk.Optional.
            return CallMember<bool>("open", new object?[] { player });
        }

        public void Destroy()
        {
            CallMember("destroy", Array.Empty<object?>());
        }

        public double Id
        {
            get => GetMember<double>("id");
        }

        public double Dimension
        {
            get => GetMember<double>("dimension");
        }
    }
}
