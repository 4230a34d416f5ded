namespace xe325Appli
{
    partial class Form_Cole
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// The trackbar allows display sizes 1 to 3 (ColeGraph.LAYOUT SMALL, MID, LARGE).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Cole));
            this.groupBoxMeas = new System.Windows.Forms.GroupBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelCountNum = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.labelLogging = new System.Windows.Forms.Label();
            this.labelLoggingTime = new System.Windows.Forms.Label();
            this.labelElapsed = new System.Windows.Forms.Label();
            this.labelElapsedTime = new System.Windows.Forms.Label();
            this.groupBoxDispSize = new System.Windows.Forms.GroupBox();
            this.trackBarDispSize = new System.Windows.Forms.TrackBar();
            this.groupBoxScale = new System.Windows.Forms.GroupBox();
            this.radioButtonAutoScale = new System.Windows.Forms.RadioButton();
            this.radioButtonHoldScale = new System.Windows.Forms.RadioButton();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.DataGridViewColeList = new System.Windows.Forms.DataGridView();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBoxMeas.SuspendLayout();
            this.groupBoxLogging.SuspendLayout();
            this.groupBoxDispSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDispSize)).BeginInit();
            this.groupBoxScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewColeList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMeas
            // 
            resources.ApplyResources(this.groupBoxMeas, "groupBoxMeas");
            this.groupBoxMeas.Controls.Add(this.buttonStart);
            this.groupBoxMeas.Controls.Add(this.buttonStop);
            this.groupBoxMeas.Controls.Add(this.buttonSave);
            this.groupBoxMeas.Name = "groupBoxMeas";
            this.groupBoxMeas.TabStop = false;
            // 
            // buttonStart
            // 
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxLogging
            // 
            resources.ApplyResources(this.groupBoxLogging, "groupBoxLogging");
            this.groupBoxLogging.Controls.Add(this.labelCount);
            this.groupBoxLogging.Controls.Add(this.labelCountNum);
            this.groupBoxLogging.Controls.Add(this.labelStart);
            this.groupBoxLogging.Controls.Add(this.labelStartTime);
            this.groupBoxLogging.Controls.Add(this.labelLogging);
            this.groupBoxLogging.Controls.Add(this.labelLoggingTime);
            this.groupBoxLogging.Controls.Add(this.labelElapsed);
            this.groupBoxLogging.Controls.Add(this.labelElapsedTime);
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.TabStop = false;
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, "labelCount");
            this.labelCount.Name = "labelCount";
            // 
            // labelCountNum
            // 
            resources.ApplyResources(this.labelCountNum, "labelCountNum");
            this.labelCountNum.Name = "labelCountNum";
            // 
            // labelStart
            // 
            resources.ApplyResources(this.labelStart, "labelStart");
            this.labelStart.Name = "labelStart";
            // 
            // labelStartTime
            // 
            resources.ApplyResources(this.labelStartTime, "labelStartTime");
            this.labelStartTime.Name = "labelStartTime";
            // 
            // labelLogging
            // 
            resources.ApplyResources(this.labelLogging, "labelLogging");
            this.labelLogging.Name = "labelLogging";
            // 
            // labelLoggingTime
            // 
            resources.ApplyResources(this.labelLoggingTime, "labelLoggingTime");
            this.labelLoggingTime.Name = "labelLoggingTime";
            // 
            // labelElapsed
            // 
            resources.ApplyResources(this.labelElapsed, "labelElapsed");
            this.labelElapsed.Name = "labelElapsed";
            // 
            // labelElapsedTime
            // 
            resources.ApplyResources(this.labelElapsedTime, "labelElapsedTime");
            this.labelElapsedTime.Name = "labelElapsedTime";
            // 
            // groupBoxDispSize
            // 
            resources.ApplyResources(this.groupBoxDispSize, "groupBoxDispSize");
            this.groupBoxDispSize.Controls.Add(this.trackBarDispSize);
            this.groupBoxDispSize.Name = "groupBoxDispSize";
            this.groupBoxDispSize.TabStop = false;
            // 
            // trackBarDispSize
            // 
            resources.ApplyResources(this.trackBarDispSize, "trackBarDispSize");
            this.trackBarDispSize.LargeChange = 1;
            this.trackBarDispSize.Maximum = 3;
            this.trackBarDispSize.Minimum = 1;
            this.trackBarDispSize.Name = "trackBarDispSize";
            this.trackBarDispSize.Value = 1;
            this.trackBarDispSize.Scroll += new System.EventHandler(this.trackBarDispSize_Scroll);
            // 
            // groupBoxScale
            // 
            resources.ApplyResources(this.groupBoxScale, "groupBoxScale");
            this.groupBoxScale.Controls.Add(this.radioButtonAutoScale);
            this.groupBoxScale.Controls.Add(this.radioButtonHoldScale);
            this.groupBoxScale.Name = "groupBoxScale";
            this.groupBoxScale.TabStop = false;
            // 
            // radioButtonAutoScale
            // 
            resources.ApplyResources(this.radioButtonAutoScale, "radioButtonAutoScale");
            this.radioButtonAutoScale.Checked = true;
            this.radioButtonAutoScale.Name = "radioButtonAutoScale";
            this.radioButtonAutoScale.TabStop = true;
            this.radioButtonAutoScale.UseVisualStyleBackColor = true;
            this.radioButtonAutoScale.CheckedChanged += new System.EventHandler(this.radioButtonAutoScale_CheckedChanged);
            // 
            // radioButtonHoldScale
            // 
            resources.ApplyResources(this.radioButtonHoldScale, "radioButtonHoldScale");
            this.radioButtonHoldScale.Name = "radioButtonHoldScale";
            this.radioButtonHoldScale.UseVisualStyleBackColor = true;
            // 
            // panelGraph
            // 
            resources.ApplyResources(this.panelGraph, "panelGraph");
            this.panelGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Resize += new System.EventHandler(this.panelGraph_Resize);
            // 
            // DataGridViewColeList
            // 
            this.DataGridViewColeList.AllowUserToAddRows = false;
            this.DataGridViewColeList.AllowUserToDeleteRows = false;
            this.DataGridViewColeList.AllowUserToResizeRows = false;
            this.DataGridViewColeList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            resources.ApplyResources(this.DataGridViewColeList, "DataGridViewColeList");
            this.DataGridViewColeList.Name = "DataGridViewColeList";
            this.DataGridViewColeList.ReadOnly = true;
            this.DataGridViewColeList.RowHeadersVisible = false;
            // 
            // panelStatus
            // 
            resources.ApplyResources(this.panelStatus, "panelStatus");
            this.panelStatus.Name = "panelStatus";
            // 
            // panelProgress
            // 
            resources.ApplyResources(this.panelProgress, "panelProgress");
            this.panelProgress.Name = "panelProgress";
            // 
            // Form_Cole
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMeas);
            this.Controls.Add(this.groupBoxLogging);
            this.Controls.Add(this.groupBoxDispSize);
            this.Controls.Add(this.groupBoxScale);
            this.Controls.Add(this.panelGraph);
            this.Controls.Add(this.DataGridViewColeList);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.panelProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Cole";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Cole_FormClosing);
            this.Load += new System.EventHandler(this.Form_Cole_Load);
            this.groupBoxMeas.ResumeLayout(false);
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            this.groupBoxDispSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDispSize)).EndInit();
            this.groupBoxScale.ResumeLayout(false);
            this.groupBoxScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewColeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMeas;
        private System.Windows.Forms.Button buttonStart;
        public System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private System.Windows.Forms.Label labelCount;
        public System.Windows.Forms.Label labelCountNum;
        private System.Windows.Forms.Label labelStart;
        public System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.Label labelLogging;
        public System.Windows.Forms.Label labelLoggingTime;
        private System.Windows.Forms.Label labelElapsed;
        public System.Windows.Forms.Label labelElapsedTime;
        private System.Windows.Forms.GroupBox groupBoxDispSize;
        private System.Windows.Forms.TrackBar trackBarDispSize;
        private System.Windows.Forms.GroupBox groupBoxScale;
        private System.Windows.Forms.RadioButton radioButtonAutoScale;
        private System.Windows.Forms.RadioButton radioButtonHoldScale;
        private System.Windows.Forms.Panel panelGraph;
        public System.Windows.Forms.DataGridView DataGridViewColeList;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
