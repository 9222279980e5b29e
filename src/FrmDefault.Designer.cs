using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RouterRedial.Common;
using RouterRedial.DAL;
using Fangsi.MetroFramework.Controls;
using Fangsi.MetroFramework.Forms;
using RouterRedial.RouterClass;

namespace RouterRedial
{
    partial class FrmDefault
    {
        private RouterHelper router;
        private System.Threading.Timer timer;

        int Callnumber = 0;
        int Countdown = 0;
        int Redialing = 0;
        iplog ipLog = new iplog();
        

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDefault));
            this.metroStyleManager = new Fangsi.MetroFramework.Components.MetroStyleManager(this.components);
            this.metroStyleExtender = new Fangsi.MetroFramework.Components.MetroStyleExtender(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labWork = new System.Windows.Forms.ToolStripStatusLabel();
            this.metroTabControl = new Fangsi.MetroFramework.Controls.MetroTabControl();
            this.metroTabPage1 = new Fangsi.MetroFramework.Controls.MetroTabPage();
            this.metroCheckBox1 = new Fangsi.MetroFramework.Controls.MetroCheckBox();
            this.txbTimeout = new Fangsi.MetroFramework.Controls.MetroTextBox();
            this.labIP = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.labCallnumber = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroLabel8 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.btnStart = new Fangsi.MetroFramework.Controls.MetroButton();
            this.metroLabel7 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroTabPage2 = new Fangsi.MetroFramework.Controls.MetroTabPage();
            this.metroProgressSpinner = new Fangsi.MetroFramework.Controls.MetroProgressSpinner();
            this.cmbStyle = new Fangsi.MetroFramework.Controls.MetroComboBox();
            this.cmbTheme = new Fangsi.MetroFramework.Controls.MetroComboBox();
            this.btnSave = new Fangsi.MetroFramework.Controls.MetroButton();
            this.txbPassword = new Fangsi.MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.txbRouterIP = new Fangsi.MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroTabPage3 = new Fangsi.MetroFramework.Controls.MetroTabPage();
            this.metroButton1 = new Fangsi.MetroFramework.Controls.MetroButton();
            this.metroLabel10 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new Fangsi.MetroFramework.Controls.MetroLabel();
            this.metroLink1 = new Fangsi.MetroFramework.Controls.MetroLink();
            this.countdown = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.metroTabControl.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.metroTabPage2.SuspendLayout();
            this.metroTabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroStyleManager
            // 
            this.metroStyleManager.Owner = this;
            // 
            // metroStyleExtender
            // 
            this.metroStyleExtender.SetApplyMetroTheme(this.statusStrip1, true);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.statusStrip1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.labWork});
            this.statusStrip1.Location = new System.Drawing.Point(20, 373);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(390, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.Gray;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(44, 17);
            this.toolStripStatusLabel3.Text = "工作状态：";
            // 
            // labWork
            // 
            this.labWork.ForeColor = System.Drawing.Color.Gray;
            this.labWork.Name = "labWork";
            this.labWork.Size = new System.Drawing.Size(32, 17);
            this.labWork.Text = "正常";
            // 
            // metroTabControl
            // 
            this.metroTabControl.Controls.Add(this.metroTabPage1);
            this.metroTabControl.Controls.Add(this.metroTabPage2);
            this.metroTabControl.Controls.Add(this.metroTabPage3);
            this.metroTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabControl.Location = new System.Drawing.Point(20, 60);
            this.metroTabControl.Name = "metroTabControl";
            this.metroTabControl.SelectedIndex = 0;
            this.metroTabControl.Size = new System.Drawing.Size(390, 290);
            this.metroTabControl.TabIndex = 0;
            this.metroTabControl.UseSelectable = true;
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.Controls.Add(this.metroCheckBox1);
            this.metroTabPage1.Controls.Add(this.txbTimeout);
            this.metroTabPage1.Controls.Add(this.labIP);
            this.metroTabPage1.Controls.Add(this.labCallnumber);
            this.metroTabPage1.Controls.Add(this.metroLabel8);
            this.metroTabPage1.Controls.Add(this.btnStart);
            this.metroTabPage1.Controls.Add(this.metroLabel7);
            this.metroTabPage1.Controls.Add(this.metroLabel6);
            this.metroTabPage1.Controls.Add(this.metroLabel5);
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 10;
            this.metroTabPage1.Location = new System.Drawing.Point(4, 39);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Size = new System.Drawing.Size(382, 247);
            this.metroTabPage1.TabIndex = 0;
            this.metroTabPage1.Text = "拨号";
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 10;
            // 
            // metroCheckBox1
            // 
            this.metroCheckBox1.AutoSize = true;
            this.metroCheckBox1.Checked = true;
            this.metroCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.metroCheckBox1.Location = new System.Drawing.Point(36, 186);
            this.metroCheckBox1.Name = "metroCheckBox1";
            this.metroCheckBox1.Size = new System.Drawing.Size(72, 17);
            this.metroCheckBox1.TabIndex = 6;
            this.metroCheckBox1.Text = "防止重复";
            this.metroCheckBox1.UseSelectable = true;
            // 
            // txbTimeout
            // 
            this.txbTimeout.Lines = new string[] {
        "30"};
            this.txbTimeout.Location = new System.Drawing.Point(167, 40);
            this.txbTimeout.MaxLength = 32767;
            this.txbTimeout.Name = "txbTimeout";
            this.txbTimeout.PasswordChar = '\0';
            this.txbTimeout.PromptText = "时间间隔(S)";
            this.txbTimeout.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbTimeout.SelectedText = "";
            this.txbTimeout.Size = new System.Drawing.Size(109, 23);
            this.txbTimeout.TabIndex = 5;
            this.txbTimeout.Text = "30";
            this.txbTimeout.UseSelectable = true;
            this.txbTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTimeout_KeyPress);
            // 
            // labIP
            // 
            this.labIP.AutoSize = true;
            this.labIP.Location = new System.Drawing.Point(167, 127);
            this.labIP.Name = "labIP";
            this.labIP.Size = new System.Drawing.Size(62, 20);
            this.labIP.TabIndex = 4;
            this.labIP.Text = "000.000.0";
            // 
            // labCallnumber
            // 
            this.labCallnumber.AutoSize = true;
            this.labCallnumber.Location = new System.Drawing.Point(167, 84);
            this.labCallnumber.Name = "labCallnumber";
            this.labCallnumber.Size = new System.Drawing.Size(17, 20);
            this.labCallnumber.TabIndex = 4;
            this.labCallnumber.Text = "0";
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.Location = new System.Drawing.Point(279, 41);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(22, 20);
            this.metroLabel8.TabIndex = 4;
            this.metroLabel8.Text = "(S)";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(114, 172);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(155, 42);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "启动";
            this.btnStart.UseSelectable = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new System.Drawing.Point(97, 127);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(64, 20);
            this.metroLabel7.TabIndex = 2;
            this.metroLabel7.Text = "当前IP：";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(82, 84);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(79, 20);
            this.metroLabel6.TabIndex = 2;
            this.metroLabel6.Text = "拨号次数：";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(82, 41);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(79, 20);
            this.metroLabel5.TabIndex = 2;
            this.metroLabel5.Text = "时间间隔：";
            // 
            // metroTabPage2
            // 
            this.metroTabPage2.Controls.Add(this.metroProgressSpinner);
            this.metroTabPage2.Controls.Add(this.cmbStyle);
            this.metroTabPage2.Controls.Add(this.cmbTheme);
            this.metroTabPage2.Controls.Add(this.btnSave);
            this.metroTabPage2.Controls.Add(this.txbPassword);
            this.metroTabPage2.Controls.Add(this.metroLabel4);
            this.metroTabPage2.Controls.Add(this.metroLabel2);
            this.metroTabPage2.Controls.Add(this.metroLabel3);
            this.metroTabPage2.Controls.Add(this.txbRouterIP);
            this.metroTabPage2.Controls.Add(this.metroLabel1);
            this.metroTabPage2.HorizontalScrollbarBarColor = true;
            this.metroTabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.HorizontalScrollbarSize = 10;
            this.metroTabPage2.Location = new System.Drawing.Point(4, 39);
            this.metroTabPage2.Name = "metroTabPage2";
            this.metroTabPage2.Size = new System.Drawing.Size(382, 247);
            this.metroTabPage2.TabIndex = 1;
            this.metroTabPage2.Text = "设置";
            this.metroTabPage2.VerticalScrollbarBarColor = true;
            this.metroTabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.VerticalScrollbarSize = 10;
            // 
            // metroProgressSpinner
            // 
            this.metroProgressSpinner.Location = new System.Drawing.Point(284, 201);
            this.metroProgressSpinner.Maximum = 100;
            this.metroProgressSpinner.Name = "metroProgressSpinner";
            this.metroProgressSpinner.Size = new System.Drawing.Size(16, 16);
            this.metroProgressSpinner.TabIndex = 6;
            this.metroProgressSpinner.UseSelectable = true;
            this.metroProgressSpinner.Visible = false;
            // 
            // cmbStyle
            // 
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.ItemHeight = 24;
            this.cmbStyle.Location = new System.Drawing.Point(152, 138);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(177, 30);
            this.cmbStyle.TabIndex = 5;
            this.cmbStyle.UseSelectable = true;
            // 
            // cmbTheme
            // 
            this.cmbTheme.FormattingEnabled = true;
            this.cmbTheme.ItemHeight = 24;
            this.cmbTheme.Location = new System.Drawing.Point(152, 101);
            this.cmbTheme.Name = "cmbTheme";
            this.cmbTheme.Size = new System.Drawing.Size(177, 30);
            this.cmbTheme.TabIndex = 5;
            this.cmbTheme.UseSelectable = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(114, 188);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(155, 42);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseSelectable = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txbPassword
            // 
            this.txbPassword.Lines = new string[0];
            this.txbPassword.Location = new System.Drawing.Point(152, 68);
            this.txbPassword.MaxLength = 32767;
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.PasswordChar = '●';
            this.txbPassword.PromptText = "路由器登录密码";
            this.txbPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbPassword.SelectedText = "";
            this.txbPassword.Size = new System.Drawing.Size(177, 23);
            this.txbPassword.TabIndex = 3;
            this.txbPassword.UseSelectable = true;
            this.txbPassword.UseSystemPasswordChar = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(95, 143);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(51, 20);
            this.metroLabel4.TabIndex = 2;
            this.metroLabel4.Text = "风格：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(95, 69);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(51, 20);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "密码：";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(95, 106);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(51, 20);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "主题：";
            // 
            // txbRouterIP
            // 
            this.txbRouterIP.Lines = new string[0];
            this.txbRouterIP.Location = new System.Drawing.Point(152, 31);
            this.txbRouterIP.MaxLength = 32767;
            this.txbRouterIP.Name = "txbRouterIP";
            this.txbRouterIP.PasswordChar = '\0';
            this.txbRouterIP.PromptText = "路由器管理IP";
            this.txbRouterIP.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbRouterIP.SelectedText = "";
            this.txbRouterIP.Size = new System.Drawing.Size(177, 23);
            this.txbRouterIP.TabIndex = 3;
            this.txbRouterIP.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(53, 32);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(93, 20);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "路由器管理IP：";
            // 
            // metroTabPage3
            // 
            this.metroTabPage3.Controls.Add(this.metroButton1);
            this.metroTabPage3.Controls.Add(this.metroLabel10);
            this.metroTabPage3.Controls.Add(this.metroLabel9);
            this.metroTabPage3.HorizontalScrollbarBarColor = true;
            this.metroTabPage3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage3.HorizontalScrollbarSize = 10;
            this.metroTabPage3.Location = new System.Drawing.Point(4, 39);
            this.metroTabPage3.Name = "metroTabPage3";
            this.metroTabPage3.Size = new System.Drawing.Size(382, 247);
            this.metroTabPage3.TabIndex = 2;
            this.metroTabPage3.Text = "帮助";
            this.metroTabPage3.VerticalScrollbarBarColor = true;
            this.metroTabPage3.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage3.VerticalScrollbarSize = 10;
            // 
            // metroButton1
            // 
            this.metroButton1.Location = new System.Drawing.Point(115, 129);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(153, 23);
            this.metroButton1.TabIndex = 5;
            this.metroButton1.Text = "修改设置文件";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.Location = new System.Drawing.Point(26, 46);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(331, 60);
            this.metroLabel10.TabIndex = 4;
            this.metroLabel10.Text = resources.GetString("metroLabel10.Text");
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.ForeColor = System.Drawing.Color.Red;
            this.metroLabel9.Location = new System.Drawing.Point(12, 172);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(359, 60);
            this.metroLabel9.TabIndex = 3;
            this.metroLabel9.Text = resources.GetString("metroLabel9.Text");
            // 
            // metroLink1
            // 
            this.metroLink1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroLink1.Location = new System.Drawing.Point(20, 350);
            this.metroLink1.Name = "metroLink1";
            this.metroLink1.Size = new System.Drawing.Size(390, 23);
            this.metroLink1.TabIndex = 2;
            this.metroLink1.Text = "如有意见或其他问题反馈：feedback@mail.example";
            this.metroLink1.UseSelectable = true;
            this.metroLink1.Click += new System.EventHandler(this.metroLink1_Click);
            // 
            // countdown
            // 
            this.countdown.Interval = 1000;
            this.countdown.Tick += new System.EventHandler(this.countdown_Tick);
            // 
            // FrmDefault
            // 
            this.ApplyImageInvert = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackImage = global::RouterRedial.Properties.Resources.RouterRedial;
            this.BackImagePadding = new System.Windows.Forms.Padding(260, 10, 0, 0);
            this.BackMaxSize = 48;
            this.ClientSize = new System.Drawing.Size(430, 415);
            this.Controls.Add(this.metroTabControl);
            this.Controls.Add(this.metroLink1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(430, 415);
            this.MinimumSize = new System.Drawing.Size(430, 415);
            this.Name = "FrmDefault";
            this.Resizable = false;
            this.ShadowType = Fangsi.MetroFramework.Forms.MetroFormShadowType.DropShadow;
            this.StyleManager = this.metroStyleManager;
            this.Text = "TP-LINK光猫拨号助手";
            this.Load += new System.EventHandler(this.FrmDefault_Load);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.metroTabControl.ResumeLayout(false);
            this.metroTabPage1.ResumeLayout(false);
            this.metroTabPage1.PerformLayout();
            this.metroTabPage2.ResumeLayout(false);
            this.metroTabPage2.PerformLayout();
            this.metroTabPage3.ResumeLayout(false);
            this.metroTabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Fangsi.MetroFramework.Controls.MetroTabControl metroTabControl;
        private Fangsi.MetroFramework.Controls.MetroTabPage metroTabPage1;
        private Fangsi.MetroFramework.Controls.MetroTabPage metroTabPage2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel labWork;
        private Fangsi.MetroFramework.Components.MetroStyleManager metroStyleManager;
        private Fangsi.MetroFramework.Components.MetroStyleExtender metroStyleExtender;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel1;
        private Fangsi.MetroFramework.Controls.MetroTextBox txbRouterIP;
        private Fangsi.MetroFramework.Controls.MetroTextBox txbPassword;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel2;
        private Fangsi.MetroFramework.Controls.MetroButton btnSave;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel4;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel3;
        private Fangsi.MetroFramework.Controls.MetroComboBox cmbTheme;
        private Fangsi.MetroFramework.Controls.MetroComboBox cmbStyle;
        private Fangsi.MetroFramework.Controls.MetroProgressSpinner metroProgressSpinner;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel5;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel6;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel7;
        private Fangsi.MetroFramework.Controls.MetroButton btnStart;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel8;
        private Fangsi.MetroFramework.Controls.MetroTextBox txbTimeout;
        private Fangsi.MetroFramework.Controls.MetroLabel labCallnumber;
        private Fangsi.MetroFramework.Controls.MetroLabel labIP;
        private Fangsi.MetroFramework.Controls.MetroTabPage metroTabPage3;
        private Fangsi.MetroFramework.Controls.MetroLink metroLink1;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel9;
        private Fangsi.MetroFramework.Controls.MetroLabel metroLabel10;
        private Fangsi.MetroFramework.Controls.MetroButton metroButton1;
        private Fangsi.MetroFramework.Controls.MetroCheckBox metroCheckBox1;
        private System.Windows.Forms.Timer countdown;
    }
}
