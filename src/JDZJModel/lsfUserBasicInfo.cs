/*
 * A personal profile record of integer codes and text fields. Most strings start as empty text
 * rather than null, and every integer starts at 0.
 */
namespace JDZJModel
{
    /// <summary>
    /// 个人基本信息
    /// </summary>
    public class lsfUserBasicInfo
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; } = "";
        public string name2 { get; set; } = "";
        public string photo { get; set; } = "";
        public int sex { get; set; }
        /// <summary>
        /// birthday and graduationTime are strings, so ordering them is textual unless they are
        /// parsed.
        /// </summary>
        public string birthday { get; set; } = "";
        public int provinceJZ { get; set; }
        public int cityJZ { get; set; }
        public int quaId { get; set; }
        public int xueli { get; set; }
        public string phone { get; set; } = "";
        /// <summary>
        /// Unlike phone, mobile has no initializer and stays null until it is set.
        /// </summary>
        public string mobile { get; set; }
        public int jobType1 { get; set; }
        public int jobType2 { get; set; }
        public int jobTypeWish1 { get; set; }
        public int jobTypeWish2 { get; set; }
        public string graduationTime { get; set; } = "";
        public int marryState { get; set; }
        /// <summary>
        /// hight is text, so no unit or format is enforced for it.
        /// </summary>
        public string hight { get; set; } = "";
        public string country { get; set; } = "";
        public int mzId { get; set; }
        public int provinceHK { get; set; }
        public int cityHK { get; set; }
        public int cerId { get; set; }
        public string certificate { get; set; } = "";
        public int polId { get; set; }
        public string qq { get; set; } = "";
        public string address { get; set; } = "";
        public string postcode { get; set; } = "";
        public int gaoxiaoid { get; set; }
        /// <summary>
        /// gaoxiaoName also has no initializer, so it starts as null while gaoxiaoid starts at 0.
        /// </summary>
        public string gaoxiaoName { get; set; }
        public int proId { get; set; }
        /// <summary>
        /// banjiId and xuehaoId are strings even though their names end in Id.
        /// </summary>
        public string banjiId { get; set; } = "";
        public string xuehaoId { get; set; } = "";
        public string cerName { get; set; } = "";
        public string profession { get; set; } = "";
        public int studyTime { get; set; }
        /// <summary>
        /// The coordinates are strings that start empty; parse them before doing any distance math.
        /// </summary>
        public string lng { get; set; } = "";
        public string lat { get; set; } = "";
        public string likes { get; set; } = "";
    }
}
