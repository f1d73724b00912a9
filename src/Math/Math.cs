/*
 * Wraps script-side math types (2-, 3- and 4-component vectors, a quaternion and a color) as C#
 * classes that hold a JSObject handle and forward every operation by string name. Factory methods
 * and constructors go through Sdk.Construct or Sdk.Call with the module "math" and the type name.
 * Instance methods and properties go through CallMember, GetMember and SetMember inherited from
 * JsObject. No arithmetic runs in C#, so each result is whatever the script member returns,
 * converted to the requested C# type. Arguments are typed object, so the compiler checks neither
 * their type nor their count.
 */
using System;
using System.Runtime.InteropServices.JavaScript;
using Rennolor;

namespace Rennolor.Math;

/// <summary>
/// Two-component vector whose state lives in the wrapped script object; the C# instance keeps no
/// copy of x or y, so every read and write of X and Y crosses to the script side.
/// </summary>
public class Vector2 : JsObject
{
    /// <summary>
    /// Wraps an existing handle without calling the script constructor. C# overload resolution
    /// picks this constructor over the params one whenever the single argument is a JSObject.
    /// </summary>
    public Vector2(JSObject handle) : base(handle) { }
    /// <summary>
    /// Builds a new script-side Vector2 through Sdk.Construct, passing args in order. For example,
    /// new Vector2(3.0, 4.0) sends the two numbers as the constructor's arguments.
    /// </summary>
    public Vector2(params object[] args) : base(Sdk.Construct("math", "Vector2", args)) { }

    /// <summary>zero</summary>
    public static Vector2 Zero()
    {
        // Calls the static "zero" member on the script type rather than building (0, 0) in C#, so
        // the result is typed as a Vector2 wrapper around whatever that member returns.
        return Sdk.Call<Vector2>("math", "Vector2", "zero");
    }

    /// <summary>one</summary>
    public static Vector2 One()
    {
        return Sdk.Call<Vector2>("math", "Vector2", "one");
    }

    /// <summary>set</summary>
    public Vector2 Set(params object[] values)
    {
        // All given values are handed to the script "set" as one array, so the number of
        // components accepted depends on the script member, not on this signature.
        return CallMember<Vector2>("set", values);
    }

    /// <summary>add</summary>
    public Vector2 Add(object other)
    {
        // The other operand is typed object and is passed through as is, so a Vector2 wrapper, a
        // raw handle or any other value compiles; only the script member can reject a mismatch.
        return CallMember<Vector2>("add", other);
    }

    /// <summary>sub</summary>
    public Vector2 Sub(object other)
    {
        return CallMember<Vector2>("sub", other);
    }

    /// <summary>mul</summary>
    public Vector2 Mul(object scalar)
    {
        return CallMember<Vector2>("mul", scalar);
    }

    /// <summary>div</summary>
    public Vector2 Div(object scalar)
    {
        return CallMember<Vector2>("div", scalar);
    }

    /// <summary>dot</summary>
    public double Dot(object other)
    {
        // Unlike the vector-returning members, the result here is converted to double, so Dot
        // yields a plain number that needs no further calls to read.
        return CallMember<double>("dot", other);
    }

    /// <summary>
    /// Each read is a fresh GetMember call and nothing is cached, so reading Length inside a loop
    /// calls into the script on every pass.
    /// </summary>
    public double LengthSquared => GetMember<double>("lengthSquared");
    public double Length => GetMember<double>("length");

    /// <summary>normalize</summary>
    public Vector2 Normalize()
    {
        return CallMember<Vector2>("normalize");
    }

    /// <summary>lerp</summary>
    public Vector2 Lerp(object target, object t)
    {
        // Target and t are forwarded unchanged and in that order; the valid range of t is set by
        // the script "lerp", not checked here.
        return CallMember<Vector2>("lerp", target, t);
    }

    /// <summary>distance</summary>
    public double Distance(object other)
    {
        return CallMember<double>("distance", other);
    }

    /// <summary>clone</summary>
    public Vector2 Clone()
    {
        return CallMember<Vector2>("clone");
    }

