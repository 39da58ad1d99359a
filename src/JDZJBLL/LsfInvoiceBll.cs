/*
 * Handles invoice requests against paid orders. AddInvoice parses the order id list and checks
 * that each id is the user's paid, undeleted and not yet invoiced order. It then inserts the
 * invoice with the summed price and stamps those orders with the new invoice id. ReAddInvoice lets
 * a rejected invoice (status 2) be edited and sent back to status 0. Both end by reading the
 * invoice back through GetInvoiceInfo, which only returns rows owned by the given uid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 发票：用已支付、未开票的订单申请开票，被驳回后可再次申请
    /// </summary>
    public class LsfInvoiceBll
    {
        private static InvoiceResult Ret(int status, string msg)
        {
            return new InvoiceResult { status = status, msg = msg };
        }

        /// <summary>
        /// 我的发票，分页
        /// </summary>
        public InvoiceResult GetHasInvoiceListByPage(lsfInvoice item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Page size defaults to 10, and a pageIndex below 1 is treated as 1. For example,
            // pageIndex 3 with size 10 gives skip 20.
            int size = item.pageSize > 0 ? item.pageSize : 10;
            var args = new { item.uid, size, skip = (Math.Max(item.pageIndex, 1) - 1) * size };
            var list = SqlHelper.GetList<lsfInvoice>("select * from jdzj_invoice where cxljdzj_uid=@uid order by cxljdzj_id desc limit @skip,@size", args);
            if (list.Count <= 0)
            {
                return Ret(30002, "未查到数据");
            }
            // The total count is only queried when the page has rows.
            return new InvoiceResult { status = 10001, msg = "ok", count = SqlHelper.ScalarInt("select count(*) from jdzj_invoice where cxljdzj_uid=@uid", args), dataList = list };
        }

        /// <summary>
        /// 发票详情
        /// </summary>
        public InvoiceResult GetInvoiceInfo(int uid, int id)
        {
            // Matching on uid as well as id means another user's invoice id yields 30002.
            var data = SqlHelper.GetModel<lsfInvoice>("select * from jdzj_invoice where cxljdzj_id=@id and cxljdzj_uid=@uid", new { uid, id });
            return data == null ? Ret(30002, "发票不存在") : new InvoiceResult { status = 10001, msg = "ok", data = data };
        }

        /// <summary>
        /// 申请开票：orderIds 须都是本人已支付、未开票的订单，金额为订单合计
        /// </summary>
        public InvoiceResult AddInvoice(lsfInvoice item)
        {
            // Example: orderIds "5,3,5,0" becomes [5, 3], with the zero and the duplicate dropped.
            // A null item yields an empty list, so the check below returns before item.uid is
            // read.
            var ids = item == null ? new List<int>() : (item.orderIds ?? "").Split(',').Select(s => dataConversion.FormateInt(s, 0)).Where(i => i > 0).Distinct().ToList();
            if (ids.Count <= 0 || item.uid <= 0 || string.IsNullOrWhiteSpace(item.title))
            {
                return Ret(30001, "参数有误");
            }
            var args = new Dictionary<string, object> { { "uid", item.uid } };
            for (int i = 0; i < ids.Count; i++)
            {
                args["id" + i] = ids[i];
            }
            // One named parameter per id (@id0, @id1, ...) builds the IN list. The same clause
            // serves the count, the sum and the update.
            string where = " from jdzj_userorder where cxljdzj_uid=@uid and cxljdzj_isdel=0 and cxljdzj_ispay=1 and cxljdzj_invoiceID=0 and cxljdzj_id in (" + string.Join(",", ids.Select((x, i) => "@id" + i)) + ")";
            // If any id is missing, unpaid, deleted, someone else's or already invoiced, the count
            // falls short and nothing is written.
            if (SqlHelper.ScalarInt("select count(*)" + where, args) != ids.Count)
            {
                return Ret(30003, "订单未支付或已开票");
            }
            // orderIds is stored in normalized form, for example "5,3".
            item.orderIds = string.Join(",", ids);
            item.money = Convert.ToDecimal(SqlHelper.Scalar("select sum(cxljdzj_price)" + where, args));
            args["invoiceID"] = SqlHelper.Insert("insert into jdzj_invoice (cxljdzj_uid,cxljdzj_orderIds,cxljdzj_title,cxljdzj_taxNum,cxljdzj_money,cxljdzj_email,cxljdzj_address) values (@uid,@orderIds,@title,ifnull(@taxNum,''),@money,ifnull(@email,''),ifnull(@address,''))", item);
            // The text from " where" onward is reused after the update's set clause. Its
            // invoiceID=0 condition leaves already-stamped orders untouched.
            SqlHelper.Execute("update jdzj_userorder set cxljdzj_invoiceID=@invoiceID" + where.Substring(where.IndexOf(" where", StringComparison.Ordinal)), args);
            return GetInvoiceInfo(item.uid, (int)args["invoiceID"]);
        }

        /// <summary>
        /// 再次申请开票：被驳回的发票改抬头等信息后重新待审
        /// </summary>
        public InvoiceResult ReAddInvoice(lsfInvoice item)
        {
            if (item == null || item.uid <= 0 || item.id <= 0 || string.IsNullOrWhiteSpace(item.title))
            {
                return Ret(30001, "参数有误");
            }
            var old = GetInvoiceInfo(item.uid, item.id);
            if (old.data == null)
            {
                return old;
            }
            // Only a rejected invoice may be resubmitted. The update clears the remark and resets
            // status to 0.
            if (old.data.status != 2)
            {
                return Ret(30003, "发票未被驳回，不能再次申请");
            }
            SqlHelper.Execute("update jdzj_invoice set cxljdzj_title=@title, cxljdzj_taxNum=ifnull(@taxNum,''), cxljdzj_email=ifnull(@email,''), cxljdzj_address=ifnull(@address,''), cxljdzj_status=0, cxljdzj_remark='' where cxljdzj_id=@id and cxljdzj_uid=@uid", item);
            return GetInvoiceInfo(item.uid, item.id);
        }
    }
}
