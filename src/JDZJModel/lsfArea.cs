/*
 * Keeps each area as a flat row. The hierarchy lives only in integer fields, and there are no
 * nested child collections.
 */
namespace JDZJModel
{
    /// <summary>
    /// 地区（type：1省 2市 3区县；py：拼音首字母；xiaozhao：1为校招城市）
    /// </summary>
    public class lsfArea
    {
        public int id { get; set; }
        public string name { get; set; }
        public int pid { get; set; }
        public int type { get; set; }
        public string py { get; set; }
        public int xiaozhao { get; set; }
    }
}