    /// <summary>
    /// Setting X then reading it makes two separate script calls. Nothing in C# keeps the two
    /// components in step if the script object is changed elsewhere.
    /// </summary>
    public double X { get => GetMember<double>("x"); set => SetMember("x", value); }
    public double Y { get => GetMember<double>("y"); set => SetMember("y", value); }
}

/// <summary>
/// Three-component vector with the same members as Vector2, plus Cross and the Up, Forward and
/// Right factories. Each is forwarded under the lower-camel script name.
/// </summary>
public class Vector3 : JsObject
{
    public Vector3(JSObject handle) : base(handle) { }
    public Vector3(params object[] args) : base(Sdk.Construct("math", "Vector3", args)) { }

    /// <summary>zero</summary>
    public static Vector3 Zero()
    {
        return Sdk.Call<Vector3>("math", "Vector3", "zero");
    }

    /// <summary>one</summary>
    public static Vector3 One()
    {
        return Sdk.Call<Vector3>("math", "Vector3", "one");
    }

    /// <summary>up</summary>
    public static Vector3 Up()
    {
        // The direction this returns is whatever the script's "up" yields; the wrapper adds no
        // axis convention of its own.
        return Sdk.Call<Vector3>("math", "Vector3", "up");
    }

    /// <summary>forward</summary>
    public static Vector3 Forward()
    {
        return Sdk.Call<Vector3>("math", "Vector3", "forward");
    }

    /// <summary>right</summary>
    public static Vector3 Right()
    {
        return Sdk.Call<Vector3>("math", "Vector3", "right");
    }

    /// <summary>cross</summary>
    public Vector3 Cross(object other)
    {
        // Cross is declared only on Vector3 among the vector types here, and its result is wrapped
        // back as a Vector3.
        return CallMember<Vector3>("cross", other);
    }

    /// <summary>set</summary>
    public Vector3 Set(params object[] values)
    {
        return CallMember<Vector3>("set", values);
    }

    /// <summary>add</summary>
    public Vector3 Add(object other)
    {
        return CallMember<Vector3>("add", other);
    }

    /// <summary>sub</summary>
    public Vector3 Sub(object other)
    {
        return CallMember<Vector3>("sub", other);
    }

    /// <summary>mul</summary>
    public Vector3 Mul(object scalar)
    {
        return CallMember<Vector3>("mul", scalar);
    }

    /// <summary>div</summary>
    public Vector3 Div(object scalar)
    {
        return CallMember<Vector3>("div", scalar);
    }

    /// <summary>dot</summary>
    public double Dot(object other)
    {
        return CallMember<double>("dot", other);
    }

    public double LengthSquared => GetMember<double>("lengthSquared");
    public double Length => GetMember<double>("length");

    /// <summary>normalize</summary>
    public Vector3 Normalize()
    {
        return CallMember<Vector3>("normalize");
    }

    /// <summary>lerp</summary>
    public Vector3 Lerp(object target, object t)
    {
        return CallMember<Vector3>("lerp", target, t);
    }

    /// <summary>distance</summary>
    public double Distance(object other)
    {
        return CallMember<double>("distance", other);
    }

    /// <summary>clone</summary>
    public Vector3 Clone()
    {
        return CallMember<Vector3>("clone");
    }

    /// <summary>
    /// Z exists only from Vector3 upward; Vector2 exposes just X and Y.
    /// </summary>
    public double X { get => GetMember<double>("x"); set => SetMember("x", value); }
    public double Y { get => GetMember<double>("y"); set => SetMember("y", value); }
    public double Z { get => GetMember<double>("z"); set => SetMember("z", value); }
}

/// <summary>
/// Four-component vector that mirrors Vector2's members and adds Z and W. W is the last component
/// here, unlike Quaternion.
/// </summary>
public class Vector4 : JsObject
{
    public Vector4(JSObject handle) : base(handle) { }
    public Vector4(params object[] args) : base(Sdk.Construct("math", "Vector4", args)) { }

    /// <summary>zero</summary>
    public static Vector4 Zero()
    {
        return Sdk.Call<Vector4>("math", "Vector4", "zero");
    }

    /// <summary>one</summary>
    public static Vector4 One()
    {
        return Sdk.Call<Vector4>("math", "Vector4", "one");
    }

