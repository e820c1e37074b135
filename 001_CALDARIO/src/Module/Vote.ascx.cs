/*
 * Renders the default front-end poll and records votes. On first load BindData fetches the default
 * vote class and stores its title and ID in public fields. If the class language is Language.Font,
 * it writes one radio button per option when VoteType is 1, or one checkbox per option when it is
 * 0. Every input shares the name radvote, so the posted value is a comma-separated list of chosen
 * IDs. imgvotebt_Click splits that list, adds one to each matching option's Count, saves it, and
 * redirects to Vote.aspx.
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
using DataLayer.BasePage;

namespace CALDARIO.Module
{
    /*-CALDARIO----------投票-*/
    public class Vote : UserAscx
    {
        protected Literal liVote;
        protected Button imgvotebt;

        //绑定投票标头
        public string VoteTitle = "";
        public int VoteId = 0;
        //投票实体
        private Votes vts;


        protected void Page_Load(object sender, EventArgs e)
        {

            //初始化
            vts =new Votes();

            if (!this.IsPostBack)
            {
                //绑定数据
                BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            //============绑定默认的这篇投票省调查

            //获取 分类ID ,默认前台展示
            VoteClassEntity vc = vts.GetVoteClassEntityDefault((int)VoteDefaultRole.Font);
            //投票默认标题
            VoteTitle = vc.VoteTitle;
            VoteId = vc.ID;
            List<VoteEntity> votes = vts.GetVoteListByClassId(vc.ID);

            //是否是中文版 是否单选
            if (vc.VLanguage == (int)Language.Font && vc.VoteType == 1)
            {
                foreach (VoteEntity v in votes)
                {
                    // An option with ID 4, question "Yes" and count 12 yields a radio input with
                    // id radio4 and value 4, followed by Yes and [12] in red.
                    liVote.Text += string.Format("<input type='radio' id='radio{0}' value='{0}' name='radvote'/>{1}[<font color=\"red\">{2}</font>]<br>", v.ID, v.Question, v.Count);
                }
                return;
            }
            //判端单选多选
            if (vc.VLanguage == (int)Language.Font && vc.VoteType==0)
            {
                foreach (VoteEntity v in votes)
                {
                    liVote.Text += string.Format("<input type='checkbox' id='radio{0}' value='{0}' name='radvote'/>{1}[<font color=\"red\">{2}</font>]<br>", v.ID, v.Question, v.Count);
                }
                return;
            }


        }

        /*------验证投票-----*/
        protected void imgvotebt_Click(object sender, EventArgs e)
        {
            string vids = "";
            //获取 提交到的 票选的ID
            if (Request.Form["radvote"] != null)
                vids = Request.Form["radvote"];

            // With nothing checked, vids stays empty and Split returns one empty entry that fails
            // TryParse, so no count changes before the redirect.
            string[] vidarr = vids.Split(new char[1] { ',' });
            int vid = 0;
            //循环累加
            for (int i = 0; i < vidarr.Length; i++)
            {
                // Non-numeric entries are skipped; a posted "3,5" updates options 3 and 5.
                if (int.TryParse(vidarr[i], out vid))
                {
                    //累加 该投票数
                    VoteEntity ve = vts.GetVoteEntity(vid);
                    // Each vote loads the stored entity, adds one to its Count and saves it with
                    // an Update action.
                    ve.Count += 1;
                    ve.DataTable_Action_ = DataTable_Action.Update;
                    vts.RUD_VoteEntity(ve);
                }
            }

            Response.Redirect("Vote.aspx");





        }

    }
}
