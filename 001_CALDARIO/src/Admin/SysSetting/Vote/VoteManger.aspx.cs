/*
 * Edits one survey and its child questions: the title, type, language, active flag and a list of
 * question and count pairs. VId and CMD come from the query string. On first load OnStart fills
 * the form from the stored class, writes one pair of inputs per child into a Literal, then adds
 * header buttons or deletes according to CMD. Button1_Click inserts or updates the class, clears
 * the active flag of other surveys in the same language when this one is active, and replaces all
 * child questions with the posted ones. The child inputs are plain HTML fields, so their number
 * travels in the Num text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.Vote
{
    public class VoteManger : AdminBasePage
    {
        /// <summary>
        /// Read as field initializers, so both values are set before Page_Load and stay the same
        /// for the request.
        /// </summary>
        int VId = (int)Common.sink("VId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.String);
        Votes vt;
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected TextBox VoteTitle_Input;
        protected RadioButton VoteType_1;
        protected RadioButton VoteType_2;
        protected RadioButton VLanguage1;
        protected RadioButton VLanguage2;
        protected CheckBox VState1;
        protected TextBox Num;
        protected Literal aspLit;
        protected HtmlTable PostButton;
        protected Button Button1;
        protected void Page_Load(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0034", PopedomType.Browse); vt = new Votes();
            if (!IsPostBack)
            {
                OnStart();
            }
        }
        private void OnStart()
        {
            VoteClassEntity vc = vt.GetVoteClassEntity(VId);
            OnStartData(vc);
            // "New" leaves the form as loaded, and "List" hides the save table and offers Edit.
            // "Edit" offers Delete plus a Back button to the List view. "Delete" acts only when
            // DeletePosted returns true.
            switch (CMD)
            {
                case "List":
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "New": break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    if (DeletePosted()) DelData(VId);
                    break;


            }
        }
        /// <summary>
        /// 修改按钮
        /// </summary>
        private void AddEditButton()
        {
            HeadMenuButtonItem bt = new HeadMenuButtonItem();
            bt.ButtonPopedom = PopedomType.Edit;
            bt.ButtonName = "调查";
            bt.ButtonUrl = string.Format("?CMD=Edit&VId={0}", VId);
            HeadMenuWebControls1.ButtonList.Add(bt);
        }
        /// <summary>
        /// 删除及返回按钮
        /// </summary>
        private void AddDeleteButton()
        {
            HeadMenuButtonItem bt = new HeadMenuButtonItem();
            bt.ButtonPopedom = PopedomType.Delete;
            bt.ButtonName = "调查";
            bt.ButtonUrlType = UrlType.JavaScript;
            bt.ButtonUrl = string.Format("DelData('?CMD=Delete&VId={0}')", VId);
            HeadMenuWebControls1.ButtonList.Add(bt);
            HeadMenuButtonItem bt2 = new HeadMenuButtonItem();
            bt2.ButtonPopedom = PopedomType.Browse;
            bt2.ButtonIcon = "back.gif";
            bt2.ButtonName = "返回";
            bt2.ButtonUrl = string.Format("?CMD=List&VId={0}", VId);
            HeadMenuWebControls1.ButtonList.Add(bt2);
        }

        private void OnStartData(VoteClassEntity vc)
        {
            this.VoteTitle_Input.Text = vc.VoteTitle;
            // Any VoteType other than 1 checks the second radio button, which Button1_Click saves
            // back as 0.
            if (vc.VoteType == 1)
            {
                VoteType_1.Checked = true;
            }
            else
            {
                VoteType_2.Checked = true;
            }
            // Any language value other than Font checks VLanguage2, which is saved back as En.
            if (vc.VLanguage == (int)Language.Font)
            {
                VLanguage1.Checked = true;
            }
            else
            {
                VLanguage2.Checked = true;
            }
            this.VState1.Checked = vc.VState == 1;
            BindChildVote();
        }

        /// <summary>
        /// 绑定调查子题目
        /// </summary>
        private void BindChildVote()
        {
            // Child n (counting from 1) becomes the inputs VoteChild{n} and VoteCount{n}, and Num
            // holds the total; SaveChildVote reads back exactly these names. Example: three
            // questions produce VoteChild1 to VoteChild3 with Num = 3. With no children, Num and
            // the Literal are left as they are.
            List<VoteEntity> listve = vt.GetVoteListByClassId(VId);
            if (listve.Count != 0)
            {
                Num.Text = listve.Count.ToString();
                for (int i = 0; i < listve.Count; i++)
                {
                    // The question text is HTML-encoded because it is placed inside a value
                    // attribute.
                    aspLit.Text += string.Format("子项目标题：<input id='VoteChild{0}' type='text' name='VoteChild{0}' value='{1}' />投票数量：<input id='VoteCount{0}' type='text' name='VoteCount{0}' value='{2}'/><br/>", i + 1, HttpUtility.HtmlEncode(listve[i].Question), listve[i].Count);
                }
            }
        }

        private void SaveChildVote(int classid)
        {
            // Only inputs numbered 1 to the posted Num are read. Fields with higher numbers are
            // ignored, and a Num of 0 or less reads none.
            int childCount = (int)Common.sink(Num.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
            List<VoteEntity> childs = new List<VoteEntity>();

            if (childCount > 0)
            {
                for (int i = 0; i < childCount; i++)
                {
                    VoteEntity entity = new VoteEntity();
                    string question = (string)Common.sink(string.Format("VoteChild{0}", i + 1), MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
                    int vcount = (int)Common.sink(string.Format("VoteCount{0}", i + 1), MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Int32);
                    entity.Question = question;
                    entity.Count = vcount;
                    entity.ClassId = classid;
                    childs.Add(entity);
                }
            }
            // Every existing child of the class is deleted before the posted ones are inserted, so
            // a save replaces the whole list. A posted Num of 0 therefore leaves the survey with
            // no questions.
            vt.DelVoteByClassId(classid);
            foreach (VoteEntity entity in childs)
            {
                entity.DataTable_Action_ = DataTable_Action.Insert;
                vt.RUD_VoteEntity(entity);
            }

        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            VoteClassEntity vc = vt.GetVoteClassEntity(VId);
            vc.VoteType = (VoteType_1.Checked) ? 1 : 0;
            vc.VLanguage = (VLanguage1.Checked) ? (int)Language.Font : (int)Language.En;
            vc.VState = (VState1.Checked) ? 1 : 0;
            vc.VoteTitle = (string)Common.sink(VoteTitle_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            int vcid = 0;
            // When this survey is marked active, every survey in the same language is first set
            // inactive, this one included. The insert or update below then writes VState 1 for
            // this survey, so it ends up the active one for its language.
            if (vc.VState == 1)
            {
                string setvstate = string.Format("VState = {0}", 0);
                string where = string.Format("VLanguage = {0}", vc.VLanguage);
                vt.UpdateVoteClass(setvstate,where);
            }
            if (CMD == "New")
            {
                CheckCurrentRole("LJ0034", PopedomType.Add); 
                vc.DataTable_Action_ = DataTable_Action.Insert;
                // For an insert the return value is used as the new class ID for the child rows,
                // and children are saved only when it is positive.
                vcid = vt.RUD_VoteClassEntity(vc);
                if (vcid > 0)
                {
                    SaveChildVote(vcid);
                }
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", DataLayer.Components.Icon_Type.Success, DataLayer.Common.GetHomeBaseUrl("VoteList.aspx"));
            }
            else if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0034", PopedomType.Edit); 
                // For an update the ID is set to VId and the children are saved under VId. The
                // return value only has to be positive for that to happen.
                vc.DataTable_Action_ = DataTable_Action.Update; vc.ID = VId;
                vcid = vt.RUD_VoteClassEntity(vc);
                if (vcid > 0)
                {
                    SaveChildVote(VId);
                }
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", DataLayer.Components.Icon_Type.Success, DataLayer.Common.GetHomeBaseUrl("VoteList.aspx"));
            }
            else
            {
                DataLayer.EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", DataLayer.Components.Icon_Type.Error, DataLayer.Common.GetHomeBaseUrl("VoteList.aspx"));
            }
        }

        /// <summary>
        /// Deletes class VId and then its children by class ID. The success redirect needs both
        /// results to be positive, so a survey without questions is deleted without showing the
        /// message.
        /// </summary>
        private void DelData(int id)
        {
            CheckCurrentRole("LJ0034", PopedomType.Delete);
            int result = 0;
            int childCount = 0;
            VoteClassEntity vc = new VoteClassEntity();
            vc.ID = VId;
            vc.DataTable_Action_ = DataTable_Action.Delete;
            result = vt.RUD_VoteClassEntity(vc);
            childCount = vt.DelVoteByClassId(VId);
            if (result > 0 && childCount > 0)
            {
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", DataLayer.Components.Icon_Type.Success, DataLayer.Common.GetHomeBaseUrl("VoteList.aspx"));
            }
        }
    }
}
