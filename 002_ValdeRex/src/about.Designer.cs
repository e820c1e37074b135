using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;

namespace ValdeRex
{
    partial class about
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.mxButton1 = new Microsoft.VisualStudio.WebServer.UIComponents.MxButton();
            this.mxTextBox1 = new Microsoft.VisualStudio.WebServer.UIComponents.MxTextBox();
            this.SuspendLayout();
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(30, 243);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(161, 12);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "官方网站 www.samplecms.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // mxButton1
            // 
            this.mxButton1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mxButton1.Location = new System.Drawing.Point(196, 238);
            this.mxButton1.Name = "mxButton1";
            this.mxButton1.Size = new System.Drawing.Size(75, 23);
            this.mxButton1.TabIndex = 1;
            this.mxButton1.Text = "关闭";
            this.mxButton1.UseVisualStyleBackColor = true;
            this.mxButton1.Click += new System.EventHandler(this.mxButton1_Click_1);
            // 
            // mxTextBox1
            // 
            this.mxTextBox1.Location = new System.Drawing.Point(12, 26);
            this.mxTextBox1.Multiline = true;
            this.mxTextBox1.Name = "mxTextBox1";
            this.mxTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.mxTextBox1.Size = new System.Drawing.Size(277, 200);
            this.mxTextBox1.TabIndex = 0;
            // 
            // about
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 273);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.mxButton1);
            this.Controls.Add(this.mxTextBox1);
            this.Name = "about";
            this.Text = "关于LJCMS.NET 示例网站管理程序";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.about_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.VisualStudio.WebServer.UIComponents.MxButton mxButton1;
        private LinkLabel linkLabel1;
        private Microsoft.VisualStudio.WebServer.UIComponents.MxTextBox mxTextBox1;
    }
}
