/*
 * Checks the math wrappers. Static factories are planted on the math entries, and instance methods
 * on individual vector, quaternion and color objects. A result handed back by the host must come
 * out as the right wrapper type and equal the planted object by host identity. Wrapper arguments
 * must cross as their own handles. Setters write lower-case host members, and getters read them
 * back.
 */
using Rennolor.Math;

namespace Rennolor.Tests;

/// <summary>The math wrappers: entry statics and instance members, with wrappers going both ways.</summary>
public static class MathTests
{
    public static void Vector2ZeroAddsDotsAndWritesX()
    {
        var zero = new Vector2(0, 0);
        // The same zero wrapper is both the Zero reply and the add reply, so == can hold whichever
        // path produced the result.
        Planted.On(Sdk.At("math", "Vector2"), "zero", zero);
        var v = new Vector2(1, 2);
        var add = Planted.On(v, "add", zero);
        // Vector2.Zero() wraps the planted handle again, and add then receives that same handle.
        Check.True(v.Add(Vector2.Zero()) == zero, "a Vector2 back");
        Check.True(add.Args[0].Is(zero.AsValue()), "the other vector");
        Planted.On(v, "dot", 2.5);
        Check.Equal(2.5, v.Dot(zero));
        v.X = 4;
        Check.Equal(4.0, v.AsValue()["x"].AsNumber());
    }

    public static void Vector3SetSpreadsLerpsInOrderAndCrosses()
    {
        var v = new Vector3();
        var set = Planted.On(v, "set", v);
        // Set is planted to return v itself, so the call gives back a wrapper equal to v. The z
        // value 3 sits in slot 2.
        Check.True(v.Set(1, 2, 3) == v, "set gives itself");
        Check.Equal(3, set.Args[2].AsInt());
        var other = new Vector3();
        var lerp = Planted.On(v, "lerp", other);
        Check.True(v.Lerp(other, 0.5) == other, "lerp");
        // Lerp sends the target vector first and t second.
        Check.True(lerp.Args[0].Is(other.AsValue()) && lerp.Args[1].AsNumber() == 0.5, "target, t");
        Planted.On(v, "cross", other);
        Check.True(v.Cross(other) is Vector3 cross && cross == other, "a Vector3 back");
        // Length is only read: the getter returns the host member length.
        v.AsValue().Set("length", 3.0);
        Check.Equal(3.0, v.Length);
    }

    public static void Vector4NormalizesMeasuresAndWritesW()
    {
        var v = new Vector4(1, 2, 3, 4);
        var unit = new Vector4();
        Planted.On(v, "normalize", unit);
        Check.True(v.Normalize() == unit, "a Vector4 back");
        var distance = Planted.On(v, "distance", 5);
        Check.Equal(5.0, v.Distance(unit));
        Check.True(distance.Args[0].Is(unit.AsValue()), "the other vector");
        v.W = 0.5;
        Check.Equal(0.5, v.AsValue()["w"].AsNumber());
    }

    public static void QuaternionFromEulerSetsWFirstAndRotates()
    {
        var q = new Quaternion();
        var euler = Planted.On(Sdk.At("math", "Quaternion"), "fromEuler", q);
        Check.True(Quaternion.FromEuler(10, 20, 30) == q, "a Quaternion back");
        // The three angles cross in the order passed, and the first three recorded args are 10,
        // 20, 30.
        Check.Equal("10,20,30", string.Join(",", euler.Args.Take(3).Select(arg => arg.AsInt())));
        var set = Planted.On(q, "set", q);
        q.Set(1, 2, 3, 4);
        // The four components are recorded in the order they were passed to Set.
        Check.Equal("1,2,3,4", string.Join(",", set.Args.Take(4).Select(arg => arg.AsInt())));
        var v = new Vector3();
        var rotate = Planted.On(q, "rotateVector", v);
        Check.True(q.RotateVector(v) is Vector3 rotated && rotated == v, "a Vector3 back");
        Check.True(rotate.Args[0].Is(v.AsValue()), "the vector");
    }

    public static void ColorFromRGBLeavesOutAlphaAndGivesHex()
    {
        var red = new Color();
        var rgb = Planted.On(Sdk.At("math", "Color"), "fromRGB", red);
        Check.True(Color.FromRGB(255, 0, 0) == red, "a Color back");
        // Alpha is left out, yet its slot 3 is still sent as null.
        Check.True(rgb.Args[0].AsInt() == 255 && rgb.Args[2].AsInt() == 0 && rgb.Args[3].IsNull, "r, g, b, no alpha");
        var hex = Planted.On(red, "toHex", "#ff0000");
        Check.Equal("#ff0000", red.ToHex());
        // ToHex without includeAlpha still sends that slot empty.
        Check.True(hex.Args[0].IsNull, "no includeAlpha");
        red.AsValue().Set("r", 255.0);
        // R reads the host member r, written here as 255.0.
        Check.Equal(255.0, red.R);
    }
}
