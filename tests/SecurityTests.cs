/*
 * Checks the MD5 hex output, the Base64 round trip and the error raised by bad Base64 input.
 */
using MShared.Common;

namespace MStation.Tests;

public class SecurityTests
{
    [Fact]
    public void MD5AndBase64()
    {
        // The digest is returned as uppercase hex.
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Security.MD5Hash("abc"));
        string? encoded = Security.Base64Encode("巡航任务");
        // The round trip keeps non-ASCII characters intact.
        Assert.Equal("巡航任务", Security.Base64Decode(encoded!));
    }

    [Fact]
    public void Base64DecodeOfBadTextThrows()
    {
        Assert.Throws<FormatException>(() => Security.Base64Decode("not base64!"));
    }
}
