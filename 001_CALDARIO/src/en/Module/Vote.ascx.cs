/*
 * Runs an English poll. On first load, BindData takes the default VoteClassEntity for Language.En
 * and keeps its title and ID in public fields. It then writes one input per VoteEntity option,
 * showing the question and current count, into liVote. imgvotebt_Click reads the posted radvote
 * value, adds one to the count of each listed option and redirects to EnVote.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataLayer.Content;
using DataLayer.Components;

/// <summary>
///Vote 的摘要说明
/// </summary>
namespace CALDARIO.en.Module
{
    public class Vote : System.Web.UI.UserControl
    {
        protected Literal liVote;
        protected Button imgvotebt;

        Votes vts;     //实例化投票类

        public String VoteTitle = "";    //投票标题
        public int VoteId = 0;          //投票ID

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            vts = new Votes();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// BindData方法
        /// </summary>
        void BindData()
        {
            VoteClassEntity vtd = vts.GetVoteClassEntityDefault((int)DataLayer.Language.En);
            VoteTitle = vtd.VoteTitle;
            VoteId = vtd.ID;
            List<VoteEntity> lstVoteEntity = vts.GetVoteListByClassId(vtd.ID);
            // VoteType 1 renders radio buttons and 0 renders checkboxes; any other type or
            // language leaves liVote empty.
            if (vtd.VLanguage == (int)DataLayer.Language.En && vtd.VoteType == 1)   //单选投票，语言为英文
            {
                foreach (VoteEntity vte in lstVoteEntity)
                {
                    // All inputs share the name radvote, so checked checkboxes post as one
                    // comma-joined value, which the click handler splits.
                    liVote.Text += string.Format("<input type='radio' id='radio{0}' value='{0}' name='radvote'/>{1}[<font color=\"red\">{2}</font>]<br>",
                       vte.ID, vte.Question, vte.Count);
                }
            }
            else
                if (vtd.VLanguage == (int)DataLayer.Language.En && vtd.VoteType == 0)   //多选投票，语言为英文
                {
                    foreach (VoteEntity vte in lstVoteEntity)
                    {
                        liVote.Text += string.Format("<input type='checkbox' id='radio{0}' value='{0}' name='radvote'/>{1}[<font color=\"red\">{2}</font>]<br>",
                            vte.ID, vte.Question, vte.Count);
                    }
                }
        }

        /// <summary>
        /// 投票按钮点击事件
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void imgvotebt_Click(object sender, EventArgs e)
        {
            String strvoteid = "";
            // With nothing selected, the form value is null and is kept as "". Split then yields
            // one empty entry, which TryParse rejects, so no count changes.
            if (Request.Form["radvote"] != null) strvoteid = Request.Form["radvote"];
            String[] arrvoteid = strvoteid.Split(',');
            int vid = 0;
            for (int i = 0; i < arrvoteid.Length; i++)
            {
                if (int.TryParse(arrvoteid[i], out vid))
                {
                    // Each option is read, incremented and written back. For example, a posted
                    // "3,7" updates options 3 and 7, with one read and one write each.
                    VoteEntity vete = vts.GetVoteEntity(vid);
                    vete.Count += 1;
                    vete.DataTable_Action_ = DataLayer.DataTable_Action.Update;
                    vts.RUD_VoteEntity(vete);
                }
            }
            // The handler redirects in every case, even when no option was counted.
            Response.Redirect("EnVote.aspx");
        }
    }
}
