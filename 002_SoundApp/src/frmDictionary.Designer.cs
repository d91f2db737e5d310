namespace SoundApp
{
    partial class frmDictionary
    {
        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>デザイナー サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDictionary));
            this.labTitle = new System.Windows.Forms.Label();
            this.dgvWord = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPronum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReturn = new System.Windows.Forms.Button();
            this.textNumber = new System.Windows.Forms.TextBox();
            this.labNumber = new System.Windows.Forms.Label();
            this.labWord = new System.Windows.Forms.Label();
            this.labPronun = new System.Windows.Forms.Label();
            this.textWord = new System.Windows.Forms.TextBox();
            this.textPronun = new System.Windows.Forms.TextBox();
            this.btnAccent = new System.Windows.Forms.Button();
            this.btnSyll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpWord = new System.Windows.Forms.GroupBox();
            this.labPlay = new System.Windows.Forms.Label();
            this.labPart = new System.Windows.Forms.Label();
            this.btnPlay = new System.Windows.Forms.Button();
            this.cmbPart = new System.Windows.Forms.ComboBox();
            this.timSound = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWord)).BeginInit();
            this.grpWord.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labTitle.Location = new System.Drawing.Point(297, 9);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(54, 21);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "辞書";
            // 
            // dgvWord
            // 
            this.dgvWord.AllowUserToAddRows = false;
            this.dgvWord.AllowUserToDeleteRows = false;
            this.dgvWord.AllowUserToResizeColumns = false;
            this.dgvWord.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colWord,
            this.colPronum});
            this.dgvWord.Location = new System.Drawing.Point(12, 33);
            this.dgvWord.MultiSelect = false;
            this.dgvWord.Name = "dgvWord";
            this.dgvWord.ReadOnly = true;
            this.dgvWord.RowHeadersVisible = false;
            this.dgvWord.RowTemplate.Height = 21;
            this.dgvWord.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvWord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWord.Size = new System.Drawing.Size(359, 240);
            this.dgvWord.StandardTab = true;
            this.dgvWord.TabIndex = 0;
            this.dgvWord.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvWord_ColumnHeaderMouseClick);
            this.dgvWord.SelectionChanged += new System.EventHandler(this.dgvWord_SelectionChanged);
            // 
            // colNumber
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.colNumber.FillWeight = 30F;
            this.colNumber.HeaderText = "No";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNumber.Width = 30;
            // 
            // colWord
            // 
            this.colWord.FillWeight = 155F;
            this.colWord.HeaderText = "単語";
            this.colWord.MaxInputLength = 29;
            this.colWord.Name = "colWord";
            this.colWord.ReadOnly = true;
            this.colWord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWord.Width = 155;
            // 
            // colPronum
            // 
            this.colPronum.FillWeight = 155F;
            this.colPronum.HeaderText = "読み方";
            this.colPronum.MaxInputLength = 29;
            this.colPronum.Name = "colPronum";
            this.colPronum.ReadOnly = true;
            this.colPronum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colPronum.Width = 155;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(537, 290);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 4;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // textNumber
            // 
            this.textNumber.Location = new System.Drawing.Point(50, 18);
            this.textNumber.Name = "textNumber";
            this.textNumber.ReadOnly = true;
            this.textNumber.Size = new System.Drawing.Size(62, 19);
            this.textNumber.TabIndex = 0;
            // 
            // labNumber
            // 
            this.labNumber.AutoSize = true;
            this.labNumber.Location = new System.Drawing.Point(9, 21);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(25, 12);
            this.labNumber.TabIndex = 0;
            this.labNumber.Text = "No：";
            // 
            // labWord
            // 
            this.labWord.AutoSize = true;
            this.labWord.Location = new System.Drawing.Point(9, 46);
            this.labWord.Name = "labWord";
            this.labWord.Size = new System.Drawing.Size(35, 12);
            this.labWord.TabIndex = 0;
            this.labWord.Text = "単語：";
            // 
            // labPronun
            // 
            this.labPronun.AutoSize = true;
            this.labPronun.Location = new System.Drawing.Point(10, 71);
            this.labPronun.Name = "labPronun";
            this.labPronun.Size = new System.Drawing.Size(34, 12);
            this.labPronun.TabIndex = 0;
            this.labPronun.Text = "読み：";
            // 
            // textWord
            // 
            this.textWord.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textWord.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textWord.Location = new System.Drawing.Point(50, 43);
            this.textWord.MaxLength = 29;
            this.textWord.Name = "textWord";
            this.textWord.Size = new System.Drawing.Size(200, 19);
            this.textWord.TabIndex = 1;
            // 
            // textPronun
            // 
            this.textPronun.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.textPronun.Location = new System.Drawing.Point(50, 68);
            this.textPronun.MaxLength = 29;
            this.textPronun.Name = "textPronun";
            this.textPronun.Size = new System.Drawing.Size(200, 19);
            this.textPronun.TabIndex = 2;
            this.textPronun.TextChanged += new System.EventHandler(this.textPronun_TextChanged);
            this.textPronun.Enter += new System.EventHandler(this.textPronun_Enter);
            this.textPronun.Leave += new System.EventHandler(this.textPronun_Leave);
            // 
            // btnAccent
            // 
            this.btnAccent.Enabled = false;
            this.btnAccent.Location = new System.Drawing.Point(120, 93);
            this.btnAccent.Name = "btnAccent";
            this.btnAccent.Size = new System.Drawing.Size(60, 23);
            this.btnAccent.TabIndex = 3;
            this.btnAccent.TabStop = false;
            this.btnAccent.Text = "アクセント";
            this.btnAccent.UseVisualStyleBackColor = true;
            this.btnAccent.Click += new System.EventHandler(this.btnAccent_Click);
            // 
            // btnSyll
            // 
            this.btnSyll.Enabled = false;
            this.btnSyll.Location = new System.Drawing.Point(192, 93);
            this.btnSyll.Name = "btnSyll";
            this.btnSyll.Size = new System.Drawing.Size(60, 23);
            this.btnSyll.TabIndex = 4;
            this.btnSyll.TabStop = false;
            this.btnSyll.Text = "区切り";
            this.btnSyll.UseVisualStyleBackColor = true;
            this.btnSyll.Click += new System.EventHandler(this.btnSyll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(427, 250);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(508, 250);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "登録";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpWord
            // 
            this.grpWord.Controls.Add(this.labPlay);
            this.grpWord.Controls.Add(this.labPart);
            this.grpWord.Controls.Add(this.btnPlay);
            this.grpWord.Controls.Add(this.cmbPart);
            this.grpWord.Controls.Add(this.textWord);
            this.grpWord.Controls.Add(this.textNumber);
            this.grpWord.Controls.Add(this.labNumber);
            this.grpWord.Controls.Add(this.btnSyll);
            this.grpWord.Controls.Add(this.labWord);
            this.grpWord.Controls.Add(this.btnAccent);
            this.grpWord.Controls.Add(this.labPronun);
            this.grpWord.Controls.Add(this.textPronun);
            this.grpWord.Location = new System.Drawing.Point(377, 32);
            this.grpWord.Name = "grpWord";
            this.grpWord.Size = new System.Drawing.Size(260, 212);
            this.grpWord.TabIndex = 1;
            this.grpWord.TabStop = false;
            this.grpWord.Text = "編集";
            // 
            // labPlay
            // 
            this.labPlay.AutoSize = true;
            this.labPlay.Location = new System.Drawing.Point(116, 191);
            this.labPlay.Name = "labPlay";
            this.labPlay.Size = new System.Drawing.Size(29, 12);
            this.labPlay.TabIndex = 0;
            this.labPlay.Text = "再生";
            // 
            // labPart
            // 
            this.labPart.AutoSize = true;
            this.labPart.Location = new System.Drawing.Point(10, 125);
            this.labPart.Name = "labPart";
            this.labPart.Size = new System.Drawing.Size(35, 12);
            this.labPart.TabIndex = 0;
            this.labPart.Text = "品詞：";
            // 
            // btnPlay
            // 
            this.btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPlay.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.Location = new System.Drawing.Point(109, 148);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(40, 40);
            this.btnPlay.TabIndex = 6;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // cmbPart
            // 
            this.cmbPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPart.FormattingEnabled = true;
            this.cmbPart.Items.AddRange(new object[] {
            "普通名詞",
            "姓",
            "名前",
            "地名",
            "企業名",
            "その他の固有名詞",
            "代名詞",
            "動詞",
            "形容詞",
            "形容動詞",
            "副詞",
            "記号",
            "連体詞",
            "接続詞",
            "接頭語",
            "接尾語",
            "感動詞",
            "助詞"});
            this.cmbPart.Location = new System.Drawing.Point(50, 122);
            this.cmbPart.Name = "cmbPart";
            this.cmbPart.Size = new System.Drawing.Size(121, 20);
            this.cmbPart.TabIndex = 5;
            // 
            // timSound
            // 
            this.timSound.Tick += new System.EventHandler(this.timSound_Tick);
            // 
            // frmDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(649, 332);
            this.Controls.Add(this.grpWord);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.dgvWord);
            this.Controls.Add(this.labTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "辞書";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDictionary_FormClosing);
            this.Load += new System.EventHandler(this.frmDictionary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWord)).EndInit();
            this.grpWord.ResumeLayout(false);
            this.grpWord.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.DataGridView dgvWord;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.TextBox textNumber;
        private System.Windows.Forms.Label labNumber;
        private System.Windows.Forms.Label labWord;
        private System.Windows.Forms.Label labPronun;
        private System.Windows.Forms.TextBox textWord;
        private System.Windows.Forms.TextBox textPronun;
        private System.Windows.Forms.Button btnAccent;
        private System.Windows.Forms.Button btnSyll;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpWord;
        private System.Windows.Forms.Label labPart;
        private System.Windows.Forms.ComboBox cmbPart;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Timer timSound;
        private System.Windows.Forms.Label labPlay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPronum;
    }
}
