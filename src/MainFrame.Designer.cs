namespace GARDAREL
{
    partial class MainFrame
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
            this.statusStripStart = new global::System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStartA = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarA = new global::System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.buttonMainFormStart = new global::System.Windows.Forms.Button();
            this.buttonMainFormCancel = new global::System.Windows.Forms.Button();
            this.labelMainFormText = new global::System.Windows.Forms.Label();
            this.backgroundWorkerProgramToRadio = new global::System.ComponentModel.BackgroundWorker();
            this.statusStripStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStripStart
            // 
            this.statusStripStart.Font = new global::System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStripStart.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStartA,
            this.toolStripProgressBarA,
            this.toolStripStatusLabel1});
            this.statusStripStart.Location = new global::System.Drawing.Point(0, 125);
            this.statusStripStart.Name = "statusStripStart";
            this.statusStripStart.Padding = new global::System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStripStart.Size = new global::System.Drawing.Size(387, 22);
            this.statusStripStart.SizingGrip = false;
            this.statusStripStart.TabIndex = 2;
            this.statusStripStart.Text = "statusStrip1";
            // 
            // toolStripStatusLabelStartA
            // 
            this.toolStripStatusLabelStartA.Margin = new global::System.Windows.Forms.Padding(6, 3, 0, 2);
            this.toolStripStatusLabelStartA.Name = "toolStripStatusLabelStartA";
            this.toolStripStatusLabelStartA.Size = new global::System.Drawing.Size(129, 17);
            this.toolStripStatusLabelStartA.Text = "Example Radio Co., Ltd.";
            // 
            // toolStripProgressBarA
            // 
            this.toolStripProgressBarA.Name = "toolStripProgressBarA";
            this.toolStripProgressBarA.Size = new global::System.Drawing.Size(240, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new global::System.Drawing.Size(125, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // buttonMainFormStart
            // 
            this.buttonMainFormStart.Font = new global::System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMainFormStart.Location = new global::System.Drawing.Point(220, 94);
            this.buttonMainFormStart.Name = "buttonMainFormStart";
            this.buttonMainFormStart.Size = new global::System.Drawing.Size(75, 24);
            this.buttonMainFormStart.TabIndex = 3;
            this.buttonMainFormStart.Text = "Start";
            this.buttonMainFormStart.UseVisualStyleBackColor = true;
            this.buttonMainFormStart.Click += new global::System.EventHandler(this.buttonMainFormStart_Click);
            // 
            // buttonMainFormCancel
            // 
            this.buttonMainFormCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.buttonMainFormCancel.Font = new global::System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMainFormCancel.Location = new global::System.Drawing.Point(302, 94);
            this.buttonMainFormCancel.Name = "buttonMainFormCancel";
            this.buttonMainFormCancel.Size = new global::System.Drawing.Size(75, 24);
            this.buttonMainFormCancel.TabIndex = 4;
            this.buttonMainFormCancel.Text = "Cancel";
            this.buttonMainFormCancel.UseVisualStyleBackColor = true;
            this.buttonMainFormCancel.Click += new global::System.EventHandler(this.buttonMainFormCancel_Click);
            // 
            // labelMainFormText
            // 
            this.labelMainFormText.AccessibleRole = global::System.Windows.Forms.AccessibleRole.None;
            this.labelMainFormText.Location = new global::System.Drawing.Point(12, 10);
            this.labelMainFormText.Name = "labelMainFormText";
            this.labelMainFormText.Size = new global::System.Drawing.Size(365, 78);
            this.labelMainFormText.TabIndex = 5;
            // 
            // backgroundWorkerProgramToRadio
            // 
            this.backgroundWorkerProgramToRadio.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerProgramToRadio_DoWork);
            this.backgroundWorkerProgramToRadio.ProgressChanged += new global::System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerProgramToRadio_ProgressChanged);
            this.backgroundWorkerProgramToRadio.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerProgramToRadio_RunWorkerCompleted);
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonMainFormCancel;
            this.ClientSize = new global::System.Drawing.Size(387, 147);
            this.Controls.Add(this.labelMainFormText);
            this.Controls.Add(this.buttonMainFormCancel);
            this.Controls.Add(this.buttonMainFormStart);
            this.Controls.Add(this.statusStripStart);
            this.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(393, 175);
            this.Name = "MainFrame";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.MainFrame_FormClosing);
            this.Load += new global::System.EventHandler(this.MainFrame_Load);
            this.statusStripStart.ResumeLayout(false);
            this.statusStripStart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStripStart;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStartA;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarA;
        private System.Windows.Forms.Button buttonMainFormStart;
        private System.Windows.Forms.Button buttonMainFormCancel;
        private System.Windows.Forms.Label labelMainFormText;
        private System.ComponentModel.BackgroundWorker backgroundWorkerProgramToRadio;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
