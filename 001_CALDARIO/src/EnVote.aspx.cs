/*
 * Shows the default English vote: BindData loads its title and options, adds their counts into
 * VoteNum and binds the options to rpvotelist.
 */
using System;
using DataLayer.Content;
using DataLayer.Components;
using System.Collections.Generic;

namespace CALDARIO
{
    public class EnVote : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Repeater rpvotelist;
        public string VoteTitle = "";
        /// <summary>
        /// VoteNum is filled only on the first load, so it stays 0 on a postback.
        /// </summary>
        public int VoteNum = 0;
        Votes vts;
        protected void Page_Load(object sender, EventArgs e)
        {
            vts = new Votes();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            VoteClassEntity vce = vts.GetVoteClassEntityDefault((int)DataLayer.Language.En);
            VoteTitle = vce.VoteTitle;
            List<VoteEntity> voteList = vts.GetVoteListByClassId(vce.ID);
            for (int i = 0; i < voteList.Count; i++)
            {
                VoteNum += voteList[i].Count;
            }
            rpvotelist.DataSource = voteList;
            rpvotelist.DataBind();
        }

        public int ReturnWCount(int Num)
        {
            // When there are no votes, every width is 1, which avoids dividing by zero.
            if (VoteNum == 0) return 1;
            // The 1.000M literal forces decimal division. For example, Num 3 of VoteNum 12 gives
            // floor(0.25 × 170) = 42, and Num 0 gives 0, which is then raised to 1.
            int width = (int)Math.Floor(Num * 1.000M / VoteNum * 170);
            if (width < 1) width = 1;
            return width;
        }
    }
}
