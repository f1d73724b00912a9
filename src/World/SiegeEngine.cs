/*
 * Wraps a host siege engine so C# can spawn, configure, crew, aim, fire and repair it. Static
 * members call the host's "SiegeEngine" class through Sdk.Call, and instance members reach the
 * wrapped handle through Entity's GetMember, SetMember and CallMember. Speed, Damage, BlastRadius,
 * Range, MaxHealth, Health, Ammo and CrewMinimum are writable. MinRange, MaxRange, ReloadTime,
 * CrewSeats, Wrecked and Loaded can only be read from here. Every read goes back to the host, so
 * state can change between two reads.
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
    public class SiegeEngine : Entity
    {
        public SiegeEngine(JSObject handle) : base(handle)
        {
        }

        public SiegeEngine(params object?[] args) : base(Sdk.Construct("world", "SiegeEngine", args))
        {
        }

        /// <summary>
        /// Kind and position are required and come first. The optional orientation and dimension
        /// follow them through Sdk.Optional.
        /// </summary>
        public static SiegeEngine Spawn(object? kind, object? position, object? orientation = null, object? dimension = null)
        {
            return Sdk.Call<SiegeEngine>("world", "SiegeEngine", "spawn", new object?[] { kind, position, Sdk.Optional(orientation), Sdk.Optional(dimension) });
        }

        public static SiegeEngine[] All(object? dimension = null)
        {
            return Sdk.Call<SiegeEngine[]>("world", "SiegeEngine", "all", new object?[] { Sdk.Optional(dimension) });
        }

        public static SiegeEngine? GetById(object id)
        {
            return Sdk.Call<SiegeEngine?>("world", "SiegeEngine", "getById", new object?[] { id });
        }

        public static double DestroyAll(object? dimension = null)
        {
            return Sdk.Call<double>("world", "SiegeEngine", "destroyAll", new object?[] { Sdk.Optional(dimension) });
        }

        public Vector3 Position
        {
            get => GetMember<Vector3>("position");
        }

        public Quaternion Rotation
        {
            get => GetMember<Quaternion>("rotation");
        }

        public string? Cycle
        {
            get => GetMember<string?>("cycle");
        }

        public bool Loaded
        {
            get => GetMember<bool>("loaded");
        }

        public double Speed
        {
            get => GetMember<double>("speed");
            set => SetMember("speed", value);
        }

        public double Damage
        {
            get => GetMember<double>("damage");
            set => SetMember("damage", value);
        }

        public double BlastRadius
        {
            get => GetMember<double>("blastRadius");
            set => SetMember("blastRadius", value);
        }

        public bool Usable
        {
            get => GetMember<bool>("usable");
            set => SetMember("usable", value);
        }

        /// <summary>
        /// The writable Range is separate from the read-only MinRange and MaxRange; this class does
        /// not clamp a written value to them.
        /// </summary>
        public double Range
        {
            get => GetMember<double>("range");
            set => SetMember("range", value);
        }

        public double MinRange
        {
            get => GetMember<double>("minRange");
        }

        public double MaxRange
        {
            get => GetMember<double>("maxRange");
        }

        public double ReloadTime
        {
            get => GetMember<double>("reloadTime");
        }

        public double MaxHealth
        {
            get => GetMember<double>("maxHealth");
            set => SetMember("maxHealth", value);
        }

        public double Health
        {
            get => GetMember<double>("health");
            // The value is written as sent; this side does not compare it with MaxHealth.
            set => SetMember("health", value);
        }

        public bool Wrecked
        {
            get => GetMember<bool>("wrecked");
        }

        public double Ammo
        {
            get => GetMember<double>("ammo");
            set => SetMember("ammo", value);
        }

        public double CrewMinimum
        {
            get => GetMember<double>("crewMinimum");
            set => SetMember("crewMinimum", value);
        }

        /// <summary>
        /// This is only readable, while CrewMinimum can be written, and nothing here keeps
        /// CrewMinimum at or below it.
        /// </summary>
        public double CrewSeats
        {
            get => GetMember<double>("crewSeats");
        }

        public Player? Operator
        {
            get => GetMember<Player?>("operator");
        }

        public JsValue Crew
        {
            get => GetMember<JsValue>("crew");
        }

        /// <summary>
        /// Returns the raw JsValue from the host, so any success or failure detail must be read
        /// from that value.
        /// </summary>
        public JsValue Load()
        {
            return CallMember<JsValue>("load", Array.Empty<object?>());
        }

        public JsValue Fire(object? target, object? attacker = null)
        {
            // Target is required. The attacker is optional and goes through Sdk.Optional in the
            // second slot.
            return CallMember<JsValue>("fire", new object?[] { target, Sdk.Optional(attacker) });
        }

        public JsValue Aim(object? target)
        {
            return CallMember<JsValue>("aim", new object?[] { target });
        }

        /// <summary>
        /// Answers with a nullable string from the host rather than a bool, so callers must inspect
        /// the returned text.
        /// </summary>
        public string? InReach(object? target)
        {
            return CallMember<string?>("inReach", new object?[] { target });
        }

        public void ShowAimLine(object? enabled)
        {
            CallMember("showAimLine", new object?[] { enabled });
        }

        /// <summary>
        /// Reads a bool through a host method call rather than GetMember. It is a separate member
        /// from ShowAimLine, which sends a value and returns nothing.
        /// </summary>
        public bool AimLine()
        {
            return CallMember<bool>("aimLine", Array.Empty<object?>());
        }

        public void Repair()
        {
            CallMember("repair", Array.Empty<object?>());
        }

        /// <summary>
        /// The player is passed without Sdk.Optional, so it is sent as given, even when null.
        /// </summary>
        public bool AssignGunner(object? player)
        {
            return CallMember<bool>("assignGunner", new object?[] { player });
        }

        public void Destroy()
        {
            CallMember("destroy", Array.Empty<object?>());
        }

        public double Id
        {
            get => GetMember<double>("id");
        }

        public string? Kind
        {
            get => GetMember<string?>("kind");
        }

        public double Dimension
        {
            get => GetMember<double>("dimension");
        }
    }
}
