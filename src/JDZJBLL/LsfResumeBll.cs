/*
 * Reads and writes job seekers' resumes, stored in one table and joined to each user's basic-info
 * row. Deletion is soft (isdel 1), and most updates match both uid and id and skip deleted rows.
 * Public listings are built from text fragments. Search adds the standard filters, and excludes
 * users that jdzj_xianzhi links to the logged-in viewer, around a caller-supplied extra condition.
 * Page then runs a count query and a limited page query with the same condition. Many methods take
 * AES-encrypted JSON decoded by Para and return status dictionaries built with
 * LsfUserBasicInfoBll.Ret.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 简历业务（state：0公开 1保密 2仅投递可见；isdel：1已删除；byj：报名活动简历）
    /// </summary>
    public class LsfResumeBll
    {
        /// <summary>
        /// 简历与个人基本信息
        /// </summary>
        private const string Sel = "select r.*,b.cxljdzj_name as cxljdzj_ubname,b.cxljdzj_sex,b.cxljdzj_birthday,b.cxljdzj_photo,b.cxljdzj_provinceJZ,b.cxljdzj_cityJZ,b.cxljdzj_countyJZ,b.cxljdzj_townJZ,b.cxljdzj_quaId,b.cxljdzj_graduationTime,b.cxljdzj_gaoxiaoid,b.cxljdzj_proId,b.cxljdzj_banjiId,b.cxljdzj_xuehaoId from jdzj_resume r left join jdzj_userbasicinfo b on b.cxljdzj_uid=r.cxljdzj_uid";

        /// <summary>
        /// 公开的简历
        /// </summary>
        private const string Open = " r.cxljdzj_isdel=0 and r.cxljdzj_state=0";

        /// <summary>
        /// 搜索条件（为 0 或空的条件不参与）
        /// </summary>
        private const string Filter = " and (@keyword='' or r.cxljdzj_name like concat('%',@keyword,'%') or r.cxljdzj_detailsName like concat('%',@keyword,'%')) and (@sheng=0 or r.cxljdzj_sheng=@sheng) and (@shi=0 or r.cxljdzj_shi=@shi) and (@jobid1=0 or r.cxljdzj_jobid1=@jobid1) and (@jobid2=0 or r.cxljdzj_jobid2=@jobid2) and (@wtid=0 or r.cxljdzj_wtid=@wtid)";

        private static ParaResume Para(ParaEncrypt item)
        {
            // A null wrapper or failed decrypt gives null, and each caller tests for null or
            // substitutes an empty ParaResume.
            return item == null ? null : AESOperator.DecryptJson<ParaResume>(item.data);
        }

        /// <summary>
        /// 分页查询简历：where 为固定的条件文本，值在 args 中
        /// </summary>
        private static Dictionary<string, object> Page(string where, Dictionary<string, object> args, int page, int pagesize, string order)
        {
            // Pages below 1 become 1 and sizes below 1 become 10. E.g. page 3 with pagesize 20
            // gives skip 40 and take 20, i.e. rows 41 to 60.
            page = page <= 0 ? 1 : page;
            pagesize = pagesize <= 0 ? 10 : pagesize;
            args["skip"] = (page - 1) * pagesize;
            args["take"] = pagesize;
            // where is appended straight after the keyword where, so every fragment must begin
            // with a space. The count uses the same join as Sel, so conditions on b work in both
            // queries.
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_resume r left join jdzj_userbasicinfo b on b.cxljdzj_uid=r.cxljdzj_uid where" + where, args);
            if (count <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // order is pasted into the SQL as text, and callers pass only the fixed order strings
            // written in this class.
            var list = SqlHelper.GetList<lsfResume>(Sel + " where" + where + " order by " + order + " limit @skip,@take", args);
            // count is the total number of matches, not the size of this page.
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "count", count }, { "dataList", list } };
        }

        /// <summary>
        /// 按条件搜索公开简历（不含屏蔽了当前登录企业的求职者）
        /// </summary>
        private static Dictionary<string, object> Search(ParaResume p, string extra, string order)
        {
            if (p == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Every parameter any fragment might reference is supplied, including uid and id for
            // extra conditions. A null keyword becomes '', which switches the keyword filter off.
            // viewer is the login uid used by the jdzj_xianzhi exclusion.
            var args = new Dictionary<string, object> { { "keyword", p.keyword ?? "" }, { "sheng", p.sheng }, { "shi", p.shi }, { "jobid1", p.jobid1 }, { "jobid2", p.jobid2 }, { "wtid", p.wtid }, { "uid", p.uid }, { "id", p.id }, { "viewer", LsfUserVipBll.LoginUid() } };
            // extra must start with " and" because it follows the exclusion condition.
            return Page(Open + Filter + " and r.cxljdzj_uid not in (select cxljdzj_uid from jdzj_xianzhi where cxljdzj_cid=@viewer)" + extra, args, p.page, p.pagesize, order);
        }

        /// <summary>
        /// 用户未删除的简历条数
        /// </summary>
        public int GetCount(int uid)
        {
            // Counts live resumes of every state; the default flag and the resume limit both rely
            // on it.
            return SqlHelper.ScalarInt("select count(*) from jdzj_resume where cxljdzj_uid=@uid and cxljdzj_isdel=0", new { uid });
        }

        /// <summary>
        /// 用户的简历列表（默认简历在前）
        /// </summary>
        public List<lsfResume> GetList(int uid)
        {
            // The default resume comes first, then the newest by id.
            return SqlHelper.GetList<lsfResume>(Sel + " where r.cxljdzj_uid=@uid and r.cxljdzj_isdel=0 order by r.cxljdzj_isdefault desc,r.cxljdzj_id desc", new { uid });
        }

        /// <summary>
        /// 投递职位时可选的简历（已填写求职意向的）
        /// </summary>
        public List<lsfResume> GetListForJobApply(int uid, int relid)
        {
            // Only resumes with detailsName filled in are offered.
            return SqlHelper.GetList<lsfResume>(Sel + " where r.cxljdzj_uid=@uid and r.cxljdzj_isdel=0 and r.cxljdzj_detailsName<>'' order by r.cxljdzj_isdefault desc,r.cxljdzj_id desc", new { uid });
        }

        /// <summary>
        /// 简历详情（简历与基本信息）
        /// </summary>
        public lsfVResume GetSelect(int uid, int id)
        {
            // Returns null when the id is missing, deleted or owned by someone else;
            // UpdateSetDefault uses this as its ownership check.
            return SqlHelper.GetModel<lsfVResume>(Sel + " where r.cxljdzj_uid=@uid and r.cxljdzj_id=@id and r.cxljdzj_isdel=0", new { uid, id });
        }

        /// <summary>
        /// 求职意向原填写的数据
        /// </summary>
        public lsfVResume GetSelectJobIntention(int uid, int id)
        {
            return GetSelect(uid, id);
        }

        /// <summary>
        /// 报名活动简历的数据（含学校、专业、班级、学号）
        /// </summary>
        public lsfVResume ByjGetSelectJobIntention(int uid, int id)
        {
            // Adds byj=1, so ordinary resumes return null here.
            return SqlHelper.GetModel<lsfVResume>(Sel + " where r.cxljdzj_uid=@uid and r.cxljdzj_id=@id and r.cxljdzj_isdel=0 and r.cxljdzj_byj=1", new { uid, id });
        }

        /// <summary>
        /// 新建简历（只有名称），返回新 id；用户的第一份简历为默认简历
        /// </summary>
        public int Insert(ParaResume item)
        {
            // The count is taken before the insert, so only a user with no live resumes gets
            // isdefault 1.
            return SqlHelper.Insert("insert into jdzj_resume (cxljdzj_uid,cxljdzj_name,cxljdzj_date,cxljdzj_isdefault) values (@uid,@name,@date,@isdefault)",
                new { item.uid, item.name, item.date, isdefault = GetCount(item.uid) == 0 ? 1 : 0 });
        }

        /// <summary>
        /// 写入个人基本信息（add 为新增），并按求职意向新建简历，返回简历 id
        /// </summary>
        private int SaveIntention(lsfResume item, bool add, int byj)
        {
            // This column list serves both the insert and the update below; byj 1 adds the
            // gaoxiaoid, proId, banjiId and xuehaoId columns.
            string cols = "cxljdzj_name=@ubname,cxljdzj_sex=@sex,cxljdzj_birthday=@birthday,cxljdzj_provinceJZ=@province,cxljdzj_cityJZ=@city,cxljdzj_countyJZ=@county,cxljdzj_townJZ=@town,cxljdzj_quaId=@quaid,cxljdzj_graduationTime=@graduationtime"
                + (byj == 1 ? ",cxljdzj_gaoxiaoid=@gaoxiaoid,cxljdzj_proId=@proId,cxljdzj_banjiId=@banjiId,cxljdzj_xuehaoId=@xuehaoId" : "");
            // The extra byj fields are passed even when the column list does not use them; banjiId
            // and xuehaoId default to ''.
            var args = new { item.uid, item.ubname, item.sex, item.birthday, item.province, item.city, item.county, item.town, item.quaid, item.graduationtime, item.gaoxiaoid, item.proId, banjiId = item.banjiId ?? "", xuehaoId = item.xuehaoId ?? "" };
            // add chooses between inserting the user's basic-info row and updating it. If zero
            // rows are reported, 0 is returned and no resume is created.
            if ((add ? SqlHelper.Execute("insert into jdzj_userbasicinfo set cxljdzj_uid=@uid," + cols, args) : SqlHelper.Execute("update jdzj_userbasicinfo set " + cols + " where cxljdzj_uid=@uid", args)) <= 0)
            {
                return 0;
            }
            // jobType1/jobType2 go into jobid1/jobid2 and province/city into sheng/shi. An empty
            // name falls back to detailsName, and isdefault is 1 only for the user's first live
            // resume.
            return SqlHelper.Insert("insert into jdzj_resume (cxljdzj_uid,cxljdzj_name,cxljdzj_date,cxljdzj_isdefault,cxljdzj_byj,cxljdzj_detailsName,cxljdzj_detailsName2,cxljdzj_jobid1,cxljdzj_jobid2,cxljdzj_sheng,cxljdzj_shi,cxljdzj_wtid) values (@uid,@name,@date,@isdefault,@byj,@detailsName,@detailsName2,@jobType1,@jobType2,@province,@city,@wtid)",
                new { item.uid, name = string.IsNullOrEmpty(item.name) ? item.detailsName : item.name, item.date, isdefault = GetCount(item.uid) == 0 ? 1 : 0, byj, item.detailsName, detailsName2 = item.detailsName2 ?? "", item.jobType1, item.jobType2, item.province, item.city, item.wtid });
        }

        /// <summary>
        /// 求职意向：新增基本信息并新建简历
        /// </summary>
        public int Insert1ByAdd(lsfResume item)
        {
            return SaveIntention(item, true, 0);
        }

        /// <summary>
        /// 求职意向：修改基本信息并新建简历
        /// </summary>
        public int Insert1ByEdit(lsfResume item)
        {
            return SaveIntention(item, false, 0);
        }

        /// <summary>
        /// 报名活动：新增基本信息（含学校信息）并新建简历
        /// </summary>
        public int ByjInsertBasicInfo(lsfResume item)
        {
            return SaveIntention(item, true, 1);
        }

        /// <summary>
        /// 报名活动：修改基本信息（含学校信息）并新建简历
        /// </summary>
        public int ByjEditBasicInfo(lsfResume item)
        {
            return SaveIntention(item, false, 1);
        }

        /// <summary>
        /// 删除简历（标记删除）
        /// </summary>
        public int Update(int uid, int id)
        {
            // Soft delete also clears the default flag, and no other resume is promoted. Returns
            // the affected row count, which is 0 when the resume is not the user's live one.
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_isdel=1,cxljdzj_isdefault=0 where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0", new { uid, id });
        }

        /// <summary>
        /// 修改简历名称
        /// </summary>
        public int UpdateName(int uid, int id, string name)
        {
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_name=@name,cxljdzj_edittime=now() where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0", new { uid, id, name });
        }

        /// <summary>
        /// 修改求职意向（原职业、具体职位、工作性质、期望职业、工作地、工作年限）
        /// </summary>
        public int Update(ParaResume item)
        {
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_detailsName2=@detailsName2,cxljdzj_detailsName=@detailsName,cxljdzj_jnid=@jnid,cxljdzj_jobid1=@jobid1,cxljdzj_jobid2=@jobid2,cxljdzj_sheng=@sheng,cxljdzj_shi=@shi,cxljdzj_wtid=@wtid,cxljdzj_edittime=now() where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0",
                new { item.uid, item.id, item.detailsName2, item.detailsName, item.jnid, item.jobid1, item.jobid2, item.sheng, item.shi, item.wtid });
        }

        /// <summary>
        /// 修改简历名称、工作性质、工作年限与工作地（省市区镇）
        /// </summary>
        public int Update3(ParaResume item)
        {
            // Unlike Update, this sets the name and the zhen and xiang fields, and leaves
            // detailsName and the job ids unchanged.
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_name=@name,cxljdzj_jnid=@jnid,cxljdzj_wtid=@wtid,cxljdzj_sheng=@sheng,cxljdzj_shi=@shi,cxljdzj_zhen=@zhen,cxljdzj_xiang=@xiang,cxljdzj_edittime=now() where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0",
                new { item.uid, item.id, item.name, item.jnid, item.wtid, item.sheng, item.shi, item.zhen, item.xiang });
        }

        /// <summary>
        /// 编辑报名活动简历
        /// </summary>
        public int ByjEditResume(ParaResume item)
        {
            // Does not check byj, so any of the user's live resumes can be edited through it.
            return Update3(item);
        }

        /// <summary>
        /// 修改简历信息（原职业、期望职业、具体职位、工作地省市区镇）
        /// </summary>
        public int UpdateResume(ParaResume item)
        {
            // Same as Update, but with zhen and xiang in place of jnid and wtid.
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_detailsName2=@detailsName2,cxljdzj_detailsName=@detailsName,cxljdzj_jobid1=@jobid1,cxljdzj_jobid2=@jobid2,cxljdzj_sheng=@sheng,cxljdzj_shi=@shi,cxljdzj_zhen=@zhen,cxljdzj_xiang=@xiang,cxljdzj_edittime=now() where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0",
                new { item.uid, item.id, item.detailsName2, item.detailsName, item.jobid1, item.jobid2, item.sheng, item.shi, item.zhen, item.xiang });
        }

        /// <summary>
        /// 上传简历附件（附件地址）
        /// </summary>
        public int Updatejl(ParaResume item)
        {
            // A null attachment is stored as '', which GetResumefujian treats as no attachment.
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_fujian=@fujian,cxljdzj_edittime=now() where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0", new { item.uid, item.id, fujian = item.fujian ?? "" });
        }

        /// <summary>
        /// 简历附件
        /// </summary>
        public ParaResume GetResumefujian(int uid, int id)
        {
            // Returns null when the resume has no attachment.
            return SqlHelper.GetModel<ParaResume>("select cxljdzj_uid,cxljdzj_id,cxljdzj_name,cxljdzj_fujian from jdzj_resume where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0 and cxljdzj_fujian<>''", new { uid, id });
        }

        /// <summary>
        /// 修改期望薪资
        /// </summary>
        public int UpdateGoalScore(int uid, int id, string goalScore)
        {
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_goalScore=@goalScore,cxljdzj_edittime=now() where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0", new { uid, id, goalScore });
        }

        /// <summary>
        /// 刷新简历（修改时间与刷新时间）
        /// </summary>
        public int UpdateEditTime(int uid, int id)
        {
            // refreshdate is the first sort key of most public lists, so refreshing moves the
            // resume up.
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_edittime=now(),cxljdzj_refreshdate=now() where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0", new { uid, id });
        }

        /// <summary>
        /// 修改简历状态（公开、保密、仅投递可见）
        /// </summary>
        public int UpdateState(int uid, int id, int state)
        {
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_state=@state where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0", new { uid, id, state });
        }

        /// <summary>
        /// 设为默认简历（用户的其余简历取消默认）
        /// </summary>
        public int UpdateSetDefault(int uid, int id)
        {
            // The existence check comes first because the update below touches every live resume
            // of the user; with an id that is not theirs, every default flag would be cleared.
            if (GetSelect(uid, id) == null)
            {
                return 0;
            }
            // (cxljdzj_id=@id) evaluates to 1 for the chosen row and 0 for the rest, leaving
            // exactly one default.
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_isdefault=(cxljdzj_id=@id) where cxljdzj_uid=@uid and cxljdzj_isdel=0", new { uid, id });
        }

        /// <summary>
        /// 报名活动添加简历：{uid,name}，返回新简历 id
        /// </summary>
        public object ByjAddResume(ParaResume item)
        {
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.name))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The limit comes from the maxResumeCount app setting. If it resolves to 0, every
            // request is refused, since a count is never below 0.
            int max = dataConversion.FormateInt(System.Configuration.ConfigurationManager.AppSettings["maxResumeCount"], 0);
            if (GetCount(item.uid) >= max)
            {
                return LsfUserBasicInfoBll.Ret(30002, "最多只能创建" + max + "个简历");
            }
            // isdefault is 1 only when the user had no live resumes before this insert.
            int id = SqlHelper.Insert("insert into jdzj_resume (cxljdzj_uid,cxljdzj_name,cxljdzj_isdefault,cxljdzj_byj) values (@uid,@name,@isdefault,1)", new { item.uid, item.name, isdefault = GetCount(item.uid) == 0 ? 1 : 0 });
            // On success the new id travels as the msg text.
            return id <= 0 ? LsfUserBasicInfoBll.Ret(30003, "添加失败") : LsfUserBasicInfoBll.Ret(10001, id.ToString());
        }

        /// <summary>
        /// 引用已创建的简历：把简历 id 复制为报名活动简历，返回新简历 id
        /// </summary>
        public object BelronexAddResume(ParaResume item)
        {
            if (item == null || item.uid <= 0 || item.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int max = dataConversion.FormateInt(System.Configuration.ConfigurationManager.AppSettings["maxResumeCount"], 0);
            if (GetCount(item.uid) >= max)
            {
                return LsfUserBasicInfoBll.Ret(30002, "最多只能创建" + max + "个简历");
            }
            // The insert-select copies the source row's intention, location, salary, attachment
            // and video fields and marks the copy byj 1. isdefault and date are not copied. When
            // the source is not the user's live resume, no row is selected.
            int id = SqlHelper.Insert("insert into jdzj_resume (cxljdzj_uid,cxljdzj_name,cxljdzj_byj,cxljdzj_detailsName,cxljdzj_detailsName2,cxljdzj_jnid,cxljdzj_jobid1,cxljdzj_jobid2,cxljdzj_sheng,cxljdzj_shi,cxljdzj_zhen,cxljdzj_xiang,cxljdzj_wtid,cxljdzj_goalScore,cxljdzj_fujian,cxljdzj_video) select cxljdzj_uid,cxljdzj_name,1,cxljdzj_detailsName,cxljdzj_detailsName2,cxljdzj_jnid,cxljdzj_jobid1,cxljdzj_jobid2,cxljdzj_sheng,cxljdzj_shi,cxljdzj_zhen,cxljdzj_xiang,cxljdzj_wtid,cxljdzj_goalScore,cxljdzj_fujian,cxljdzj_video from jdzj_resume where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0",
                new { item.uid, item.id });
            // A result of 0 or less is reported as the source resume not existing.
            return id <= 0 ? LsfUserBasicInfoBll.Ret(30003, "简历不存在") : LsfUserBasicInfoBll.Ret(10001, id.ToString());
        }

        /// <summary>
        /// 全站搜索：{keyword,province,city,jobType1,jobType2,wtid,page,pagesize}
        /// </summary>
        public object GetListByPage(lsfResume item)
        {
            // Maps the lsfResume names (province, city, jobType1, jobType2) onto the ParaResume
            // names the filter uses; uid and id stay 0.
            return Search(item == null ? null : new ParaResume { keyword = item.keyword, sheng = item.province, shi = item.city, jobid1 = item.jobType1, jobid2 = item.jobType2, wtid = item.wtid, page = item.page, pagesize = item.pagesize }, "", "r.cxljdzj_refreshdate desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 全站搜索（加密参数 {keyword,sheng,shi,jobid1,jobid2,wtid,page,pagesize}）
        /// </summary>
        public object GetListByPageV2(ParaEncrypt item)
        {
            return Search(Para(item), "", "r.cxljdzj_refreshdate desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 全站搜索（单码转双：只给市时按市所在的省查）
        /// </summary>
        public object GetListByPageV3(ParaEncrypt item)
        {
            var p = Para(item);
            // When only a city is given, its parent area in jdzj_area becomes the province, so
            // both location filters apply.
            if (p != null && p.sheng <= 0 && p.shi > 0)
            {
                p.sheng = SqlHelper.ScalarInt("select cxljdzj_pid from jdzj_area where cxljdzj_id=@shi", new { p.shi });
            }
            return Search(p, "", "r.cxljdzj_refreshdate desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 找视频：有视频的公开简历
        /// </summary>
        public object GetShipinResumeList(ParaEncrypt item)
        {
            // Keeps only resumes with a non-empty video.
            return Search(Para(item), " and r.cxljdzj_video<>''", "r.cxljdzj_refreshdate desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 首页最新简历
        /// </summary>
        public object GetResumeByPageOfShouyeZuixin(ParaEncrypt item)
        {
            // Sorted by creation date instead of refresh date.
            return Search(Para(item), "", "r.cxljdzj_date desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 首页推荐简历
        /// </summary>
        public object GetResumeByPageOfShouyeTuijian(ParaEncrypt item)
        {
            return Search(Para(item), " and r.cxljdzj_tuijian=1", "r.cxljdzj_refreshdate desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 简历列表-推荐
        /// </summary>
        public object GetListByPageOfShouyeTuijian(ParaEncrypt item)
        {
            // Same filter as the home-page recommendations, but ordered by last edit time.
            return Search(Para(item), " and r.cxljdzj_tuijian=1", "r.cxljdzj_edittime desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 简历列表-推荐（登录用户，不含自己的简历）
        /// </summary>
        public object GetListByPageOfShouyeTuijianV4(ParaEncrypt item)
        {
            var p = Para(item);
            if (p != null)
            {
                // uid is replaced with the login user so the extra condition drops their own
                // resumes; a uid sent in the parameters is ignored.
                p.uid = LsfUserVipBll.LoginUid();
            }
            return Search(p, " and r.cxljdzj_tuijian=1 and r.cxljdzj_uid<>@uid", "r.cxljdzj_edittime desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 简历列表-推荐（推荐的在前，其余公开简历在后）
        /// </summary>
        public object GetListByPageOfShouyeTuijianV5(ParaEncrypt item)
        {
            // There is no tuijian filter; recommended rows come first only through the sort order.
            return Search(Para(item), "", "r.cxljdzj_tuijian desc,r.cxljdzj_refreshdate desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 与简历 id 相同期望职业的其他简历
        /// </summary>
        public object GetResumeListOfTuijian(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || p.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Overwrites any client jobid2 with the source resume's jobid2, while the other
            // filters still apply. If the lookup gives 0, the jobid2 filter is off.
            p.jobid2 = SqlHelper.ScalarInt("select cxljdzj_jobid2 from jdzj_resume where cxljdzj_id=@id", new { p.id });
            // The source resume itself is excluded through @id.
            return Search(p, " and r.cxljdzj_id<>@id", "r.cxljdzj_tuijian desc,r.cxljdzj_refreshdate desc");
        }

        /// <summary>
        /// 校术派（校园视频）简历列表：有视频、有学校的公开简历
        /// </summary>
        public object GetXspResumeListByPage(lsfResume item)
        {
            // Only gaoxiaoid, page and pagesize carry over.
            return GetXspResumeListByPageV2(item == null ? null : new ParaResume1 { gaoxiaoid = item.gaoxiaoid, page = item.page, pagesize = item.pagesize });
        }

        /// <summary>
        /// 校术派简历列表 V2：{gaoxiaoid,page,pagesize}
        /// </summary>
        public object GetXspResumeListByPageV2(ParaResume1 item)
        {
            if (item == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Calls Page directly, so neither the search filters nor the jdzj_xianzhi exclusion
            // apply. b.cxljdzj_gaoxiaoid>0 needs a joined basic-info row, and gaoxiaoid 0 means
            // any value.
            return Page(Open + " and r.cxljdzj_video<>'' and b.cxljdzj_gaoxiaoid>0 and (@gaoxiaoid=0 or b.cxljdzj_gaoxiaoid=@gaoxiaoid)", new Dictionary<string, object> { { "gaoxiaoid", item.gaoxiaoid } }, item.page, item.pagesize, "r.cxljdzj_refreshdate desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 当前用户是否创建过简历
        /// </summary>
        public object HasResume(lsfResume item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int count = GetCount(item.uid);
            return count <= 0 ? LsfUserBasicInfoBll.Ret(30002, "未创建简历") : new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "count", count } };
        }

        /// <summary>
        /// 详情页简历状态：{id}
        /// </summary>
        public object GetResumeState(ParaResume item)
        {
            if (item == null || item.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // There is no uid filter, so the state of any live resume can be read.
            var m = SqlHelper.GetModel<lsfResume>("select * from jdzj_resume where cxljdzj_id=@id and cxljdzj_isdel=0", new { item.id });
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "简历不存在");
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "state", m.state }, { "refreshstate", m.refreshstate }, { "isdefault", m.isdefault } };
        }

        /// <summary>
        /// 详情页按钮状态：{uid（查看者）,id}，是否本人、能否查看、有无附件
        /// </summary>
        public object GetResumeButtonState(ParaEncrypt item)
        {
            var p = Para(item);
            if (p == null || p.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var m = SqlHelper.GetModel<lsfResume>("select * from jdzj_resume where cxljdzj_id=@id and cxljdzj_isdel=0", new { p.id });
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "简历不存在");
            }
            // The viewer uid comes from the decrypted parameters, not the login; a uid of 0 never
            // counts as the owner.
            bool self = p.uid > 0 && p.uid == m.uid;
            // canView is 1 for the owner or a public (state 0) resume; state 1 and 2 resumes show
            // 0 to everyone else.
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "isSelf", self ? 1 : 0 }, { "canView", self || m.state == 0 ? 1 : 0 }, { "hasFujian", string.IsNullOrEmpty(m.fujian) ? 0 : 1 } };
        }

        /// <summary>
        /// 我发布的简历（RPO）：报名到当前用户名下的用户的简历
        /// </summary>
        public object GetMyResumeListByPageOfRpoV1(ParaEncrypt item)
        {
            // Missing parameters fall back to an empty ParaResume, which Page turns into page 1 of
            // 10.
            var p = Para(item) ?? new ParaResume();
            // Goes through neither Open nor Search, so every live resume of users whose rpouid is
            // the login user is listed, whatever its state.
            return Page(" r.cxljdzj_isdel=0 and r.cxljdzj_uid in (select cxljdzj_id from jdzj_user where cxljdzj_rpouid=@rpouid)", new Dictionary<string, object> { { "rpouid", LsfUserVipBll.LoginUid() } }, p.page, p.pagesize, "r.cxljdzj_id desc");
        }

        /// <summary>
        /// 报名（RPO）：当前用户报名到 rpouid 名下
        /// </summary>
        public object AddUserOfRpoV1(ParaEncrypt item)
        {
            var p = Para(item);
            int uid = LsfUserVipBll.LoginUid();
            // Rejects a zero target and signing up under oneself.
            if (p == null || p.rpouid <= 0 || p.rpouid == uid)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id=@rpouid", new { p.rpouid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "报名对象不存在");
            }
            // Overwrites any earlier rpouid; 0 affected rows means the login user's row was not
            // updated.
            if (SqlHelper.Execute("update jdzj_user set cxljdzj_rpouid=@rpouid where cxljdzj_id=@uid", new { p.rpouid, uid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30003, "报名失败");
            }
            return LsfUserBasicInfoBll.Ret(10001, "报名成功");
        }

        /// <summary>
        /// RPO 推荐简历：已报名 RPO 的用户的公开简历，推荐的在前
        /// </summary>
        public object GetResumeTjListByPageOfRpo(ParaEncrypt item)
        {
            // Any user with a positive rpouid qualifies, whoever they signed up under.
            return Search(Para(item) ?? new ParaResume(), " and r.cxljdzj_uid in (select cxljdzj_id from jdzj_user where cxljdzj_rpouid>0)", "r.cxljdzj_tuijian desc,r.cxljdzj_refreshdate desc,r.cxljdzj_id desc");
        }

        /// <summary>
        /// 设置简历自动刷新状态：{id,refreshstate}
        /// </summary>
        public object SetResumeRefreshState(ParaEncrypt item)
        {
            var p = Para(item);
            // Only 0 and 1 are accepted for refreshstate.
            if (p == null || p.id <= 0 || p.refreshstate < 0 || p.refreshstate > 1)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Ownership comes from the login uid, not from the parameters.
            if (SqlHelper.Execute("update jdzj_resume set cxljdzj_refreshstate=@refreshstate where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0", new { p.refreshstate, uid = LsfUserVipBll.LoginUid(), p.id }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "设置失败");
            }
            return LsfUserBasicInfoBll.Ret(10001, "设置成功");
        }

        /// <summary>
        /// 删除当前用户的全部简历
        /// </summary>
        public object DelResume()
        {
            // One statement soft-deletes every live resume of the login user; 0 affected rows
            // means there was nothing to delete.
            if (SqlHelper.Execute("update jdzj_resume set cxljdzj_isdel=1,cxljdzj_isdefault=0 where cxljdzj_uid=@uid and cxljdzj_isdel=0", new { uid = LsfUserVipBll.LoginUid() }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "没有可删除的简历");
            }
            return LsfUserBasicInfoBll.Ret(10001, "删除成功");
        }

        /// <summary>
        /// 当前用户默认简历的竞争力（已填写项的百分比）
        /// </summary>
        public object GetResumeJzl()
        {
            // Picks the default resume, or the newest live one when none is marked default.
            var m = SqlHelper.GetModel<lsfResume>(Sel + " where r.cxljdzj_uid=@uid and r.cxljdzj_isdel=0 order by r.cxljdzj_isdefault desc,r.cxljdzj_id desc limit 1", new { uid = LsfUserVipBll.LoginUid() });
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未创建简历");
            }
            // Ten checks, each worth 10 percent: ubname, detailsName, jobid2, shi, wtid, jnid,
            // goalScore, fujian, video and quaid.
            var filled = new[] { !string.IsNullOrEmpty(m.ubname), !string.IsNullOrEmpty(m.detailsName), m.jobid2 > 0, m.shi > 0, m.wtid > 0, m.jnid > 0, !string.IsNullOrEmpty(m.goalScore), !string.IsNullOrEmpty(m.fujian), !string.IsNullOrEmpty(m.video), m.quaid > 0 };
            int n = 0;
            foreach (var f in filled)
            {
                n += f ? 1 : 0;
            }
            // Integer percentage: e.g. 7 of 10 filled gives 7 * 100 / 10 = 70.
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "id", m.id }, { "jzl", n * 100 / filled.Length } };
        }

        /// <summary>
        /// 当前用户是否有简历
        /// </summary>
        public object GetIsResume()
        {
            int count = GetCount(LsfUserVipBll.LoginUid());
            // Always status 10001; isResume is 0 when the login user has no live resume.
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "isResume", count > 0 ? 1 : 0 }, { "count", count } };
        }

        /// <summary>
        /// 期望薪资选项
        /// </summary>
        public object GetResumeMoneyList()
        {
            var list = SqlHelper.GetList<lsfResumeMoney>("select * from jdzj_resumemoney order by cxljdzj_id");
            if (list.Count <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }

        /// <summary>
        /// 分享简历：{id}，公开简历（或本人的简历）的分享内容
        /// </summary>
        public object GetFenxiangResume(ParaEncrypt obj)
        {
            var p = Para(obj);
            if (p == null || p.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // A resume is shown when it is public or owned by the login user; any other state gets
            // the not-found error.
            var m = SqlHelper.GetModel<lsfVResume>(Sel + " where r.cxljdzj_id=@id and r.cxljdzj_isdel=0 and (r.cxljdzj_state=0 or r.cxljdzj_uid=@uid)", new { p.id, uid = LsfUserVipBll.LoginUid() });
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "简历不存在");
            }
            // The title joins ubname and the resume name; without a basic-info row ubname is null,
            // which C# string concatenation treats as empty.
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "title", m.ubname + "的简历：" + m.name }, { "content", m.detailsName }, { "data", m } };
        }
    }
}
