/*
 * Represents a task row with an integral reward and a sort order. isfinish is an int that reads 0
 * until a per-user value is assigned, so the same row can show whether a task is done.
 */
namespace JDZJModel
{
    /// <summary>
    /// 任务大厅的任务（type 1 每日任务，2 新手任务）
    /// </summary>
    public class lsfRenwu
    {
        public int id { get; set; }
        public string name { get; set; }
        public string des { get; set; }
        public int integral { get; set; }
        public int type { get; set; }
        public int sort { get; set; }
        /// <summary>
        /// isfinish defaults to 0, so unset rows look unfinished.
        /// </summary>
        public int isfinish { get; set; }
    }
}
