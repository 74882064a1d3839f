/*
 * Reads a hex frame from the command line and runs it once through the byte cache, the CRC, the
 * hash, the Base64 helpers, the logger and a device entity, printing each result. It exits with 1
 * if the frame is missing or invalid.
 */
using MShared.Common;
using MStation.Entities;

// Runs each job of the two libraries once on a hex frame, e.g. 010300000001.
if (args.Length == 0 || !HexHelper.Validate(args[0]))
{
    Console.Error.WriteLine("error: give an even-length hex frame, e.g. 010300000001");
    return 1;
}
string frame = args[0];
byte[] bytes = HexHelper.Hex2Bytes(frame);

Cache cache = new Cache(bytes.Length * 2);
int half = bytes.Length / 2;
// Appending an empty array throws, so a one-byte frame skips this step and the tuple below adds
// the whole byte.
if (half > 0)
    cache += bytes[..half];
cache += (bytes, half, bytes.Length - half);
Console.WriteLine($"cache {cache} used {cache.Used} available {cache.Available} full {cache.Full}");
// Removes one byte at offset 0, and the later bytes shift left.
cache -= (0, 1);
Console.WriteLine($"erased first byte: {cache}");
// Empties the cache, so Used drops to 0.
cache--;
Console.WriteLine($"cleared: used {cache.Used}");

Console.WriteLine($"CRC16 {HexHelper.ToHex(HexHelper.CRC16(bytes, 0, bytes.Length))}");

string? base64 = Security.Base64Encode(frame);
Console.WriteLine($"MD5 {Security.MD5Hash(frame)} Base64 {base64} decoded {Security.Base64Decode(base64!)}");

Logger.Info("Example", $"frame {frame}");
Logger.Warning("Example", $"{bytes.Length} bytes");
Logger.Error("Example", "example error line");
Console.Write(Logger.Read(6));

Console.WriteLine(new RS485Device(1, "RS485 device", bytes[0], 0, null, null, frame, 0));
return 0;
