/*
 * Lists the child categories of the category named by the ProClassId query string in the
 * rpProClass repeater. The ProClass object is created on each load, while the child query and
 * binding run only on the first request. DataCount is passed by ref and not read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;

namespace CALDARIO.en.Module
{
    /*-----英文版----子分类列表-CALDARIO----------*/
    public class ShowProClass : System.Web.UI.UserControl
    {
        protected Repeater rpProClass;

        //产品分类对象
        private DataLayer.Content.ProClass pc;

        //传递分类ID
        private int ProClassId = (int)Common.sink("ProClassId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);

        protected void Page_Load(object sender, EventArgs e)
        {
            pc = new DataLayer.Content.ProClass();

            if (!IsPostBack)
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
            int DataCount = 0; //返回记录数

            //查询当前分类的子分类
            List<ProClassEntity> ClassList = pc.GetProClassChildList(ProClassId, ref DataCount);

            rpProClass.DataSource = ClassList;
            rpProClass.DataBind();
        }
    }
}
