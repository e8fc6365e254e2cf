/*
 * Tests List.Swap and the three List.Call overloads. Each one looks a key up in a key array and
 * uses the entry at the same index in a parallel array of values or callbacks. The last key acts
 * as the default slot: it is never compared, and a miss uses that slot's entry and returns false.
 * Keys ends with "default" for that role.
 */
namespace MidaVia.Tests;

using System;
using Xunit;

public class ListTests
{
    private static readonly string[] Keys = { "a", "b", "default" };

    [Fact]
    public void SwapLooksUpTheValue()
    {
        // "b" sits at index 1, so the value at index 1, 2, is returned.
        Assert.True(List.Swap("b", Keys, new[] { 1, 2, 0 }, out int value));
        Assert.Equal(2, value);
    }

    [Fact]
    public void SwapRules()
    {
        // A miss, and the last key, which is never compared, give the default entry.
        Assert.False(List.Swap("z", Keys, new[] { 1, 2, 0 }, out int value));
        Assert.Equal(0, value);
        Assert.False(List.Swap("default", Keys, new[] { 1, 2, 0 }, out value));
        Assert.Equal(0, value);
        // The first of repeated keys wins.
        Assert.True(List.Swap("a", new[] { "a", "a", "" }, new[] { 1, 2, 0 }, out value));
        Assert.Equal(1, value);
        // A miss reaches for the default at index 2, which a one-entry value array lacks.
        Assert.Throws<IndexOutOfRangeException>(() => List.Swap("z", Keys, new[] { 1 }, out value));
    }

    [Fact]
    public void CallDispatchesOnTheValue()
    {
        string called = "";
        List.Subroutine[] subroutines = { () => called += "a", () => called += "b", () => called += "d" };
        Assert.True(List.Call("b", Keys, subroutines));

        List.Subfunction[] subfunctions = { args => false, args => { called += args; return true; }, args => false };
        // The extra argument "+" is passed on to the matched subfunction.
        Assert.True(List.Call("b", Keys, subfunctions, "+"));

        object sender = new object();
        EventArgs e = new EventArgs();
        EventHandler[] handlers = { null, (s, a) => called += s == sender && a == e ? "!" : "?", null };
        // The sender and the event arguments reach the handler unchanged; a mismatch would add "?"
        // instead of "!".
        Assert.True(List.Call("b", Keys, handlers, sender, e));

        Assert.Equal("b+!", called);
    }

    [Fact]
    public void CallRules()
    {
        string called = "";
        List.Subroutine[] subroutines = { () => called += "a", () => called += "b", () => called += "d" };
        // A miss calls the default entry and returns false.
        Assert.False(List.Call("z", Keys, subroutines));
        // Only the default slot is used on a miss, so the null entries before it are never called.
        Assert.False(List.Call("z", Keys, new List.Subfunction[] { null, null, args => { called += args; return true; } }, "+"));
        Assert.False(List.Call("z", Keys, new EventHandler[] { null, null, (s, e) => called += "!" }, null, EventArgs.Empty));
        Assert.Equal("d+!", called);
        // With no keys, nothing is called.
        Assert.False(List.Call("z", new string[0], subroutines));
        Assert.Equal("d+!", called);
    }
}