    /// <summary>set</summary>
    public Vector4 Set(params object[] values)
    {
        return CallMember<Vector4>("set", values);
    }

    /// <summary>add</summary>
    public Vector4 Add(object other)
    {
        return CallMember<Vector4>("add", other);
    }

    /// <summary>sub</summary>
    public Vector4 Sub(object other)
    {
        return CallMember<Vector4>("sub", other);
    }

    /// <summary>mul</summary>
    public Vector4 Mul(object scalar)
    {
        return CallMember<Vector4>("mul", scalar);
    }

    /// <summary>div</summary>
    public Vector4 Div(object scalar)
    {
        return CallMember<Vector4>("div", scalar);
    }

    /// <summary>dot</summary>
    public double Dot(object other)
    {
        return CallMember<double>("dot", other);
    }

    public double LengthSquared => GetMember<double>("lengthSquared");
    public double Length => GetMember<double>("length");

    /// <summary>normalize</summary>
    public Vector4 Normalize()
    {
        return CallMember<Vector4>("normalize");
    }

    /// <summary>lerp</summary>
    public Vector4 Lerp(object target, object t)
    {
        return CallMember<Vector4>("lerp", target, t);
    }

    /// <summary>distance</summary>
    public double Distance(object other)
    {
        return CallMember<double>("distance", other);
    }

    /// <summary>clone</summary>
    public Vector4 Clone()
    {
        return CallMember<Vector4>("clone");
    }

    public double X { get => GetMember<double>("x"); set => SetMember("x", value); }
    public double Y { get => GetMember<double>("y"); set => SetMember("y", value); }
    public double Z { get => GetMember<double>("z"); set => SetMember("z", value); }
    public double W { get => GetMember<double>("w"); set => SetMember("w", value); }
}

/// <summary>
/// Rotation type backed by a script object; RotateVector and ToEuler return Vector3 wrappers, so
/// this class relies on Vector3 for those results.
/// </summary>
public class Quaternion : JsObject
{
    public Quaternion(JSObject handle) : base(handle) { }
    public Quaternion(params object[] args) : base(Sdk.Construct("math", "Quaternion", args)) { }

    /// <summary>identity</summary>
    public static Quaternion Identity()
    {
        return Sdk.Call<Quaternion>("math", "Quaternion", "identity");
    }

    /// <summary>fromEuler</summary>
    public static Quaternion FromEuler(object pitch, object yaw, object roll)
    {
        // The angles are passed to the script "fromEuler" in the order pitch, yaw, roll. Swapping
        // arguments at the call site silently changes the rotation, because all three are typed
        // object.
        return Sdk.Call<Quaternion>("math", "Quaternion", "fromEuler", pitch, yaw, roll);
    }

    /// <summary>fromAxisAngle</summary>
    public static Quaternion FromAxisAngle(object axis, object angle)
    {
        return Sdk.Call<Quaternion>("math", "Quaternion", "fromAxisAngle", axis, angle);
    }

    /// <summary>set</summary>
    public Quaternion Set(object w, object x, object y, object z)
    {
        // Takes W first, then X, Y, Z, so Set(1, 0, 0, 0) puts 1 into W. That order differs from
        // Vector4, where W comes last.
        return CallMember<Quaternion>("set", w, x, y, z);
    }

    /// <summary>clone</summary>
    public Quaternion Clone()
    {
        return CallMember<Quaternion>("clone");
    }

    /// <summary>dot</summary>
    public double Dot(object q)
    {
        return CallMember<double>("dot", q);
    }

    public double LengthSquared => GetMember<double>("lengthSquared");
    public double Length => GetMember<double>("length");

    /// <summary>normalize</summary>
    public Quaternion Normalize()
    {
        return CallMember<Quaternion>("normalize");
    }

    /// <summary>mul</summary>
    public Quaternion Mul(object q)
    {
        return CallMember<Quaternion>("mul", q);
    }

    /// <summary>conjugate</summary>
    public Quaternion Conjugate()
    {
        return CallMember<Quaternion>("conjugate");
    }

    /// <summary>inverse</summary>
    public Quaternion Inverse()
    {
        return CallMember<Quaternion>("inverse");
    }

