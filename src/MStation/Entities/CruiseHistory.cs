/*
 * A mutable value record: each constructor parameter seeds a settable property of the same name,
 * and equality compares all eight properties.
 */
namespace MStation.Entities
{
    public record struct CruiseHistory(long id, string guid, long task_id, long begin, long? end, string log, string video, long deleted)
    {
        /// <summary>主键</summary>
        public long id { get; set; } = id;
        /// <summary>GUID</summary>
        public string guid { get; set; } = guid;
        /// <summary>任务</summary>
        public long task_id { get; set; } = task_id;
        /// <summary>开始</summary>
        public long begin { get; set; } = begin;
        /// <summary>结束</summary>
        public long? end { get; set; } = end;
        /// <summary>位置日志</summary>
        public string log { get; set; } = log;
        /// <summary>视频</summary>
        public string video { get; set; } = video;
        /// <summary>删除</summary>
        public long deleted { get; set; } = deleted;
    }
}
