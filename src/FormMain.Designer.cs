namespace RalroTo
{
    partial class FormMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerReport;
        private System.Windows.Forms.NotifyIcon notifyIconDC;
        private System.Windows.Forms.Timer timerReg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExit;
        private System.Windows.Forms.Timer timerItem;
        private System.Windows.Forms.Timer timerClient;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxReportDay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxReportTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSaveAndRestart;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnClient;
        private System.Windows.Forms.Button btnItemDeInfo;
        private System.Windows.Forms.Button btnReportNow;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.timerReport = new System.Windows.Forms.Timer(this.components);
            this.notifyIconDC = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripExit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timerReg = new System.Windows.Forms.Timer(this.components);
            this.timerItem = new System.Windows.Forms.Timer(this.components);
            this.timerClient = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReportNow = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxReportDay = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxReportTime = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveAndRestart = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnItemDeInfo = new System.Windows.Forms.Button();
            this.btnClient = new System.Windows.Forms.Button();
            this.contextMenuStripExit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerReport
            // 
            this.timerReport.Interval = 60000;
            this.timerReport.Tick += new System.EventHandler(this.timerReport_Tick);
            // 
            // notifyIconDC
            // 
            this.notifyIconDC.ContextMenuStrip = this.contextMenuStripExit;
            this.notifyIconDC.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconDC.Icon")));
            this.notifyIconDC.Text = "优康数据同步工具";
            this.notifyIconDC.Visible = true;
            this.notifyIconDC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconDC_MouseClick);
            // 
            // contextMenuStripExit
            // 
            this.contextMenuStripExit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemExit});
            this.contextMenuStripExit.Name = "contextMenuStripExit";
            this.contextMenuStripExit.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItemExit
            // 
            this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
            this.ToolStripMenuItemExit.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemExit.Text = "退出";
            this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
            // 
            // timerReg
            // 
            this.timerReg.Interval = 300000;
            this.timerReg.Tick += new System.EventHandler(this.timerReg_Tick);
            // 
            // timerItem
            // 
            this.timerItem.Interval = 300000;
            this.timerItem.Tick += new System.EventHandler(this.timerItem_Tick);
            // 
            // timerClient
            // 
            this.timerClient.Tick += new System.EventHandler(this.timerClient_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReportNow);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbxReportDay);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbxReportTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(26, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(471, 62);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报告上传设置";
            // 
            // btnReportNow
            // 
            this.btnReportNow.Location = new System.Drawing.Point(355, 26);
            this.btnReportNow.Name = "btnReportNow";
            this.btnReportNow.Size = new System.Drawing.Size(95, 23);
            this.btnReportNow.TabIndex = 7;
            this.btnReportNow.Text = "即时上传";
            this.btnReportNow.UseVisualStyleBackColor = true;
            this.btnReportNow.Click += new System.EventHandler(this.btnReportNow_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(283, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "天前报告";
            // 
            // tbxReportDay
            // 
            this.tbxReportDay.Location = new System.Drawing.Point(238, 29);
            this.tbxReportDay.Name = "tbxReportDay";
            this.tbxReportDay.Size = new System.Drawing.Size(37, 21);
            this.tbxReportDay.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(202, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "上传";
            // 
            // tbxReportTime
            // 
            this.tbxReportTime.Location = new System.Drawing.Point(74, 29);
            this.tbxReportTime.Name = "tbxReportTime";
            this.tbxReportTime.Size = new System.Drawing.Size(100, 21);
            this.tbxReportTime.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "上传时间:";
            // 
            // btnSaveAndRestart
            // 
            this.btnSaveAndRestart.Location = new System.Drawing.Point(26, 175);
            this.btnSaveAndRestart.Name = "btnSaveAndRestart";
            this.btnSaveAndRestart.Size = new System.Drawing.Size(144, 23);
            this.btnSaveAndRestart.TabIndex = 2;
            this.btnSaveAndRestart.Text = "保存设置并重启服务";
            this.btnSaveAndRestart.UseVisualStyleBackColor = true;
            this.btnSaveAndRestart.Click += new System.EventHandler(this.btnSaveAndRestart_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnClient);
            this.groupBox2.Controls.Add(this.btnItemDeInfo);
            this.groupBox2.Location = new System.Drawing.Point(26, 101);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(471, 64);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "基础信息上传";
            // 
            // btnItemDeInfo
            // 
            this.btnItemDeInfo.Location = new System.Drawing.Point(24, 27);
            this.btnItemDeInfo.Name = "btnItemDeInfo";
            this.btnItemDeInfo.Size = new System.Drawing.Size(150, 23);
            this.btnItemDeInfo.TabIndex = 0;
            this.btnItemDeInfo.Text = "项目/科室信息上传";
            this.btnItemDeInfo.UseVisualStyleBackColor = true;
            this.btnItemDeInfo.Click += new System.EventHandler(this.btnItemDeInfo_Click);
            // 
            // btnClient
            // 
            this.btnClient.Location = new System.Drawing.Point(252, 25);
            this.btnClient.Name = "btnClient";
            this.btnClient.Size = new System.Drawing.Size(155, 23);
            this.btnClient.TabIndex = 1;
            this.btnClient.Text = "单位信息上传";
            this.btnClient.UseVisualStyleBackColor = true;
            this.btnClient.Click += new System.EventHandler(this.btnClient_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 215);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSaveAndRestart);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.ShowInTaskbar = false;
            this.Text = "优康数据同步工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.contextMenuStripExit.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion



    }
}
