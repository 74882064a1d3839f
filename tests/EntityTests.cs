/*
 * Checks that the Ethernet device entity deconstructs in the same order as its constructor
 * arguments. It also checks that assignment copies it by value.
 */
using MStation.Entities;

namespace MStation.Tests;

public class EntityTests
{
    [Fact]
    public void DeconstructsInConstructorOrderAndCopiesByValue()
    {
        var device = new EthernetDeviceV(1, "camera", 2, "127.0.0.1", 554, 5, "settings", "remark", 0, "type", "T", 3, "parent", "P");
        var (id, name, type_id, ip, port, sort, settings, remark, deleted, type_name, type_code, parent_type_id, parent_type_name, parent_type_code) = device;
        // The fields are compared as two shorter tuples.
        Assert.Equal((1, "camera", 2, "127.0.0.1", 554, 5, "settings", "remark", 0),
            (id, name, type_id, ip, port, sort, settings, remark, deleted));
        Assert.Equal(("type", "T", 3, "parent", "P"), (type_name, type_code, parent_type_id, parent_type_name, parent_type_code));

        var copy = device;
        // Changing the copy must leave the original alone, which shows the assignment made an
        // independent value.
        copy.settings = "changed";
        Assert.NotEqual(device, copy);
        Assert.Equal("settings", device.settings);
    }
}
