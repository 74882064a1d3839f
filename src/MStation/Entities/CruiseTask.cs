/*
 * A mutable value record whose six constructor parameters seed settable properties of the same
 * names; equality compares all six.
 */
namespace MStation.Entities
{
    /// <summary>
    /// sort is nullable, so a task may carry no ordering value.
    /// </summary>
    public record struct CruiseTask(long id, string name, string routes, long? sort, string remark, long deleted)
    {
        /// <summary>主键</summary>
        public long id { get; set; } = id;
        /// <summary>名称</summary>
        public string name { get; set; } = name;
        /// <summary>路线</summary>
        public string routes { get; set; } = routes;
        /// <summary>排序</summary>
        public long? sort { get; set; } = sort;
        /// <summary>备注</summary>
        public string remark { get; set; } = remark;
        /// <summary>删除</summary>
        public long deleted { get; set; } = deleted;
    }
}
