/// <summary>
/// RS485设备表
/// </summary>
namespace MStation.Entities
{
    /// <summary>
    /// ethernet_device_id and sort are nullable.
    /// </summary>
    public record struct RS485Device(long id, string name, long address, long type_id, long? ethernet_device_id, long? sort, string remark, long deleted);

    /// <summary>
    /// Adds type name and code, ethernet device name, ip and a nullable port.
    /// </summary>
    public record struct RS485DeviceV(long id, string name, long address, long type_id, long? ethernet_device_id, long? sort, string remark, long deleted, string type_name, string type_code, string ethernet_device_name, string ip, long? port);
}
