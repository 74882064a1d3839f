/*
 * Record structs holding a map element's shape, data and optional device link; the second adds
 * that device's name and type details.
 */
namespace MStation.Entities;

public record struct MapElement(long id, string shape, string data, long? device_id, long? sort, string remark, long deleted);
public record struct MapElementV(long id, string shape, string data, long? device_id, long? sort, string remark, long deleted, string device_name, string device_type_name, string device_type_code, string device_parent_type_name, string device_parent_type_code);
