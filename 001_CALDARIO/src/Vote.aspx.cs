/*
 * Shows the results of the default poll for Language.Font. BindData loads the poll, sums the
 * counts of all its options into VoteNum and binds the options to the repeater. ReturnWCount turns
 * one option's count into a bar width out of 170 pixels.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO
{
    /// <summary>
    /// 投票查看结果
    /// </summary>
	public class Vote : System.Web.UI.Page
	{
        protected Repeater rpvotelist;

        /// <summary>
        /// 投票标题
        /// </summary>
        public string VoteTitle = "";

        /// <summary>
        /// 投票总数
        /// </summary>
        public int VoteNum = 0;

        #region 事件
        /// <summary>
        /// 事件：Page_Load
        /// </summary>
        private Votes vts;
        protected void Page_Load(object sender, EventArgs e)
        {
            vts = new Votes();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void BindData()
        {
            VoteClassEntity vcent = vts.GetVoteClassEntityDefault((int)Language.Font);
            VoteTitle = vcent.VoteTitle;
            List<VoteEntity> velist = vts.GetVoteListByClassId(vcent.ID);
            // The total is summed before DataBind, so any width computed during binding sees the
            // full count.
            for (int i = 0; i < velist.Count; i++)
            {
                VoteNum += velist[i].Count;
            }
            rpvotelist.DataSource = velist;
            rpvotelist.DataBind();
        }

        /// <summary>
        /// 事件：返回占位图片长度
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public int ReturnWCount(int Num)
        {
            if (VoteNum == 0) return 1;
            // Scales the share to 170 pixels and rounds down, e.g. 3 of 8 votes gives 63.75, which
            // floors to 63; the 1.000M factor makes the division decimal instead of integer.
            int width = (int)Math.Floor(Num * 1.000M / VoteNum * 170);
            // Bars never drop below one pixel, so an option with 0 votes still gets 1; a poll with
            // no votes at all also gets 1 from the early return.
            if (width < 1) width = 1;
            return width;
        }
        #endregion
	}
}
