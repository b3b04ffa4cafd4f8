namespace ObteLin.Tests;

/// <summary>
/// The two test inputs: SyntaxSource holds every syntax-wrapper kind, OperationSource the operation kinds.
/// </summary>
internal static class Corpora
{
    public const string SyntaxSource = """
#!/usr/bin/env dotnet
#nullable enable
global using System;
using unsafe IntPtrAlias = int*;
union U(int, string);
record R(int X);
record D(int X) : R(X);
class C(int p) where T : class?
{
    unsafe void M(object o, int[] arr, int? n, R r, int* ptr, nint ni, System.Collections.Generic.IAsyncEnumerable<int> xs)
    {
        if (o is var v) { }
        if (o is not null) { }
        if (o is int or string) { }
        if (o is (> 1)) { }
        if (arr is [1, ..]) { }
        if (o is R(1)) { }
        switch (o) { case int i when i > 0: break; }
        var (q, w) = (1, 2);
        (int a, string b) t = (1, "x");
        var z = n ?? throw new Exception();
        var r2 = r with { X = 2 };
        void Local() { }
        var u = unsafe(*ptr);
        System.Collections.Generic.List<int> l = [with(capacity: 2), 1];
        L: while (true) { if (ni > 0) break L; continue L; }
#if DEBUG
        var dbg = 1;
#endif
        await foreach (var x in xs) { }
        [Obsolete] int attributed = 0;
        var s = stackalloc int[] { 1 };
        M2(ref ni);
#line (1,1)-(1,10) 5 "a.cs"
        var y = (ni, this.Q);
#line default
    }
    void M2(ref nint v) { }
    int Q => 1;
    public static C operator checked +(C a, C b) => a;
}
""";

    public const string OperationSource = """
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
record R(int X);
[InlineArray(4)] struct Buf { int _e; }
class Inner { public int V; }
class Outer { public Inner Inner { get; } = new Inner(); }
class C
{
    int f; int P { get; set; } = 1; event Action E;
    static int s_f = 2;
    unsafe int M(int p, dynamic d, int[] arr, R r, object o, int? n, Buf buf, delegate*<int, int> fp, string str, IDisposable disp, IEnumerable<int> xs)
    {
        M(p, 0, arr, r, o, n, buf, fp, str, disp, xs);
        var sum = this.f + P + arr[0] + p + buf[0] + fp(1);
        E += () => { };
        E?.Invoke();
        Action a = M2; Func<int, int> g = x => x;
        var oc = new C { P = 1 }; var an = new { A = 1 };
        var list = new List<int> { 1, 2 }; int[] ar2 = new[] { 1, 2 };
        List<int> ce = [1, .. ar2];
        d.Foo(1); var di = d[0];
        var r2 = r with { X = 2 };
        T Make<T>() where T : new() => new T();
        var lit = "s"u8; var def = default(int); var t = typeof(int); var sz = sizeof(int);
        int local = 0; int* ptr = &local;
        var conv = (long)p; var bin = p * 2; var un = -p; var tb = (1, 2) == (p, p);
        var rng = 1..2; var cond = p > 0 ? 1 : 2; var ca = str?.Length; var co = n ?? 0;
        var isT = o is int; var (q, w) = (1, 2); local += 1; local = 3;
        var interp = $"a{p,5:X}b";
        DefaultInterpolatedStringHandler h = $"x{p}";
        DefaultInterpolatedStringHandler h2 = $"a{p}" + $"b{p}";
        System.Diagnostics.Debug.Assert(p > 0, $"p={p}");
        var nested = new Outer { Inner = { V = 1 } };
        var query = from x in xs where x > 0 select x;
        switch (o) { case 1: break; case int i when i > 2: break; default: break; }
        var sw = o switch { R { X: > 1 } => 1, _ => 0 };
        for (int i = 0; i < 1; i++) { continue; }
        foreach (var x in xs) { }
        while (p > 100) { p--; }
        do { } while (false);
        try { throw new Exception(); } catch (Exception e) when (e != null) { } finally { }
        lock (this) { }
        using (disp) { }
        using var u2 = disp;
        lbl: ;
        goto lbl2; lbl2:
        return sum;
    }
    void M2() { }
    async System.Threading.Tasks.Task<int> A() { await System.Threading.Tasks.Task.Delay(1); return 1; }
    void Bad() { var bad = Undefined(); }
    public C(int z = 1) : this() { }
    public C() { }
}
""";
}