    /// <summary>slerp</summary>
    public Quaternion Slerp(object target, object t)
    {
        return CallMember<Quaternion>("slerp", target, t);
    }

    /// <summary>rotateVector</summary>
    public Vector3 RotateVector(object v)
    {
        // The vector argument is forwarded unchanged, and the result is wrapped as a Vector3
        // whatever its input type was.
        return CallMember<Vector3>("rotateVector", v);
    }

    /// <summary>toEuler</summary>
    public Vector3 ToEuler()
    {
        return CallMember<Vector3>("toEuler");
    }

    /// <summary>
    /// Component properties are declared W, X, Y, Z to match the argument order of Set.
    /// </summary>
    public double W { get => GetMember<double>("w"); set => SetMember("w", value); }
    public double X { get => GetMember<double>("x"); set => SetMember("x", value); }
    public double Y { get => GetMember<double>("y"); set => SetMember("y", value); }
    public double Z { get => GetMember<double>("z"); set => SetMember("z", value); }
}

/// <summary>
/// Color backed by a script object; the channels are read-only in C#, so changing a color goes
/// through Set or through a factory that builds a new one.
/// </summary>
public class Color : JsObject
{
    public Color(JSObject handle) : base(handle) { }
    public Color(params object[] args) : base(Sdk.Construct("math", "Color", args)) { }

    /// <summary>fromHex</summary>
    public static Color FromHex(object hex)
    {
        return Sdk.Call<Color>("math", "Color", "fromHex", hex);
    }

    /// <summary>fromRGB</summary>
    public static Color FromRGB(object r, object g, object b, object a = null)
    {
        // Alpha defaults to null and is passed through Sdk.Optional instead of directly, so
        // calling with three arguments leaves the omitted alpha to that helper.
        return Sdk.Call<Color>("math", "Color", "fromRGB", r, g, b, Sdk.Optional(a));
    }

    /// <summary>white</summary>
    public static Color White()
    {
        return Sdk.Call<Color>("math", "Color", "white");
    }

    /// <summary>black</summary>
    public static Color Black()
    {
        return Sdk.Call<Color>("math", "Color", "black");
    }

    /// <summary>red</summary>
    public static Color Red()
    {
        return Sdk.Call<Color>("math", "Color", "red");
    }

    /// <summary>green</summary>
    public static Color Green()
    {
        return Sdk.Call<Color>("math", "Color", "green");
    }

    /// <summary>blue</summary>
    public static Color Blue()
    {
        return Sdk.Call<Color>("math", "Color", "blue");
    }

    /// <summary>yellow</summary>
    public static Color Yellow()
    {
        return Sdk.Call<Color>("math", "Color", "yellow");
    }

    /// <summary>cyan</summary>
    public static Color Cyan()
    {
        return Sdk.Call<Color>("math", "Color", "cyan");
    }

    /// <summary>magenta</summary>
    public static Color Magenta()
    {
        return Sdk.Call<Color>("math", "Color", "magenta");
    }

    /// <summary>transparent</summary>
    public static Color Transparent()
    {
        return Sdk.Call<Color>("math", "Color", "transparent");
    }

    /// <summary>set</summary>
    public Color Set(object r, object g, object b, object a = null)
    {
        return CallMember<Color>("set", r, g, b, Sdk.Optional(a));
    }

    /// <summary>lerp</summary>
    public Color Lerp(object target, object t)
    {
        return CallMember<Color>("lerp", target, t);
    }

    /// <summary>clone</summary>
    public Color Clone()
    {
        return CallMember<Color>("clone");
    }

    /// <summary>toHex</summary>
    public string ToHex(object includeAlpha = null)
    {
        // The optional flag goes through Sdk.Optional like alpha in FromRGB; the returned text's
        // format is decided by the script "toHex".
        return CallMember<string>("toHex", Sdk.Optional(includeAlpha));
    }

    /// <summary>
    /// The channels expose getters only. Their numeric range is whatever the script object stores,
    /// since nothing here scales or clamps it.
    /// </summary>
    public double R => GetMember<double>("r");
    public double G => GetMember<double>("g");
    public double B => GetMember<double>("b");
    public double A => GetMember<double>("a");
}
