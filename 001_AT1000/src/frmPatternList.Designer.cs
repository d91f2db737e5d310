namespace AT_1000
{
    partial class frmPatternList
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPatternListTab = new System.Windows.Forms.Button();
            this.btnScheduleEditTab = new System.Windows.Forms.Button();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.gpbPatternList = new System.Windows.Forms.GroupBox();
            this.dgvPattern = new System.Windows.Forms.DataGridView();
            this.colPatternName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatternUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpbPattern = new System.Windows.Forms.GroupBox();
            this.lblPatternName = new System.Windows.Forms.Label();
            this.cmbPatternName = new System.Windows.Forms.ComboBox();
            this.dgvStep = new System.Windows.Forms.DataGridView();
            this.colStepNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.txtEndTime = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cmbMessage = new System.Windows.Forms.ComboBox();
            this.btnStepAdd = new System.Windows.Forms.Button();
            this.btnStepUpdate = new System.Windows.Forms.Button();
            this.btnStepDelete = new System.Windows.Forms.Button();
            this.uctPatternList = new AT_1000.Control.CPatternList();
            this.lblCopyDestination = new System.Windows.Forms.Label();
            this.cmbCopyDestination = new System.Windows.Forms.ComboBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.gpbPatternList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPattern)).BeginInit();
            this.gpbPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPatternListTab
            // 
            this.btnPatternListTab.BackColor = System.Drawing.SystemColors.Control;
            this.btnPatternListTab.BackgroundImage = global::AT_1000.Properties.Resources.AT1000上部タブ_日課パターン一覧1;
            this.btnPatternListTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPatternListTab.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPatternListTab.FlatAppearance.BorderSize = 0;
            this.btnPatternListTab.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnPatternListTab.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnPatternListTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPatternListTab.Location = new System.Drawing.Point(30, 8);
            this.btnPatternListTab.Name = "btnPatternListTab";
            this.btnPatternListTab.Size = new System.Drawing.Size(150, 35);
            this.btnPatternListTab.TabIndex = 0;
            this.btnPatternListTab.TabStop = false;
            this.btnPatternListTab.UseVisualStyleBackColor = false;
            // 
            // btnScheduleEditTab
            // 
            this.btnScheduleEditTab.BackColor = System.Drawing.SystemColors.Control;
            this.btnScheduleEditTab.BackgroundImage = global::AT_1000.Properties.Resources.AT1000上部タブ_日課パターン設定2;
            this.btnScheduleEditTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnScheduleEditTab.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnScheduleEditTab.FlatAppearance.BorderSize = 0;
            this.btnScheduleEditTab.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnScheduleEditTab.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnScheduleEditTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScheduleEditTab.Location = new System.Drawing.Point(190, 8);
            this.btnScheduleEditTab.Name = "btnScheduleEditTab";
            this.btnScheduleEditTab.Size = new System.Drawing.Size(150, 35);
            this.btnScheduleEditTab.TabIndex = 0;
            this.btnScheduleEditTab.TabStop = false;
            this.btnScheduleEditTab.UseVisualStyleBackColor = false;
            this.btnScheduleEditTab.Click += new System.EventHandler(this.btnScheduleEditTab_Click);
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupName.Location = new System.Drawing.Point(360, 20);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(0, 12);
            this.lblGroupName.TabIndex = 1;
            this.lblGroupName.Visible = false;
            // 
            // gpbPatternList
            // 
            this.gpbPatternList.Controls.Add(this.dgvPattern);
            this.gpbPatternList.Location = new System.Drawing.Point(12, 55);
            this.gpbPatternList.Name = "gpbPatternList";
            this.gpbPatternList.Size = new System.Drawing.Size(230, 540);
            this.gpbPatternList.TabIndex = 2;
            this.gpbPatternList.TabStop = false;
            this.gpbPatternList.Text = "日課パターン一覧";
            // 
            // dgvPattern
            // 
            this.dgvPattern.AllowUserToAddRows = false;
            this.dgvPattern.AllowUserToDeleteRows = false;
            this.dgvPattern.AllowUserToResizeColumns = false;
            this.dgvPattern.AllowUserToResizeRows = false;
            this.dgvPattern.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPattern.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPattern.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPatternName,
            this.colPatternUse});
            this.dgvPattern.Location = new System.Drawing.Point(8, 20);
            this.dgvPattern.MultiSelect = false;
            this.dgvPattern.Name = "dgvPattern";
            this.dgvPattern.ReadOnly = true;
            this.dgvPattern.RowHeadersVisible = false;
            this.dgvPattern.RowTemplate.Height = 24;
            this.dgvPattern.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPattern.Size = new System.Drawing.Size(214, 510);
            this.dgvPattern.TabIndex = 0;
            this.dgvPattern.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPattern_CellClick);
            // 
            // colPatternName
            // 
            this.colPatternName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPatternName.HeaderText = "パターン名";
            this.colPatternName.Name = "colPatternName";
            this.colPatternName.ReadOnly = true;
            this.colPatternName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPatternUse
            // 
            this.colPatternUse.HeaderText = "使用";
            this.colPatternUse.Name = "colPatternUse";
            this.colPatternUse.ReadOnly = true;
            this.colPatternUse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPatternUse.Width = 40;
            // 
            // gpbPattern
            // 
            this.gpbPattern.Controls.Add(this.lblPatternName);
            this.gpbPattern.Controls.Add(this.cmbPatternName);
            this.gpbPattern.Controls.Add(this.dgvStep);
            this.gpbPattern.Controls.Add(this.lblStartTime);
            this.gpbPattern.Controls.Add(this.txtStartTime);
            this.gpbPattern.Controls.Add(this.lblEndTime);
            this.gpbPattern.Controls.Add(this.txtEndTime);
            this.gpbPattern.Controls.Add(this.lblMessage);
            this.gpbPattern.Controls.Add(this.cmbMessage);
            this.gpbPattern.Controls.Add(this.btnStepAdd);
            this.gpbPattern.Controls.Add(this.btnStepUpdate);
            this.gpbPattern.Controls.Add(this.btnStepDelete);
            this.gpbPattern.Location = new System.Drawing.Point(250, 55);
            this.gpbPattern.Name = "gpbPattern";
            this.gpbPattern.Size = new System.Drawing.Size(310, 540);
            this.gpbPattern.TabIndex = 3;
            this.gpbPattern.TabStop = false;
            this.gpbPattern.Text = "日課パターン設定";
            // 
            // lblPatternName
            // 
            this.lblPatternName.AutoSize = true;
            this.lblPatternName.Location = new System.Drawing.Point(10, 25);
            this.lblPatternName.Name = "lblPatternName";
            this.lblPatternName.Size = new System.Drawing.Size(59, 12);
            this.lblPatternName.TabIndex = 0;
            this.lblPatternName.Text = "パターン名";
            // 
            // cmbPatternName
            // 
            this.cmbPatternName.FormattingEnabled = true;
            this.cmbPatternName.Location = new System.Drawing.Point(80, 21);
            this.cmbPatternName.MaxLength = 20;
            this.cmbPatternName.Name = "cmbPatternName";
            this.cmbPatternName.Size = new System.Drawing.Size(220, 20);
            this.cmbPatternName.TabIndex = 1;
            // 
            // dgvStep
            // 
            this.dgvStep.AllowUserToAddRows = false;
            this.dgvStep.AllowUserToDeleteRows = false;
            this.dgvStep.AllowUserToResizeColumns = false;
            this.dgvStep.AllowUserToResizeRows = false;
            this.dgvStep.AutoGenerateColumns = false;
            this.dgvStep.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvStep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepNo,
            this.colStartTime,
            this.colEndTime,
            this.colMessageName});
            this.dgvStep.Location = new System.Drawing.Point(10, 50);
            this.dgvStep.MultiSelect = false;
            this.dgvStep.Name = "dgvStep";
            this.dgvStep.ReadOnly = true;
            this.dgvStep.RowHeadersVisible = false;
            this.dgvStep.RowTemplate.Height = 21;
            this.dgvStep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStep.Size = new System.Drawing.Size(290, 350);
            this.dgvStep.TabIndex = 2;
            this.dgvStep.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStep_CellClick);
            // 
            // colStepNo
            // 
            this.colStepNo.DataPropertyName = "StepNo";
            this.colStepNo.HeaderText = "No";
            this.colStepNo.Name = "colStepNo";
            this.colStepNo.ReadOnly = true;
            this.colStepNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepNo.Width = 30;
            // 
            // colStartTime
            // 
            this.colStartTime.DataPropertyName = "StartTime";
            this.colStartTime.HeaderText = "開始";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartTime.Width = 50;
            // 
            // colEndTime
            // 
            this.colEndTime.DataPropertyName = "EndTime";
            this.colEndTime.HeaderText = "終了";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.ReadOnly = true;
            this.colEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEndTime.Width = 50;
            // 
            // colMessageName
            // 
            this.colMessageName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMessageName.DataPropertyName = "MessageName";
            this.colMessageName.HeaderText = "応答メッセージ";
            this.colMessageName.Name = "colMessageName";
            this.colMessageName.ReadOnly = true;
            this.colMessageName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(10, 415);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(53, 12);
            this.lblStartTime.TabIndex = 3;
            this.lblStartTime.Text = "開始時刻";
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(100, 411);
            this.txtStartTime.MaxLength = 5;
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(60, 19);
            this.txtStartTime.TabIndex = 4;
            this.txtStartTime.Leave += new System.EventHandler(this.txtTime_Leave);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(10, 443);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(53, 12);
            this.lblEndTime.TabIndex = 5;
            this.lblEndTime.Text = "終了時刻";
            // 
            // txtEndTime
            // 
            this.txtEndTime.Location = new System.Drawing.Point(100, 439);
            this.txtEndTime.MaxLength = 5;
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Size = new System.Drawing.Size(60, 19);
            this.txtEndTime.TabIndex = 6;
            this.txtEndTime.Leave += new System.EventHandler(this.txtTime_Leave);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(10, 471);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(77, 12);
            this.lblMessage.TabIndex = 7;
            this.lblMessage.Text = "応答メッセージ";
            // 
            // cmbMessage
            // 
            this.cmbMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMessage.FormattingEnabled = true;
            this.cmbMessage.Location = new System.Drawing.Point(100, 467);
            this.cmbMessage.Name = "cmbMessage";
            this.cmbMessage.Size = new System.Drawing.Size(200, 20);
            this.cmbMessage.TabIndex = 8;
            // 
            // btnStepAdd
            // 
            this.btnStepAdd.Location = new System.Drawing.Point(10, 500);
            this.btnStepAdd.Name = "btnStepAdd";
            this.btnStepAdd.Size = new System.Drawing.Size(90, 30);
            this.btnStepAdd.TabIndex = 9;
            this.btnStepAdd.Text = "ステップ追加";
            this.btnStepAdd.UseVisualStyleBackColor = true;
            this.btnStepAdd.Click += new System.EventHandler(this.btnStepAdd_Click);
            // 
            // btnStepUpdate
            // 
            this.btnStepUpdate.Location = new System.Drawing.Point(110, 500);
            this.btnStepUpdate.Name = "btnStepUpdate";
            this.btnStepUpdate.Size = new System.Drawing.Size(90, 30);
            this.btnStepUpdate.TabIndex = 10;
            this.btnStepUpdate.Text = "ステップ変更";
            this.btnStepUpdate.UseVisualStyleBackColor = true;
            this.btnStepUpdate.Click += new System.EventHandler(this.btnStepUpdate_Click);
            // 
            // btnStepDelete
            // 
            this.btnStepDelete.Location = new System.Drawing.Point(210, 500);
            this.btnStepDelete.Name = "btnStepDelete";
            this.btnStepDelete.Size = new System.Drawing.Size(90, 30);
            this.btnStepDelete.TabIndex = 11;
            this.btnStepDelete.Text = "ステップ削除";
            this.btnStepDelete.UseVisualStyleBackColor = true;
            this.btnStepDelete.Click += new System.EventHandler(this.btnStepDelete_Click);
            // 
            // uctPatternList
            // 
            this.uctPatternList.BackColor = System.Drawing.SystemColors.Window;
            this.uctPatternList.CancelStepSelect = false;
            this.uctPatternList.EditStepIndex = -1;
            this.uctPatternList.ListPattern = null;
            this.uctPatternList.ListStep = null;
            this.uctPatternList.Location = new System.Drawing.Point(568, 75);
            this.uctPatternList.Name = "uctPatternList";
            this.uctPatternList.Size = new System.Drawing.Size(194, 458);
            this.uctPatternList.TabIndex = 4;
            this.uctPatternList.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.uctPatternList_CellMouseUp);
            this.uctPatternList.EditStepIndexChanged += new System.EventHandler(this.uctPatternList_EditStepIndexChanged);
            this.uctPatternList.StepSelectCheckRequest += new System.EventHandler(this.uctPatternList_StepSelectCheckRequest);
            // 
            // lblCopyDestination
            // 
            this.lblCopyDestination.AutoSize = true;
            this.lblCopyDestination.Location = new System.Drawing.Point(120, 616);
            this.lblCopyDestination.Name = "lblCopyDestination";
            this.lblCopyDestination.Size = new System.Drawing.Size(47, 12);
            this.lblCopyDestination.TabIndex = 6;
            this.lblCopyDestination.Text = "コピー先";
            // 
            // cmbCopyDestination
            // 
            this.cmbCopyDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyDestination.FormattingEnabled = true;
            this.cmbCopyDestination.Location = new System.Drawing.Point(175, 612);
            this.cmbCopyDestination.Name = "cmbCopyDestination";
            this.cmbCopyDestination.Size = new System.Drawing.Size(160, 20);
            this.cmbCopyDestination.TabIndex = 7;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(340, 607);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(100, 30);
            this.btnCopy.TabIndex = 8;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(12, 607);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 30);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "パターン削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(552, 607);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(100, 30);
            this.btnRegist.TabIndex = 9;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(658, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 10;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // frmPatternList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AT_1000.Properties.Resources.AT1000最上部帯;
            this.ClientSize = new System.Drawing.Size(770, 648);
            this.Controls.Add(this.btnPatternListTab);
            this.Controls.Add(this.btnScheduleEditTab);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.gpbPatternList);
            this.Controls.Add(this.gpbPattern);
            this.Controls.Add(this.uctPatternList);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblCopyDestination);
            this.Controls.Add(this.cmbCopyDestination);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmPatternList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "日課パターン";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPatternList_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPatternList_FormClosed);
            this.Load += new System.EventHandler(this.frmPatternList_Load);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.gpbPatternList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPattern)).EndInit();
            this.gpbPattern.ResumeLayout(false);
            this.gpbPattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPatternListTab;
        private System.Windows.Forms.Button btnScheduleEditTab;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.GroupBox gpbPatternList;
        private System.Windows.Forms.DataGridView dgvPattern;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPatternName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPatternUse;
        private System.Windows.Forms.GroupBox gpbPattern;
        private System.Windows.Forms.Label lblPatternName;
        private System.Windows.Forms.ComboBox cmbPatternName;
        private System.Windows.Forms.DataGridView dgvStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageName;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.TextBox txtStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.TextBox txtEndTime;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ComboBox cmbMessage;
        private System.Windows.Forms.Button btnStepAdd;
        private System.Windows.Forms.Button btnStepUpdate;
        private System.Windows.Forms.Button btnStepDelete;
        private AT_1000.Control.CPatternList uctPatternList;
        private System.Windows.Forms.Label lblCopyDestination;
        private System.Windows.Forms.ComboBox cmbCopyDestination;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnReturn;
    }
}
