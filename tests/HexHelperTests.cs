/*
 * Tests the hex text conversion, the validation rules, and the range form of the CRC16 helper.
 */
using MShared.Common;

namespace MStation.Tests;

public class HexHelperTests
{
    [Fact]
    public void HexTextRoundTrips()
    {
        Assert.True(HexHelper.Validate("0ab1ff"));
        byte[] bytes = HexHelper.Hex2Bytes("0ab1ff");
        Assert.Equal(new byte[] { 0x0A, 0xB1, 0xFF }, bytes);
        // Output is uppercase even when the input was lowercase.
        Assert.Equal("0AB1FF", HexHelper.Bytes2Hex(bytes, 0, bytes.Length));
    }

    [Fact]
    public void CRC16OfModbusFrameInItsRange()
    {
        byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 };
        Assert.Equal(0x840A, HexHelper.CRC16(frame, 0, frame.Length));
        byte[] padded = { 0xAA, 0xBB, 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0xCC };
        // The third argument is an end index: 2 to 8 covers the six frame bytes between the
        // padding.
        Assert.Equal(0x840A, HexHelper.CRC16(padded, 2, 8));
    }

    [Fact]
    public void HexTextRules()
    {
        // A trailing odd nibble is dropped by the conversion, even though validation rejects it.
        Assert.Equal(new byte[] { 0x0A }, HexHelper.Hex2Bytes("0A1"));
        Assert.False(HexHelper.Validate("0A1"));
        Assert.False(HexHelper.Validate("0G"));
        // An end past the array stops at its length.
        Assert.Equal("0102", HexHelper.Bytes2Hex(new byte[] { 1, 2 }, 0, 10));
        Assert.Equal("05", HexHelper.ToHex(5));
        // Values are padded to two digits but not to an even length.
        Assert.Equal("12C", HexHelper.ToHex(300));
    }
}
