/*
 * Gives shared list, read, insert, update and delete SQL for any resume section table, built from
 * a table name and a comma-separated column list. Every query joins the section row to
 * jdzj_resume, so it only sees rows whose resume belongs to the same user and is not deleted. With
 * byj it also requires an event resume. Public methods always pass byj false. The protected ones
 * let a subclass ask for event resumes.
 */
using System.Collections.Generic;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 简历各部分（教育、工作经历、语言、技能、项目、校园经历、证书）共用的读写：表中每条属于用户 uid 的未删除简历 resid；byj 为报名活动简历
    /// </summary>
    public class ResumePartBll<T> where T : class, new()
    {
        /// <summary>
        /// Table name put straight into the SQL text.
        /// </summary>
        private readonly string table;
        /// <summary>
        /// Comma-separated property names without the cxljdzj_ prefix, such as "name,time", with no
        /// spaces.
        /// </summary>
        private readonly string cols;
        /// <summary>
        /// Columns written by Update. It falls back to cols when none are given.
        /// </summary>
        private readonly string updateCols;

        /// <summary>
        /// table 表名，cols 全部可填字段，updateCols 单条修改（外包用）改动的字段
        /// </summary>
        public ResumePartBll(string table, string cols, string updateCols = null)
        {
            this.table = table;
            this.cols = cols;
            this.updateCols = updateCols ?? cols;
        }

        /// <summary>
        /// Shared FROM/WHERE tail. It aliases the section table as e and the resume as r, so
        /// callers can add "and e..." conditions.
        /// </summary>
        private string From(bool byj)
        {
            return " from " + table + " e join jdzj_resume r on r.cxljdzj_id=e.cxljdzj_resid and r.cxljdzj_uid=e.cxljdzj_uid and r.cxljdzj_isdel=0" + (byj ? " and r.cxljdzj_byj=1" : "") + " where e.cxljdzj_uid=@uid";
        }

        protected List<T> List(int uid, int resid, bool byj)
        {
            // When resid is 0, the @resid=0 test makes the resume filter a no-op, so the list
            // covers every live resume of the user.
            return SqlHelper.GetList<T>("select e.*" + From(byj) + " and (@resid=0 or e.cxljdzj_resid=@resid) order by e.cxljdzj_id", new { uid, resid });
        }

        protected T Select(int uid, int id, bool byj)
        {
            // Filtering by uid as well as id means an item id owned by another user returns null.
            return SqlHelper.GetModel<T>("select e.*" + From(byj) + " and e.cxljdzj_id=@id", new { uid, id });
        }

        /// <summary>
        /// 添加到简历 resid（为 0 时用户的默认简历），返回新 id
        /// </summary>
        protected int Add(T item, bool byj)
        {
            // This is an insert-select, so the owning user and resume ids come from jdzj_resume,
            // not from the item. With cols "name,time" it inserts cxljdzj_name,cxljdzj_time from
            // @name,@time. The default resume is chosen first, then the highest id. If no live
            // resume matches, the select yields no row and nothing is inserted.
            string sql = "insert into " + table + " (cxljdzj_uid,cxljdzj_resid,cxljdzj_" + cols.Replace(",", ",cxljdzj_") + ") select r.cxljdzj_uid,r.cxljdzj_id,@" + cols.Replace(",", ",@")
                + " from jdzj_resume r where r.cxljdzj_uid=@uid and r.cxljdzj_isdel=0 and (@resid=0 or r.cxljdzj_id=@resid)" + (byj ? " and r.cxljdzj_byj=1" : "") + " order by r.cxljdzj_isdefault desc,r.cxljdzj_id desc limit 1";
            // Parameters bind from item, so T must expose uid, resid and every name in cols.
            return SqlHelper.Insert(sql, item);
        }

        protected int Save(T item, string set, bool byj)
        {
            // With set "name,time" the SET clause is "e.cxljdzj_name=@name,e.cxljdzj_time=@time".
            // The item must also carry uid and id.
            string sql = "update " + table + " e join jdzj_resume r on r.cxljdzj_id=e.cxljdzj_resid and r.cxljdzj_isdel=0" + (byj ? " and r.cxljdzj_byj=1" : "")
                + " set " + string.Join(",", System.Array.ConvertAll(set.Split(','), c => "e.cxljdzj_" + c + "=@" + c)) + " where e.cxljdzj_uid=@uid and e.cxljdzj_id=@id";
            return SqlHelper.Execute(sql, item);
        }

        protected int Remove(int uid, int id, bool byj)
        {
            // In this MySQL multi-table delete only rows of alias e are removed. The resume row
            // stays.
            return SqlHelper.Execute("delete e" + From(byj) + " and e.cxljdzj_id=@id", new { uid, id });
        }

        /// <summary>
        /// 简历的条目列表（resid 为 0 时用户的全部条目）
        /// </summary>
        public List<T> GetList(int uid, int resid, int jaID = 0)
        {
            // jaID is not passed on, and the list is the same for any value.
            return List(uid, resid, false);
        }

        /// <summary>
        /// 条目详情
        /// </summary>
        public T GetSelect(int uid, int id)
        {
            return Select(uid, id, false);
        }

        /// <summary>
        /// 修改条目
        /// </summary>
        public int Update(T item)
        {
            return Save(item, updateCols, false);
        }

        /// <summary>
        /// 添加条目，返回新 id
        /// </summary>
        public int Insert(T item)
        {
            return Add(item, false);
        }

        /// <summary>
        /// 删除条目
        /// </summary>
        public int Delete(int uid, int id)
        {
            return Remove(uid, id, false);
        }
    }
}
