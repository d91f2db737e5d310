namespace AT_1000
{
    partial class frmScheduleEdit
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPatternList = new System.Windows.Forms.Button();
            this.btnScheduleEdit = new System.Windows.Forms.Button();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.grpYear = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.cmbPattern = new System.Windows.Forms.ComboBox();
            this.lblPattern = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbDayOfWeek = new System.Windows.Forms.ComboBox();
            this.cmbWeekNum = new System.Windows.Forms.ComboBox();
            this.cmbSpecificDateType = new System.Windows.Forms.ComboBox();
            this.cmbScheduleType = new System.Windows.Forms.ComboBox();
            this.lblScheduleType = new System.Windows.Forms.Label();
            this.lstYear = new System.Windows.Forms.ListBox();
            this.cmbYearCondition = new System.Windows.Forms.ComboBox();
            this.grpCalendar = new System.Windows.Forms.GroupBox();
            this.dgvMonth2 = new System.Windows.Forms.DataGridView();
            this.lblMonth2 = new System.Windows.Forms.Label();
            this.dgvMonth1 = new System.Windows.Forms.DataGridView();
            this.lblMonth1 = new System.Windows.Forms.Label();
            this.btnNextMonth = new System.Windows.Forms.Button();
            this.btnPrevMonth = new System.Windows.Forms.Button();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpYear.SuspendLayout();
            this.grpCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonth1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPatternList
            // 
            this.btnPatternList.BackColor = System.Drawing.SystemColors.Control;
            this.btnPatternList.BackgroundImage = global::AT_1000.Properties.Resources.AT1000上部タブ_日課パターン一覧2;
            this.btnPatternList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPatternList.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPatternList.FlatAppearance.BorderSize = 0;
            this.btnPatternList.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnPatternList.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnPatternList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPatternList.Location = new System.Drawing.Point(30, 8);
            this.btnPatternList.Name = "btnPatternList";
            this.btnPatternList.Size = new System.Drawing.Size(150, 35);
            this.btnPatternList.TabIndex = 0;
            this.btnPatternList.TabStop = false;
            this.btnPatternList.UseVisualStyleBackColor = false;
            this.btnPatternList.Click += new System.EventHandler(this.btnPatternList_Click);
            // 
            // btnScheduleEdit
            // 
            this.btnScheduleEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnScheduleEdit.BackgroundImage = global::AT_1000.Properties.Resources.AT1000上部タブ_日課パターン設定1;
            this.btnScheduleEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnScheduleEdit.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnScheduleEdit.FlatAppearance.BorderSize = 0;
            this.btnScheduleEdit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnScheduleEdit.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnScheduleEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScheduleEdit.Location = new System.Drawing.Point(190, 8);
            this.btnScheduleEdit.Name = "btnScheduleEdit";
            this.btnScheduleEdit.Size = new System.Drawing.Size(150, 35);
            this.btnScheduleEdit.TabIndex = 1;
            this.btnScheduleEdit.TabStop = false;
            this.btnScheduleEdit.UseVisualStyleBackColor = false;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupName.Location = new System.Drawing.Point(360, 20);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(0, 12);
            this.lblGroupName.TabIndex = 2;
            // 
            // grpYear
            // 
            this.grpYear.Controls.Add(this.btnDelete);
            this.grpYear.Controls.Add(this.btnSet);
            this.grpYear.Controls.Add(this.cmbPattern);
            this.grpYear.Controls.Add(this.lblPattern);
            this.grpYear.Controls.Add(this.dtpTo);
            this.grpYear.Controls.Add(this.lblTo);
            this.grpYear.Controls.Add(this.dtpFrom);
            this.grpYear.Controls.Add(this.cmbDayOfWeek);
            this.grpYear.Controls.Add(this.cmbWeekNum);
            this.grpYear.Controls.Add(this.cmbSpecificDateType);
            this.grpYear.Controls.Add(this.cmbScheduleType);
            this.grpYear.Controls.Add(this.lblScheduleType);
            this.grpYear.Controls.Add(this.lstYear);
            this.grpYear.Controls.Add(this.cmbYearCondition);
            this.grpYear.Location = new System.Drawing.Point(12, 55);
            this.grpYear.Name = "grpYear";
            this.grpYear.Size = new System.Drawing.Size(360, 540);
            this.grpYear.TabIndex = 3;
            this.grpYear.TabStop = false;
            this.grpYear.Text = "年間スケジュール";
            // 
            // cmbYearCondition
            // 
            this.cmbYearCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYearCondition.Location = new System.Drawing.Point(10, 20);
            this.cmbYearCondition.Name = "cmbYearCondition";
            this.cmbYearCondition.Size = new System.Drawing.Size(160, 20);
            this.cmbYearCondition.TabIndex = 0;
            this.cmbYearCondition.SelectionChangeCommitted += new System.EventHandler(this.cmbYearCondition_SelectionChangeCommitted);
            // 
            // lstYear
            // 
            this.lstYear.IntegralHeight = false;
            this.lstYear.ItemHeight = 12;
            this.lstYear.Location = new System.Drawing.Point(10, 46);
            this.lstYear.Name = "lstYear";
            this.lstYear.Size = new System.Drawing.Size(340, 340);
            this.lstYear.TabIndex = 1;
            this.lstYear.SelectedIndexChanged += new System.EventHandler(this.lstYear_SelectedIndexChanged);
            // 
            // lblScheduleType
            // 
            this.lblScheduleType.AutoSize = true;
            this.lblScheduleType.Location = new System.Drawing.Point(10, 399);
            this.lblScheduleType.Name = "lblScheduleType";
            this.lblScheduleType.Size = new System.Drawing.Size(29, 12);
            this.lblScheduleType.TabIndex = 2;
            this.lblScheduleType.Text = "種別";
            // 
            // cmbScheduleType
            // 
            this.cmbScheduleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScheduleType.Location = new System.Drawing.Point(90, 396);
            this.cmbScheduleType.Name = "cmbScheduleType";
            this.cmbScheduleType.Size = new System.Drawing.Size(90, 20);
            this.cmbScheduleType.TabIndex = 3;
            this.cmbScheduleType.SelectionChangeCommitted += new System.EventHandler(this.cmbScheduleType_SelectionChangeCommitted);
            // 
            // cmbSpecificDateType
            // 
            this.cmbSpecificDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpecificDateType.Location = new System.Drawing.Point(190, 396);
            this.cmbSpecificDateType.Name = "cmbSpecificDateType";
            this.cmbSpecificDateType.Size = new System.Drawing.Size(90, 20);
            this.cmbSpecificDateType.TabIndex = 4;
            this.cmbSpecificDateType.SelectionChangeCommitted += new System.EventHandler(this.cmbScheduleType_SelectionChangeCommitted);
            // 
            // cmbWeekNum
            // 
            this.cmbWeekNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeekNum.Location = new System.Drawing.Point(90, 426);
            this.cmbWeekNum.Name = "cmbWeekNum";
            this.cmbWeekNum.Size = new System.Drawing.Size(60, 20);
            this.cmbWeekNum.TabIndex = 5;
            // 
            // cmbDayOfWeek
            // 
            this.cmbDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayOfWeek.Location = new System.Drawing.Point(160, 426);
            this.cmbDayOfWeek.Name = "cmbDayOfWeek";
            this.cmbDayOfWeek.Size = new System.Drawing.Size(120, 20);
            this.cmbDayOfWeek.TabIndex = 6;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy/MM/dd";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(90, 426);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(110, 19);
            this.dtpFrom.TabIndex = 7;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(206, 430);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "～";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "yyyy/MM/dd";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(228, 426);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(110, 19);
            this.dtpTo.TabIndex = 9;
            // 
            // lblPattern
            // 
            this.lblPattern.AutoSize = true;
            this.lblPattern.Location = new System.Drawing.Point(10, 461);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(71, 12);
            this.lblPattern.TabIndex = 10;
            this.lblPattern.Text = "日課パターン";
            // 
            // cmbPattern
            // 
            this.cmbPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPattern.Location = new System.Drawing.Point(90, 458);
            this.cmbPattern.Name = "cmbPattern";
            this.cmbPattern.Size = new System.Drawing.Size(248, 20);
            this.cmbPattern.TabIndex = 11;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(132, 496);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(100, 30);
            this.btnSet.TabIndex = 12;
            this.btnSet.Text = "設定";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(238, 496);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 30);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grpCalendar
            // 
            this.grpCalendar.Controls.Add(this.dgvMonth2);
            this.grpCalendar.Controls.Add(this.lblMonth2);
            this.grpCalendar.Controls.Add(this.dgvMonth1);
            this.grpCalendar.Controls.Add(this.lblMonth1);
            this.grpCalendar.Controls.Add(this.btnNextMonth);
            this.grpCalendar.Controls.Add(this.btnPrevMonth);
            this.grpCalendar.Location = new System.Drawing.Point(380, 55);
            this.grpCalendar.Name = "grpCalendar";
            this.grpCalendar.Size = new System.Drawing.Size(378, 540);
            this.grpCalendar.TabIndex = 4;
            this.grpCalendar.TabStop = false;
            this.grpCalendar.Text = "カレンダー";
            // 
            // btnPrevMonth
            // 
            this.btnPrevMonth.Location = new System.Drawing.Point(14, 18);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.Size = new System.Drawing.Size(75, 23);
            this.btnPrevMonth.TabIndex = 0;
            this.btnPrevMonth.Text = "◀ 前月";
            this.btnPrevMonth.UseVisualStyleBackColor = true;
            this.btnPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.Location = new System.Drawing.Point(289, 18);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new System.Drawing.Size(75, 23);
            this.btnNextMonth.TabIndex = 1;
            this.btnNextMonth.Text = "次月 ▶";
            this.btnNextMonth.UseVisualStyleBackColor = true;
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // lblMonth1
            // 
            this.lblMonth1.Location = new System.Drawing.Point(14, 48);
            this.lblMonth1.Name = "lblMonth1";
            this.lblMonth1.Size = new System.Drawing.Size(350, 16);
            this.lblMonth1.TabIndex = 2;
            this.lblMonth1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvMonth1
            // 
            this.dgvMonth1.Location = new System.Drawing.Point(14, 66);
            this.dgvMonth1.Name = "dgvMonth1";
            this.dgvMonth1.Size = new System.Drawing.Size(350, 218);
            this.dgvMonth1.TabIndex = 3;
            // 
            // lblMonth2
            // 
            this.lblMonth2.Location = new System.Drawing.Point(14, 292);
            this.lblMonth2.Name = "lblMonth2";
            this.lblMonth2.Size = new System.Drawing.Size(350, 16);
            this.lblMonth2.TabIndex = 4;
            this.lblMonth2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvMonth2
            // 
            this.dgvMonth2.Location = new System.Drawing.Point(14, 310);
            this.dgvMonth2.Name = "dgvMonth2";
            this.dgvMonth2.Size = new System.Drawing.Size(350, 218);
            this.dgvMonth2.TabIndex = 5;
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(552, 607);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(100, 30);
            this.btnRegist.TabIndex = 5;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(658, 607);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmScheduleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.btnPatternList);
            this.Controls.Add(this.btnScheduleEdit);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.grpYear);
            this.Controls.Add(this.grpCalendar);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.Name = "frmScheduleEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "スケジュール編集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScheduleEdit_FormClosing);
            this.Load += new System.EventHandler(this.frmScheduleEdit_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnRegist, 0);
            this.Controls.SetChildIndex(this.grpCalendar, 0);
            this.Controls.SetChildIndex(this.grpYear, 0);
            this.Controls.SetChildIndex(this.lblGroupName, 0);
            this.Controls.SetChildIndex(this.btnScheduleEdit, 0);
            this.Controls.SetChildIndex(this.btnPatternList, 0);
            this.grpYear.ResumeLayout(false);
            this.grpYear.PerformLayout();
            this.grpCalendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonth1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPatternList;
        private System.Windows.Forms.Button btnScheduleEdit;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.GroupBox grpYear;
        private System.Windows.Forms.ComboBox cmbYearCondition;
        private System.Windows.Forms.ListBox lstYear;
        private System.Windows.Forms.Label lblScheduleType;
        private System.Windows.Forms.ComboBox cmbScheduleType;
        private System.Windows.Forms.ComboBox cmbSpecificDateType;
        private System.Windows.Forms.ComboBox cmbWeekNum;
        private System.Windows.Forms.ComboBox cmbDayOfWeek;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblPattern;
        private System.Windows.Forms.ComboBox cmbPattern;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox grpCalendar;
        private System.Windows.Forms.Button btnPrevMonth;
        private System.Windows.Forms.Button btnNextMonth;
        private System.Windows.Forms.Label lblMonth1;
        private System.Windows.Forms.DataGridView dgvMonth1;
        private System.Windows.Forms.Label lblMonth2;
        private System.Windows.Forms.DataGridView dgvMonth2;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnClose;
    }
}
