/*
 * Invoice response adding a count, a single invoice and an invoice list to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 发票返回结果
    /// </summary>
    public class InvoiceResult : Result
    {
        public int count { get; set; }
        public lsfInvoice data { get; set; }
        public List<lsfInvoice> dataList { get; set; }
    }
}
