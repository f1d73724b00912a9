/*
 * Wraps a host-side cart so C# code can spawn, look up, seat players in and destroy carts through
 * the JavaScript bridge. Static members go through Sdk.Call with the module "world", the class
 * "Cart" and a method name. Instance members read, write or invoke members of the wrapped handle
 * through GetMember, SetMember and CallMember, inherited from Entity. Nothing is cached here:
 * every property read crosses the bridge again, so two reads can differ if host state changed in
 * between. Optional arguments go through Sdk.Optional before they are placed in the positional
 * argument array.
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
    public class Cart : Entity
    {
        public Cart(JSObject handle) : base(handle)
        {
        }

        /// <summary>
        /// Builds a new host object from args. A lone JSObject argument binds to the handle
        /// constructor instead, so to have such a value constructed, pass it inside an explicit
        /// object?[].
        /// </summary>
        public Cart(params object?[] args) : base(Sdk.Construct("world", "Cart", args))
        {
        }

        public static Cart Spawn(object? blueprint = null, object? position = null, object? orientation = null, object? dimension = null)
        {
            // Arguments are positional: the host receives them in the order blueprint, position,
            // orientation, dimension. Each optional slot is still sent through Sdk.Optional even
            // when left null, so the slots never shift.
            return Sdk.Call<Cart>("world", "Cart", "spawn", new object?[] { Sdk.Optional(blueprint), Sdk.Optional(position), Sdk.Optional(orientation), Sdk.Optional(dimension) });
        }

        public static Cart[] All(object? dimension = null)
        {
            return Sdk.Call<Cart[]>("world", "Cart", "all", new object?[] { Sdk.Optional(dimension) });
        }

        public static Cart? GetById(object id)
        {
            // The id is declared non-nullable and is sent as given, without Sdk.Optional. The
            // result type is nullable, so a lookup that finds nothing can come back as null.
            return Sdk.Call<Cart?>("world", "Cart", "getById", new object?[] { id });
        }

        public static double DestroyAll(object? dimension = null)
        {
            return Sdk.Call<double>("world", "Cart", "destroyAll", new object?[] { Sdk.Optional(dimension) });
        }

        public static JsValue Blueprints()
        {
            return Sdk.Call<JsValue>("world", "Cart", "blueprints", Array.Empty<object?>());
        }

        public double HorseCount
        {
            get => GetMember<double>("horseCount");
        }

        public string[]? Seats
        {
            get => GetMember<string[]?>("seats");
        }

        public JsValue DriverWalks
        {
            get => GetMember<JsValue>("driverWalks");
        }

        public Player? Driver
        {
            get => GetMember<Player?>("driver");
        }

        public string? Pace
        {
            get => GetMember<string?>("pace");
        }

        public Vector3 Position
        {
            get => GetMember<Vector3>("position");
        }

        public Quaternion Rotation
        {
            get => GetMember<Quaternion>("rotation");
        }

        public double MaxSpeed
        {
            get => GetMember<double>("maxSpeed");
            // Writes go straight to the host member, with no range check on this side.
            set => SetMember("maxSpeed", value);
        }

        public JsValue Load
        {
            get => GetMember<JsValue>("load");
            set => SetMember("load", value);
        }

        public JsValue Loads
        {
            get => GetMember<JsValue>("loads");
        }

        public JsValue Storage
        {
            get => GetMember<JsValue>("storage");
        }

        /// <summary>
        /// The result is typed as Stash, so Stash members can be used on it directly, whereas the
        /// Storage property is read only as a raw JsValue.
        /// </summary>
        public Stash AddStorage()
        {
            return CallMember<Stash>("addStorage", Array.Empty<object?>());
        }

        public void RemoveStorage()
        {
            CallMember("removeStorage", Array.Empty<object?>());
        }

        public bool SeatPlayer(object? player, object? seat)
        {
            return CallMember<bool>("seatPlayer", new object?[] { player, seat });
        }

        public bool UnseatPlayer(object? player)
        {
            return CallMember<bool>("unseatPlayer", new object?[] { player });
        }

        public Player? WhoSits(object? seat)
        {
            return CallMember<Player?>("whoSits", new object?[] { seat });
        }

        public string? SeatOf(object? player)
        {
            return CallMember<string?>("seatOf", new object?[] { player });
        }

        public bool Teleport(object? position, object? orientation)
        {
            return CallMember<bool>("teleport", new object?[] { position, orientation });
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

        public string? Blueprint
        {
            get => GetMember<string?>("blueprint");
        }
    }
}
