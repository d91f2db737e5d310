/*
 * A fixed-size dialog for service staff with three buttons: a factory-reset button and a
 * device-update button, each of which only shows a fixed message box, and a close button. No
 * settings or data are read or changed by this form.
 */
namespace AT_1000
{
    #region Using ディレクティブ

    using System;

    #endregion

    /// <summary>
    /// 処理名  ： サービスメニュー画面
    /// 処理概要： サービスメニュー画面入力機能
    /// </summary>
    /// <remarks>サービスメニュー画面を提供します</remarks>
    public class frmServiceMenu : AT_1000.Base.frmWinProcBase
    {
        #region クラス外定義

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Button btnMachineVersion;
        private System.Windows.Forms.Button btnFactoryInit;
        private System.Windows.Forms.Label lblFactoryInit;
        private System.Windows.Forms.Label lblMachineVersion;
        private System.Windows.Forms.Button btnReturn;
        #endregion

        #region コンストラクタ

        public frmServiceMenu()
        {
            this.InitializeComponent();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 概要： 工場出荷状態に初期化ボタン押下時処理
        /// </summary>
        /// <remarks>工場出荷状態に初期化ボタン押下時処理</remarks>
        /// <param name="sender">イベントの送信オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnFactoryInit_Click(object sender, EventArgs e)
        {
            // Shows a fixed message box and changes nothing else.
            System.Windows.Forms.MessageBox.Show("初期化完了（テスト）", "AT-1000データ入力ソフト", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 概要： 本体のバージョンアップボタン押下時処理
        /// </summary>
        /// <remarks>本体のバージョンアップボタン押下時処理</remarks>
        /// <param name="sender">イベントの送信オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnMachineVersion_Click(object sender, EventArgs e)
        {
            // The version text is a fixed string in this handler and is not read from the device
            // or the database.
            System.Windows.Forms.MessageBox.Show("Ver.1.0.0.0（テスト）", "AT-1000データ入力ソフト", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 概要： 戻るボタン押下時処理
        /// </summary>
        /// <remarks>戻るボタン押下時処理</remarks>
        /// <param name="sender">イベントの送信オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // The window is hidden first. Close then raises the closing events and, for a modeless
            // form, disposes it.
            this.Visible = false;
            Close();
        }

        /// <summary>
        /// 概要： リソースを破棄する
        /// </summary>
        /// <remarks>使用されているすべてのリソースをクリーンアップします。</remarks>
        /// <param name="disposing">
        /// マネージドリソースを破棄する場合はtrue、
        /// それ以外でfalse。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only on an explicit Dispose, not during finalization, before the
            // base form releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// サービスメニュー画面の初期化を行います。
        /// Visual Studioのデザイナを使って設計されています。
        /// このメソッドの内容をコード エディタを使用して変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiceMenu));
            this.lblComment = new System.Windows.Forms.Label();
            this.btnMachineVersion = new System.Windows.Forms.Button();
            this.btnFactoryInit = new System.Windows.Forms.Button();
            this.lblFactoryInit = new System.Windows.Forms.Label();
            this.lblMachineVersion = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment.Location = new System.Drawing.Point(33, 28);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(267, 16);
            this.lblComment.TabIndex = 0;
            this.lblComment.Text = "サービスマン以外は操作しないでください。";
            // 
            // btnMachineVersion
            // 
            this.btnMachineVersion.Location = new System.Drawing.Point(35, 186);
            this.btnMachineVersion.Name = "btnMachineVersion";
            this.btnMachineVersion.Size = new System.Drawing.Size(240, 100);
            this.btnMachineVersion.TabIndex = 3;
            this.btnMachineVersion.Text = "本体のバージョンアップ";
            this.btnMachineVersion.UseVisualStyleBackColor = true;
            this.btnMachineVersion.Click += new System.EventHandler(this.btnMachineVersion_Click);
            // 
            // btnFactoryInit
            // 
            this.btnFactoryInit.Location = new System.Drawing.Point(35, 59);
            this.btnFactoryInit.Name = "btnFactoryInit";
            this.btnFactoryInit.Size = new System.Drawing.Size(240, 100);
            this.btnFactoryInit.TabIndex = 1;
            this.btnFactoryInit.Text = "工場出荷状態に初期化";
            this.btnFactoryInit.UseVisualStyleBackColor = true;
            this.btnFactoryInit.Click += new System.EventHandler(this.btnFactoryInit_Click);
            // 
            // lblFactoryInit
            // 
            this.lblFactoryInit.AutoSize = true;
            this.lblFactoryInit.Location = new System.Drawing.Point(290, 91);
            this.lblFactoryInit.Name = "lblFactoryInit";
            this.lblFactoryInit.Size = new System.Drawing.Size(285, 36);
            this.lblFactoryInit.TabIndex = 2;
            this.lblFactoryInit.Text = "本体を工場出荷状態に初期化します。\r\n\r\n設定値、メッセージおよび着信データをすべて初期化します。";
            // 
            // lblMachineVersion
            // 
            this.lblMachineVersion.AutoSize = true;
            this.lblMachineVersion.Location = new System.Drawing.Point(290, 218);
            this.lblMachineVersion.Name = "lblMachineVersion";
            this.lblMachineVersion.Size = new System.Drawing.Size(206, 36);
            this.lblMachineVersion.TabIndex = 4;
            this.lblMachineVersion.Text = "本体のソフトウエアをバージョンアップします。\r\n\r\n手順書に従って操作してください。";
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(475, 293);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 46);
            this.btnReturn.TabIndex = 5;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // frmServiceMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 352);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.lblMachineVersion);
            this.Controls.Add(this.lblFactoryInit);
            this.Controls.Add(this.btnMachineVersion);
            this.Controls.Add(this.btnFactoryInit);
            this.Controls.Add(this.lblComment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(630, 390);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(630, 390);
            this.Name = "frmServiceMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "サービスメニュー";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
     }
}
