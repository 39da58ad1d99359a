using System;
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 用户订单
    /// </summary>
    public class LsfUserOrderBll
    {
        /// <summary>
        /// 生成简历置顶订单（type 5，未支付）：简历须属 uid，价格取简历置顶优惠中的天数价格
        /// </summary>
        public Dictionary<string, object> AddResumeRechargeV2(lsfUserOrder item)
        {
            if (item == null || item.uid <= 0 || item.resid <= 0 || item.days <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            if (SqlHelper.ScalarInt("select count(*) from jdzj_resume where cxljdzj_id=@resid and cxljdzj_uid=@uid", item) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "简历不存在");
            }
            var price = SqlHelper.Scalar("select cxljdzj_price from jdzj_resumetopzhekou where cxljdzj_days=@days order by cxljdzj_lanmu limit 1", item);
            if (price == null)
            {
                return LsfUserBasicInfoBll.Ret(30003, "没有该置顶天数");
            }
            item.type = 5;
            item.price = Convert.ToDecimal(price);
            item.ispay = 0;
            item.ordernum = DateTime.Now.ToString("yyyyMMddHHmmssfff") + item.uid;
            item.id = SqlHelper.Insert("insert into jdzj_userorder (cxljdzj_ordernum,cxljdzj_uid,cxljdzj_type,cxljdzj_resid,cxljdzj_days,cxljdzj_price,cxljdzj_wstype) values (@ordernum,@uid,@type,@resid,@days,@price,@wstype)", item);
            return LsfUserBasicInfoBll.Ret(10001, "ok", "data", item);
        }
    }
}
