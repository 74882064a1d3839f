/// <summary>
/// 预置位巡航表
/// </summary>
namespace MStation.Entities
{
    /// <summary>
    /// Positional record with snake_case members; points is kept as a raw string and sort may be
    /// null.
    /// </summary>
    public record struct PresetRoute(long id, string name, long camera_id, string points, long timeout, long? sort, long deleted);

    /// <summary>
    /// Has the same members in the same order, plus camera_name.
    /// </summary>
    public record struct PresetRouteV(long id, string name, long camera_id, string points, long timeout, long? sort, long deleted, string camera_name);
}
