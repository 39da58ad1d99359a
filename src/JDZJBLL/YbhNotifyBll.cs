/*
 * Returns notice counts and lists for the video recruitment app by building WHERE fragments and
 * handing them to ZenlerixNoticeBll. Static helpers do the counting, grouping, listing and marking
 * as read, and an instance handles the read-all and system-notice calls. Most fragments start from
 * ZenlerixNoticeBll.Mine and add conditions on cxljdzj_type, lx or look. The user id is passed
 * separately for the helpers to bind.
 */
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 消息通知（视频招聘端）：未读检查、报名消息、简历被查看、系统消息；消息表与类型见 ZenlerixNoticeBll
    /// </summary>
    public class YbhNotifyBll
    {
        /// <summary>
        /// Local alias of the shared base filter, so the fragments below can be built by
        /// concatenation.
        /// </summary>
        private const string Mine = ZenlerixNoticeBll.Mine;
        private readonly ZenlerixNoticeBll notice = new ZenlerixNoticeBll();

        /// <summary>
        /// 未读消息按类型分组，num 为该类型未读数
        /// </summary>
        public NoticeResult HasUnLookedNotice(ParaWenda item)
        {
            // Only unread notices are grouped, with a fixed page 1 and size 100.
            return ZenlerixNoticeBll.GroupByType(Mine + " and n.cxljdzj_look=0", item.uid, 1, 100);
        }

        /// <summary>
        /// 个人端（作为个人收到的）未读数
        /// </summary>
        public NoticeResult HasUnLookedNoticeU(ParaNotice item)
        {
            return ZenlerixNoticeBll.Count(Mine + " and n.cxljdzj_lx=0", item.uid);
        }

        /// <summary>
        /// HR 端（作为企业收到的）未读数
        /// </summary>
        public NoticeResult HasUnLookedNoticeE(ParaNotice item)
        {
            // Does not start from Mine; it matches notices with lx 1 whose cxljdzj_cuid is the
            // given uid.
            return ZenlerixNoticeBll.Count("n.cxljdzj_lx=1 and n.cxljdzj_cuid=@uid", item.uid);
        }

        /// <summary>
        /// 报名消息统计
        /// </summary>
        public NoticeResult HasUnLookedSignUp(ParaWenda item)
        {
            return ZenlerixNoticeBll.Count(Mine + " and n.cxljdzj_type=4", item.uid);
        }

        /// <summary>
        /// 报名消息列表（id 为用户 id）
        /// </summary>
        public NoticeResult GetSignUpByPage(ParaUser item)
        {
            // ParaUser carries the user in id, which is passed where the other methods pass uid.
            return ZenlerixNoticeBll.List(Mine + " and n.cxljdzj_type=4", item.id, 0, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 我的消息（type&gt;0 时该类型）全部标记已读
        /// </summary>
        public NoticeResult GetNoticeRead(ybhWenda item)
        {
            return notice.GetNoticeRead(new zenlerixNoticePara { uid = item.uid, type = item.type });
        }

        /// <summary>
        /// 简历被查看统计
        /// </summary>
        public NoticeResult GetResumeLookedCountByPage(ParaNotice item)
        {
            return ZenlerixNoticeBll.Count(Mine + " and n.cxljdzj_type=2", item.uid);
        }

        /// <summary>
        /// 投递HR状态变更或简历被查看消息：OwnerId=0 两类都取，否则只取 type=OwnerId
        /// </summary>
        public NoticeResult GetResumeLookedListByPage(ParaNotice item)
        {
            // OwnerId is passed to the list helper and also shapes the filter through Looked.
            return ZenlerixNoticeBll.List(Looked(item), item.uid, item.OwnerId, item.pageIndex, item.pageSize);
        }

        /// <summary>
        /// 同上，列出后把这些消息标记为已读
        /// </summary>
        public NoticeResult GetResumeLookedListByPageV2(ParaNotice item)
        {
            var r = GetResumeLookedListByPage(item);
            if (r.status == 10001)
            {
                // Runs only after a successful list. It uses the same filter with no page
                // arguments, and binds OwnerId as @type for the case where Looked used it.
                ZenlerixNoticeBll.Read(Looked(item), new { item.uid, type = item.OwnerId });
            }
            return r;
        }

        private static string Looked(ParaNotice item)
        {
            // OwnerId above 0 narrows the filter to that one type, for example 3 gives only type
            // 3; otherwise types 2 and 3 are both included.
            return Mine + (item.OwnerId > 0 ? " and n.cxljdzj_type=@type" : " and n.cxljdzj_type in (2,3)");
        }

        /// <summary>
        /// 按分类统计：type 1 全部，2 消息，3 通知
        /// </summary>
        public NoticeResult GetNoticeCountByType(ParaNotice item)
        {
            switch (item.type)
            {
                case 1: return ZenlerixNoticeBll.Count(Mine, item.uid);
                case 2: return ZenlerixNoticeBll.Count(Mine + ZenlerixNoticeBll.Xiaoxi, item.uid);
                case 3: return ZenlerixNoticeBll.Count(Mine + ZenlerixNoticeBll.Tongzhi, item.uid);
            }
            // Any type other than 1, 2 or 3 falls through to the shared error result.
            return ZenlerixNoticeBll.Err();
        }

        /// <summary>
        /// 简历被查看统计（个人端）
        /// </summary>
        public NoticeResult GetResumeLookCount(zenlerixNotice item)
        {
            return ZenlerixNoticeBll.Count(Mine + " and n.cxljdzj_type=2", item.uid);
        }

        /// <summary>
        /// 系统消息统计
        /// </summary>
        public NoticeResult GetSystemNoticeCount(zenlerixNotice item)
        {
            return notice.GetSystemNoticeCountByPage(item);
        }

        /// <summary>
        /// 系统消息列表
        /// </summary>
        public NoticeResult GetSystemNoticeListByPage(zenlerixNoticePara item)
        {
            return notice.GetSystemXiaoxiListByPage(item);
        }

        /// <summary>
        /// 我的消息按类型分组（id 为用户 id）
        /// </summary>
        public NoticeResult GetGroupGTListByPage(ParaUser item)
        {
            // Groups the notices matched by the Xiaoxi fragment, paged by pageIndex and pageSize.
            return ZenlerixNoticeBll.GroupByType(Mine + ZenlerixNoticeBll.Xiaoxi, item.id, item.pageIndex, item.pageSize);
        }
    }
}
