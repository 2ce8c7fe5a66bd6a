// Stand-in for the native trading core: references and the base of its objects.
// A pointer is a GCHandle to a Ref box {Target, Count}; each pointer handed out is a new box
// (count 1) on the same target object. addRef counts up, release counts down and frees at 0.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal sealed class Ref
{
    public object Target;
    public int Count;
}

internal static unsafe class Refs
{
    public static void* New(object target)
    {
        if (target == null)
            return null;
        return (void*)GCHandle.ToIntPtr(GCHandle.Alloc(new Ref { Target = target, Count = 1 }));
    }

    public static Ref Box(void* p)
    {
        return (Ref)GCHandle.FromIntPtr((IntPtr)p).Target;
    }

    public static object Get(void* p)
    {
        return p == null ? null : Box(p).Target;
    }

    public static void* AddRef(void* p)
    {
        if (p != null)
            Interlocked.Increment(ref Box(p).Count);
        return p;
    }

    public static void Release(void* p)
    {
        if (p != null && Interlocked.Decrement(ref Box(p).Count) == 0)
            GCHandle.FromIntPtr((IntPtr)p).Free();
    }
}

/// <summary>
/// What the Module1 functions shared by many kinds of object ask of them.
/// </summary>
internal abstract class CoreObject
{
    public virtual int Type { get { return -1; } }
    public virtual int Count { get { return 0; } }
    public virtual int Status { get { return 0; } }
    public virtual object Row(int index) { return null; }
    public virtual object Child(int index) { return null; }
    public virtual object Value(string name) { return null; }
}

/// <summary>Named values only: a trading session descriptor or a timeframe.</summary>
internal sealed class Named : CoreObject
{
    public Dictionary<string, object> Values = new Dictionary<string, object>();

    public override object Value(string name)
    {
        object v;
        return Values.TryGetValue(name, out v) ? v : null;
    }
}

/// <summary>A list of objects (descriptors, timeframes).</summary>
internal sealed class CoreList : CoreObject
{
    public List<object> Items = new List<object>();
    public override int Count { get { return Items.Count; } }
    public override object Child(int index) { return Items[index]; }
}
