/*
 * Record structs for a camera's preset points; the second repeats every field and adds the camera
 * name.
 */
namespace MStation.Entities;

public record struct PresetPoint(long id, long camera_id, long point_id, string point_name, string data, string photo, long deleted);
public record struct PresetPointV(long id, long camera_id, long point_id, string point_name, string data, string photo, long deleted, string camera_name);
