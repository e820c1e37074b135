/*
 * Uploads one picture from the UpPic control and passes the stored paths back to the window that
 * opened this page. UpPicBt_Click calls UpPhoto. When the returned string is not empty, it
 * registers a startup script that sets window.returnVal to that string and calls the parent's
 * hidePopWin(true).
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.MobileControls;

namespace CALDARIO.Admin
{
    public class UploadPic : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlTableRow TopTr;
        protected System.Web.UI.WebControls.FileUpload UpPic;
        protected System.Web.UI.WebControls.Button UpPicBt;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void UpPicBt_Click(object sender, EventArgs e)
        {
            //上传文件
            string picPath = UpPhoto();
            if (!string.IsNullOrEmpty(picPath))
            {
                this.Page.ClientScript.RegisterStartupScript(typeof(string), "TabJs", "<script language='javascript'>window.returnVal=\"" + picPath + "\";window.parent.hidePopWin(true);</script>");
            }
        }
        /// <summary>
        /// 文件上传函数
        /// </summary>
        /// <returns>文件路径</returns>
        private string UpPhoto()
        {
            // Files are saved under Common.UpLoadDir plus "ProImage/". addText is set before
            // SaveImage, which receives the posted file and 100, 100 as its size arguments.
            DataLayer.FileUpLoadCommon f = new  DataLayer.FileUpLoadCommon(DataLayer.Common.UpLoadDir + "ProImage/", false);
            f.addText = "samplemark";
            f.SaveImage(UpPic.PostedFile, 100, 100);
            // The result joins two relative paths with "||": first the path built from
            // newFileName, then the one built from fileName_s, both under UploadFiles/ProImage/.
            return  string.Format("UploadFiles/ProImage/{0}||UploadFiles/ProImage/{1}", f.newFileName,f.fileName_s);
        }
    }
}
