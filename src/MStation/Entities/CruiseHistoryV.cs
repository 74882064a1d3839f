/*
 * Same properties as CruiseHistory, except that begin and end are strings and task_name is added;
 * all nine take part in value equality.
 */
namespace MStation.Entities
{
    /// <summary>
    /// No conversion to or from CruiseHistory is defined here.
    /// </summary>
    public record struct CruiseHistoryV(long id, string guid, long task_id, string begin, string end, string log, string video, long deleted, string task_name)
    {
        /// <summary>主键</summary>
        public long id { get; set; } = id;
        /// <summary>GUID</summary>
        public string guid { get; set; } = guid;
        /// <summary>任务</summary>
        public long task_id { get; set; } = task_id;
        /// <summary>开始</summary>
        public string begin { get; set; } = begin;
        /// <summary>结束</summary>
        public string end { get; set; } = end;
        /// <summary>位置日志</summary>
        public string log { get; set; } = log;
        /// <summary>视频</summary>
        public string video { get; set; } = video;
        /// <summary>删除</summary>
        public long deleted { get; set; } = deleted;
        /// <summary>
        /// The one property with no summary and no counterpart in CruiseHistory.
        /// </summary>
        public string task_name { get; set; } = task_name;
    }
}
