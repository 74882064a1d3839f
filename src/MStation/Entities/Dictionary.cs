/*
 * A mutable value record of seven properties, each seeded by the constructor parameter of the same
 * name.
 */
namespace MStation.Entities
{
    /// <summary>
    /// Shares its name with System.Collections.Generic.Dictionary, so files that import both
    /// namespaces must qualify it.
    /// </summary>
    public record struct Dictionary(long id, long parent_id, string name, string model, string code, long? sort, string remark)
    {
        /// <summary>主键</summary>
        public long id { get; set; } = id;
        public long parent_id { get; set; } = parent_id;
        public string name { get; set; } = name;
        /// <summary>模块</summary>
        public string model { get; set; } = model;
        /// <summary>校验码</summary>
        public string code { get; set; } = code;
        /// <summary>排序</summary>
        public long? sort { get; set; } = sort;
        public string remark { get; set; } = remark;
    }
}
