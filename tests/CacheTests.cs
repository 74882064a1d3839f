/*
 * Tests the fixed-capacity byte cache. Bytes are added with += as a whole array or as an (array,
 * offset, count) tuple, removed with -= (offset, count), and cleared with --. The tests also cover
 * the bounds errors and the Full and Overflow flags.
 */
using MShared.Common;

namespace MStation.Tests;

public class CacheTests
{
    [Fact]
    public void AppendsErasesAndClears()
    {
        var cache = new Cache(16);
        cache += new byte[] { 1, 2, 3 };
        // Offset 1 and count 3 skip the 9 and append 4, 5, 6.
        cache += (new byte[] { 9, 4, 5, 6 }, 1, 3);
        Assert.Equal("010203040506", cache.ToString());

        // Removes 02 and 03 from offset 1, and 04 05 06 shift left into their place.
        cache -= (1, 2);
        Assert.Equal("01040506", cache.ToString());
        Assert.Equal(4, cache.Used);
        // The bytes freed by the shift are zeroed.
        Assert.All(cache.Buffer[cache.Used..], b => Assert.Equal(0, b));

        cache--;
        Assert.Equal(0, cache.Used);
        Assert.Equal("", cache.ToString());
        // Clearing zeroes the whole buffer, not just the used part.
        Assert.All(cache.Buffer, b => Assert.Equal(0, b));
    }

    [Fact]
    public void PastCapacityThrowsAndKeepsContents()
    {
        var cache = new Cache(4);
        cache += new byte[] { 1, 2, 3 };
        // 3 used plus 2 more exceeds the capacity of 4, so the append is refused whole.
        Assert.Throws<OverflowException>(() => cache += new byte[] { 4, 5 });
        Assert.Equal("010203", cache.ToString());
    }

    [Fact]
    public void BadRangeOrEmptyArrayThrows()
    {
        var cache = new Cache(8);
        var data = new byte[] { 1, 2 };
        Assert.Throws<ArgumentOutOfRangeException>(() => cache += (data, -1, 1));
        // Offset 1 plus count 2 runs past the two-byte array.
        Assert.Throws<ArgumentOutOfRangeException>(() => cache += (data, 1, 2));
        Assert.Throws<ArgumentOutOfRangeException>(() => cache += Array.Empty<byte>());
        Assert.Equal(0, cache.Used);
    }

    [Fact]
    public void ErasePastUsedChangesNothing()
    {
        var cache = new Cache(8);
        cache += new byte[] { 1, 2, 3 };
        // The range 2..3 runs past Used of 3, so nothing is erased.
        cache -= (2, 2);
        Assert.Equal("010203", cache.ToString());
    }

    [Fact]
    public void FullAndOverflowAtSize()
    {
        var cache = new Cache(4);
        cache += new byte[] { 1, 2, 3 };
        Assert.False(cache.Full);
        Assert.False(cache.Overflow);
        Assert.Equal(1, cache.Available);
        cache += new byte[] { 4 };
        // Full and Overflow both become true once Used equals the capacity.
        Assert.True(cache.Full);
        Assert.True(cache.Overflow);
    }
}
