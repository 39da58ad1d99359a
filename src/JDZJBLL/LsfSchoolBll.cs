using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 学历课程
    /// </summary>
    public class LsfSchoolBll
    {
        /// <summary>
        /// 学历课程分页列表（cengci 大于 0 时限定层次）
        /// </summary>
        public object GetXueliCourseListByPage(lsfSchool item)
        {
            if (item == null)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.cengci, skip = (pageIndex - 1) * pageSize, size = pageSize };
            const string where = " from jdzj_school where (@cengci=0 or cxljdzj_cengci=@cengci)";
            int count = SqlHelper.ScalarInt("select count(*)" + where, args);
            var list = SqlHelper.GetList<lsfSchool>("select cxljdzj_id,cxljdzj_title,cxljdzj_schoolname,cxljdzj_cengci,cxljdzj_pic,cxljdzj_intro,cxljdzj_price,cxljdzj_addtime" + where + " order by cxljdzj_id desc limit @skip,@size", args);
            if (list.Count == 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list }, { "count", count } };
        }

        /// <summary>
        /// 学历课程详情
        /// </summary>
        public object GetCourseDetail(lsfSchool item)
        {
            var model = Get(item);
            if (model == null)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", model } };
        }

        /// <summary>
        /// 学历课程分享内容
        /// </summary>
        public object GetCourseFxInfo(lsfSchool item)
        {
            var model = Get(item);
            if (model == null)
            {
                return new ShareResult { status = 30002, msg = "返回数据为空" };
            }
            return new ShareResult { status = 10001, msg = "ok", title = model.schoolname + "·" + model.title, content = model.intro, pic = model.pic };
        }

        private static lsfSchool Get(lsfSchool item)
        {
            return item == null || item.id <= 0 ? null : SqlHelper.GetModel<lsfSchool>("select * from jdzj_school where cxljdzj_id=@id", new { item.id });
        }
    }

    /// <summary>
    /// 培训机构
    /// </summary>
    public class LsfJigouBll
    {
        /// <summary>
        /// 机构分页列表（areaid 大于 0 时限定地区，name 模糊查找）
        /// </summary>
        public object GetJigouListByPage(lsfjigou item)
        {
            if (item == null)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.areaid, name = item.name ?? "", skip = (pageIndex - 1) * pageSize, size = pageSize };
            const string where = " from jdzj_jigou where (@areaid=0 or cxljdzj_areaid=@areaid) and (@name='' or cxljdzj_name like concat('%',@name,'%'))";
            int count = SqlHelper.ScalarInt("select count(*)" + where, args);
            var list = SqlHelper.GetList<lsfjigou>("select *" + where + " order by cxljdzj_id desc limit @skip,@size", args);
            if (list.Count == 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list }, { "count", count } };
        }
    }

    /// <summary>
    /// 车辆办理订单
    /// </summary>
    public class LsfUserCarOrderBll
    {
        /// <summary>
        /// 服务站（uid 为服务站 id）的车单分页列表
        /// </summary>
        public UserCarOrderResult GetListByPage(lsfUserCarOrder item)
        {
            return Page(item, "cxljdzj_fwzid=@uid");
        }

        /// <summary>
        /// 个人的车单分页列表
        /// </summary>
        public UserCarOrderResult GetGrListByPage(lsfUserCarOrder item)
        {
            return Page(item, "cxljdzj_uid=@uid");
        }

        private static UserCarOrderResult Page(lsfUserCarOrder item, string where)
        {
            if (item == null || item.uid <= 0)
            {
                return new UserCarOrderResult { status = 30001, msg = "参数有误" };
            }
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.uid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_usercarorder where " + where, args);
            var list = SqlHelper.GetList<lsfUserCarOrder>("select * from jdzj_usercarorder where " + where + " order by cxljdzj_id desc limit @skip,@size", args);
            return list.Count == 0 ? new UserCarOrderResult { status = 30002, msg = "返回数据为空" } : new UserCarOrderResult { status = 10001, msg = "ok", dataList = list, count = count };
        }

        /// <summary>
        /// 服务站更新车单处理状态
        /// </summary>
        public UserCarOrderResult SetDealState(lsfUserCarOrder item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new UserCarOrderResult { status = 30001, msg = "参数有误" };
            }
            int n = SqlHelper.Execute("update jdzj_usercarorder set cxljdzj_dealstate=@dealstate where cxljdzj_id=@id and cxljdzj_fwzid=@uid", new { item.dealstate, item.id, item.uid });
            return n > 0 ? new UserCarOrderResult { status = 10001, msg = "ok" } : new UserCarOrderResult { status = 30002, msg = "未查到数据" };
        }
    }

    /// <summary>
    /// 商品专题类型
    /// </summary>
    public class LsfShangchengProductZuBll
    {
        /// <summary>
        /// 商品专题类型：加密参数 {pid}
        /// </summary>
        public object GetCategory1List(ParaEncrypt item)
        {
            return Category(item, "select * from jdzj_shangchengproducttype where cxljdzj_pid=@pid order by cxljdzj_sort,cxljdzj_id");
        }

        /// <summary>
        /// 商品专题类型（新接口）：加密参数 {pid}，带各类型的产品组数
        /// </summary>
        public object GetCategory1List2(ParaEncrypt item)
        {
            return Category(item, "select t.*,(select count(*) from jdzj_shangchengproductzu z where z.cxljdzj_productcatid=t.cxljdzj_id) as cxljdzj_count from jdzj_shangchengproducttype t where t.cxljdzj_pid=@pid order by t.cxljdzj_sort,t.cxljdzj_id");
        }

        private static object Category(ParaEncrypt item, string sql)
        {
            var para = item == null ? null : LsfComm.AESOperator.DecryptJson<lsfShangchengProductType>(item.data);
            if (para == null)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            var list = SqlHelper.GetList<lsfShangchengProductType>(sql, new { para.pid });
            if (list.Count == 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }
    }
}

namespace JDZJBLL.GwYpDaohang
{
    /// <summary>
    /// 国外研派导航
    /// </summary>
    public class LsfGwYpDaohangBll
    {
        /// <summary>
        /// 站点 ypid 的导航（lx 类型），带导航名称 dh_name2；读取器由调用方关闭
        /// </summary>
        public MySqlConnector.MySqlDataReader GetSelectList(int ypid, int lx)
        {
            return SqlHelper.Reader("select g.*,d.cxljdzj_name2 as cxljdzj_dh_name2 from jdzj_gwypdaohang g left join jdzj_daohang d on d.cxljdzj_id=g.cxljdzj_dh_id where g.cxljdzj_ypid=@ypid and g.cxljdzj_lx=@lx order by g.cxljdzj_px,g.cxljdzj_id", new { ypid, lx });
        }
    }
}
