/*
 * A form that offers three data-output actions and lays itself out either as a wizard step or as a
 * small standalone dialog. The USB-write and device-write buttons each open a modal import/export
 * form in a different mode. The device-write button first checks for a configured IP address and
 * asks the user to confirm it. The save button copies the database, custom dictionary CSV,
 * voice-sentence XML and OGM folder into a folder the user picks, then remembers that folder in
 * the application settings. The constructor reads shared state on ProgramBase (new-setup flags,
 * login state, per-user permissions) to choose the layout and to disable the action buttons. The
 * mouse handlers only swap button background images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FileIO = Microsoft.VisualBasic.FileIO;
using AT_1000.Share;
using AT_1000.Entities;
using AT_1000.Logic;
using AT_1000.Database;
using AT_1000.Base;

namespace AT_1000
{
    /// <summary>
    /// ファイル保存フォームクラス
    /// </summary>
    public class frmFile : frmWizardBase
    {
        #region 定数
        /// <summary>
        /// 枠位置X座標
        /// </summary>
        private const int PANNEL_POSITION_X = 148;
        /// <summary>
        /// 枠位置Y座標
        /// </summary>
        private const int PANNEL_POSITION_Y = 230;
        /// <summary>
        /// 枠サイズ：高さ（ウィザードあり）
        /// </summary>
        private const int PANNEL_HEIGHT_WIZARD = 200;
        /// <summary>
        /// 枠サイズ：高さ（ウィザードなし）
        /// </summary>
        private const int PANNEL_HEIGHT = 378;
        /// <summary>
        /// 画面サイズ：幅（ウィザードあり）
        /// </summary>
        private const int WINDOW_WIDTH_WIZARD = 786;
        /// <summary>
        /// 画面サイズ：高さ（ウィザードあり）
        /// </summary>
        private const int WINDOW_HEIGHT_WIZARD = 687;
        /// <summary>
        /// 画面サイズ：幅（ウィザードなし）
        /// </summary>
        private const int WINDOW_WIDTH = 393;
        /// <summary>
        /// 画面サイズ：高さ（ウィザードなし）
        /// </summary>
        private const int WINDOW_HEIGHT = 288;
        #endregion

        #region コントロール
        /// <summary>
        /// Standard designer container, disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// btnMachineWrite is created hidden at the same position as btnSave (199, 36). The
        /// constructor changes its image and Enabled state but never its Visible flag.
        /// </summary>
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnMachineWrite;
        private System.Windows.Forms.Button btnUsbWrite;
        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Button btnClose;
        #endregion

        #region イベントハンドラ

        #region 画面イベント
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmFile()
        {
            // Must run first: every statement below touches controls that InitializeComponent
            // creates, so moving it later would cause null references.
            InitializeComponent();

            //新規設定
            if (ProgramBase._stInitSelect.NewSet)
            {
                //予定放送使用
                if (ProgramBase._stInitSelect.ScheduleUse)
                {
                    // With scheduled broadcast in use, the wizard count and position are both 6;
                    // otherwise both are 4. In each branch the position is set equal to the count.
                    WizardNum = 6;
                    WizardPosition = 6;
                }
                else
                {
                    WizardNum = 4;
                    WizardPosition = 4;
                }
                //ウィザードを表示
                WizardVisible = true;

                //ボタンを表示
                btnNext.Visible = true;
                // In wizard mode the next and back buttons replace the close button.
                btnReturn.Visible = true;

                //ボタンを整列
                btnClose.Visible = false;
                // Puts the back button at x = 12, the same value the designer already assigns.
                btnReturn.Left = 12;

                //枠枠を表示
                pnlMenu.SetBounds(PANNEL_POSITION_X, PANNEL_POSITION_Y, pnlMenu.Width, PANNEL_HEIGHT_WIZARD);
                // Gives the panel the form's own Control colour, so it blends into the wizard
                // layout. The standalone branch uses Window instead.
                pnlMenu.BackColor = SystemColors.Control;

                //画面を大きく
                this.SetBounds(Location.X, Location.Y, WINDOW_WIDTH_WIZARD, WINDOW_HEIGHT_WIZARD);
            }
            //既存設定
            else
            {
                //ウィザードを非表示
                WizardVisible = false;

                //ボタンを非表示
                btnNext.Visible = false;
                // Standalone mode hides the wizard navigation and relies only on btnClose.
                btnReturn.Visible = false;

                //ボタンを整列
                btnClose.Visible = true;

                //枠枠を非表示
                pnlMenu.SetBounds(0, 0, this.Width, this.Height);
                // The panel is stretched from the origin to the form's current size, which is
                // taken before the form is shrunk below.
                pnlMenu.BackgroundImage = null;
                // Drops the panel's background image in standalone mode.
                pnlMenu.BackColor = SystemColors.Window;

                //画面を小さく
                this.Width = WINDOW_WIDTH;
                // The standalone size is 393 x 288, exactly half the wizard size of 786 x 687 in
                // each dimension.
                this.Height = WINDOW_HEIGHT;
            }

            //画面サイズを固定
            FormBorderStyle = FormBorderStyle.FixedSingle;

            //ログイン
            if (ProgramBase._stLocalData.LoginStatus)
            {
                //第１ユーザ
                if (ProgramBase._stLocalData.LoginUser == LoginUserMode.User1)
                {
                    //ファイル操作
                    if (ProgramBase._stSequrity.stUser[0].Auth5 == "0")
                    {
                        //パスワードによるボタンの初期化
                        btnUsbWrite.Image = Properties.Resources.AT1000ソフトボタン_3_SD書込03;
                        btnMachineWrite.Image = Properties.Resources.AT1000ソフトボタン_3_SD書込03;
                        btnSave.Image = Properties.Resources.AT1000ソフトボタン_3_ファイル保存03;
                        // Disabling all three buttons is what actually blocks the click handlers;
                        // the greyed images alone would not. This only happens when a user is
                        // logged in, the user is User1, and that user's Auth5 is the string "0".
                        // Any other value, or no login, leaves the buttons enabled.
                        btnUsbWrite.Enabled = false;
                        btnMachineWrite.Enabled = false;
                        btnSave.Enabled = false;
                    }
                }
                //第２ユーザ
                else if (ProgramBase._stLocalData.LoginUser == LoginUserMode.User2)
                {
                    //ファイル操作
                    if (ProgramBase._stSequrity.stUser[1].Auth5 == "0")
                    {
                        //パスワードによるボタンの初期化
                        btnUsbWrite.Image = Properties.Resources.AT1000ソフトボタン_3_SD書込03;
                        btnMachineWrite.Image = Properties.Resources.AT1000ソフトボタン_3_SD書込03;
                        btnSave.Image = Properties.Resources.AT1000ソフトボタン_3_ファイル保存03;
                        // Same rule as for User1, but it reads the second entry (index 1) of
                        // stUser.
                        btnUsbWrite.Enabled = false;
                        btnMachineWrite.Enabled = false;
                        btnSave.Enabled = false;
                    }
                }
            }

            //ボタン初期化
            btnUsbWrite.BackColor = SystemColors.Window;
            // Runs in every branch, so all three buttons get a Window background regardless of
            // layout or permission.
            btnMachineWrite.BackColor = SystemColors.Window;
            btnSave.BackColor = SystemColors.Window;
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// 次へボタン選択イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            //メニュー画面
            NextForm = TabForm.MAIN_MENU;

            // NextForm is assigned before Close, so the main-menu target is already set when the
            // form closes.
            Close();
        }

        /// <summary>
        /// 閉じるボタン選択イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //非表示
            Visible = false;

            // Hides the form before closing it; NextForm is left untouched on this path.
            Close();
        }

        /// <summary>
        /// ＵＳＢ書込ボタン選択イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnUsbWrite_Click(object sender, EventArgs e)
        {
            //入出力設定
            using (frmExportIｍport exportIｍport = new frmExportIｍport(FileOperatMode.UsbWrite))
            {
                // The using block disposes the dialog after ShowDialog returns, because WinForms
                // does not dispose modal forms when they close.
                exportIｍport.ShowDialog(this);
            }
        }

        /// <summary>
        /// 機器書込ボタン選択イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnMachineWrite_Click(object sender, EventArgs e)
        {
            //IPアドレスがない場合
            if (String.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
            {
                //メッセージ
                MessageBox.Show("接続先IPアドレスが設定されていません。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A null or empty IP stops here, before any confirmation or dialog is shown.
                return;
            }
            //確認メッセージ
            DialogResult dialogResult = MessageBox.Show(String.Format("{0}に接続します。よろしいですか？",ProgramBase._stInitSelect.IpAdr),
                                                        "AT-1000データ入力ソフト",
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question,
                                                        MessageBoxDefaultButton.Button2);
            //いいえを選択した場合
            if (dialogResult == DialogResult.No)
            {
                // The default button is No (Button2), so pressing Enter cancels here. Only an
                // explicit No returns; Yes continues to the dialog.
                return;
            }

            //入出力設定
            using (frmExportIｍport exportIｍport = new frmExportIｍport(FileOperatMode.MachineWrite))
            {
                // Same modal dialog as the USB path, opened in MachineWrite mode.
                exportIｍport.ShowDialog(this);
            }
        }

        /// <summary>
        /// 保存ボタン選択イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //処理中
            frmProcessingMessage frmM = new frmProcessingMessage();
            // Filled by SetFolderSelect through ref. It is persisted to settings only when the
            // whole copy succeeds.
            string savePath = string.Empty;
            // dataAccess provides DeleteFileSave and DeleteExportFile, which are called on each
            // destination before it is copied to.
            CDataAccess dataAccess = new CDataAccess();
            // Filled by ReadMessageTbl and later passed to DeleteExportFile for the OGM folder.
            List<T_MESSAGE> messageEntities = new List<T_MESSAGE>();
            CDbTable_Message message = new CDbTable_Message();
            // Every early return inside this try still passes through finally, which closes frmM
            // even if it was never shown.
            try
            {
                //保存先参照ダイアログ (ファイル一覧の表示)
                if (ProgramBase.SetFolderSelect(ref savePath, true, true) != DialogResult.OK)
                {
                    // Cancelling the folder dialog exits without touching any file or the saved
                    // path history.
                    return ;
                }

                //エクスポート元のOGMファイルパス
                string fromOgmPath = System.IO.Path.Combine(ProgramBase._RegPath, "OGM");
                //エクスポート元のカスタム辞書ファイルのパス
                string fromVccDicPath = System.IO.Path.Combine(ProgramBase._RegPath, "VoiceCreateDic.csv");
                //エクスポート元の音声生成文XMLファイルのパス
                string fromVsfPath = System.IO.Path.Combine(ProgramBase._RegPath, "VoiceSentence.xml");

                //エクスポート先のデータベースファイルのパス
                string saveDbName = System.IO.Path.Combine(savePath, "at-1000.db");
                //エクスポート先のカスタム辞書ファイルのパス
                string saveVccDicName = System.IO.Path.Combine(savePath, "VoiceCreateDic.csv");
                //エクスポート先の音声生成文XMLファイルのパス
                string saveVsfName = System.IO.Path.Combine(savePath, "VoiceSentence.xml");
                //エクスポート先のOGMファイルのパス
                string saveOgmName = System.IO.Path.Combine(savePath, "OGM");

                // The message table is read before the overwrite prompt and before any copying, so
                // the list is ready for the OGM step.
                message.ReadMessageTbl(ref messageEntities, false);

                //エクスポート先のパスにDB OGM ｶｽﾀﾑ辞書 音声生成文XMLのファイルが存在するかどうか調べる
                if (FileIO.FileSystem.FileExists(saveDbName) ||
                    FileIO.FileSystem.FileExists(saveVccDicName) ||
                    FileIO.FileSystem.FileExists(saveVsfName) ||
                    FileIO.FileSystem.DirectoryExists(saveOgmName))
                {
                    //上書き確認メッセージ
                    if (MessageBox.Show("上書きしてよろしいですか？",
                                        "AT-1000データ入力ソフト",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        // Any of the four existing targets triggers the prompt, and any answer
                        // other than Yes aborts. Like the IP confirmation, the default button is
                        // No.
                        return;
                    }
                }

                //処理中
                frmM.Message = "しばらくお待ちください。";
                // The progress form appears only after every prompt has been answered, so it never
                // covers a dialog.
                frmM.Show();
                // Refresh paints the message immediately, because the copying below runs on the UI
                // thread and would otherwise block painting.
                frmM.Refresh();

                //データベースファイルが存在する場合
                if (FileIO.FileSystem.FileExists(ProgramBase._DataBaseFilePath))
                {
                    // Each destination is passed to DeleteFileSave before being copied with
                    // overwrite set to true.
                    dataAccess.DeleteFileSave(saveDbName);
                    FileIO.FileSystem.CopyFile(ProgramBase._DataBaseFilePath, saveDbName, true);
                }
                else
                {
                    // The database is the only required source and is handled first, so when it is
                    // missing nothing has been copied yet.
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO70, 24, "AT-1000データ入力ソフト", "データベースファイルなし");
                    // Returning from inside try skips the settings save and the success log;
                    // finally still closes frmM.
                    return;
                }

                //カスタム辞書ファイルが存在する場合
                if (FileIO.FileSystem.FileExists(fromVccDicPath))
                {
                    // The dictionary and XML are optional. When a source is missing, its
                    // destination is neither deleted nor replaced.
                    dataAccess.DeleteFileSave(saveVccDicName);
                    FileIO.FileSystem.CopyFile(fromVccDicPath, saveVccDicName, true);
                }
                //音声生成文XMLファイルが存在する場合
                if (FileIO.FileSystem.FileExists(fromVsfPath))
                {
                    dataAccess.DeleteFileSave(saveVsfName);
                    FileIO.FileSystem.CopyFile(fromVsfPath, saveVsfName, true);
                }

                //OGMフォルダが存在する場合
                if (FileIO.FileSystem.DirectoryExists(fromOgmPath))
                {
                    // The OGM destination goes through DeleteExportFile with the message list and
                    // then DeleteFileSave, and is then replaced by a directory copy with overwrite
                    // set to true.
                    dataAccess.DeleteExportFile(messageEntities, saveOgmName, false, false, false, true);
                    dataAccess.DeleteFileSave(saveOgmName);
                    // Runs only when the source OGM folder exists; otherwise any existing
                    // destination OGM folder is left as it is.
                    FileIO.FileSystem.CopyDirectory(fromOgmPath, saveOgmName, true);
                }

            }
            catch (Exception ex)
            {
                // Any exception from any step is shown with its message. Files copied before the
                // failure stay at the destination.
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO70, 24, "AT-1000データ入力ソフト", ex.Message);
                // Returning here skips saving the path history and logging success.
                return;
            }
            finally
            {
                // 処理中画面を閉じる
                frmM.Close();

            }
            //選択先フォルダを確定する
            AT_1000.Properties.Settings.Default.FileSavePathHistory = savePath;
            // Reached only when the try block completes normally, so only a fully successful save
            // updates FileSavePathHistory.
            AT_1000.Properties.Settings.Default.Save();

            // The success entry is logged before the confirmation box appears.
            ProgramBase.WriteTextLog(LogType.INFO, 256, 0, "ファイル保存に成功しました。", 0);

            //保存完了メッセージ
            MessageBox.Show("ファイル保存に成功しました。","AT-1000データ入力ソフト",MessageBoxButtons.OK,MessageBoxIcon.Information);
       }
        #endregion

        #region マウスイベント

        /// <summary>
        /// USB書込ボタンマウスカーソル選択イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnUsbWrite_MouseEnter(object sender, EventArgs e)
        {
            //ボタン背景
            btnUsbWrite.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_SD書込02;
        }

        /// <summary>
        /// USB書込ボタンマウスカーソル離脱イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnUsbWrite_MouseLeave(object sender, EventArgs e)
        {
            //ボタン背景
            btnUsbWrite.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_SD書込01;
        }

        /// <summary>
        /// 機器書込ボタンマウスカーソル選択イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnMachineWrite_MouseEnter(object sender, EventArgs e)
        {
            //ボタン背景
            btnMachineWrite.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_SD書込02;
        }

        /// <summary>
        /// 機器書込ボタンマウスカーソル離脱イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnMachineWrite_MouseLeave(object sender, EventArgs e)
        {
            //ボタン背景
            btnMachineWrite.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_SD書込01;
        }

        /// <summary>
        /// 保存ボタンマウスカーソル選択イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnSave_MouseEnter(object sender, EventArgs e)
        {
            //ボタン背景
            btnSave.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_ファイル保存02; 
        }

        /// <summary>
        /// 保存ボタンマウスカーソル離脱イベント
        /// </summary>
        /// <param name="sender">呼出したオブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnSave_MouseLeave(object sender, EventArgs e)
        {
            //ボタン背景
            btnSave.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_ファイル保存01;
        }
        #endregion
        #endregion

        #region 画面構成
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose (disposing is true), not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on every path, so the base form always releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFile));
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnUsbWrite = new System.Windows.Forms.Button();
            this.btnMachineWrite = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(12, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 2;
            this.btnReturn.Text = "戻る";
            this.btnReturn.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(658, 607);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnUsbWrite
            // 
            this.btnUsbWrite.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_SD書込01;
            this.btnUsbWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUsbWrite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnUsbWrite.FlatAppearance.BorderSize = 0;
            this.btnUsbWrite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnUsbWrite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUsbWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsbWrite.Location = new System.Drawing.Point(41, 36);
            this.btnUsbWrite.Name = "btnUsbWrite";
            this.btnUsbWrite.Size = new System.Drawing.Size(138, 122);
            this.btnUsbWrite.TabIndex = 0;
            this.btnUsbWrite.UseVisualStyleBackColor = true;
            this.btnUsbWrite.Click += new System.EventHandler(this.btnUsbWrite_Click);
            this.btnUsbWrite.MouseEnter += new System.EventHandler(this.btnUsbWrite_MouseEnter);
            this.btnUsbWrite.MouseLeave += new System.EventHandler(this.btnUsbWrite_MouseLeave);
            // 
            // btnMachineWrite
            // 
            this.btnMachineWrite.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_SD書込01;
            this.btnMachineWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMachineWrite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMachineWrite.FlatAppearance.BorderSize = 0;
            this.btnMachineWrite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMachineWrite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMachineWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMachineWrite.Location = new System.Drawing.Point(199, 36);
            this.btnMachineWrite.Name = "btnMachineWrite";
            this.btnMachineWrite.Size = new System.Drawing.Size(138, 122);
            this.btnMachineWrite.TabIndex = 1;
            this.btnMachineWrite.UseVisualStyleBackColor = true;
            this.btnMachineWrite.Visible = false;
            this.btnMachineWrite.Click += new System.EventHandler(this.btnMachineWrite_Click);
            this.btnMachineWrite.MouseEnter += new System.EventHandler(this.btnMachineWrite_MouseEnter);
            this.btnMachineWrite.MouseLeave += new System.EventHandler(this.btnMachineWrite_MouseLeave);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = Properties.Resources.AT1000ソフトボタン_3_ファイル保存01;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(199, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(138, 122);
            this.btnSave.TabIndex = 2;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseEnter += new System.EventHandler(this.btnSave_MouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.btnSave_MouseLeave);
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.SystemColors.Window;
            this.pnlMenu.Controls.Add(this.btnClose);
            this.pnlMenu.Controls.Add(this.btnUsbWrite);
            this.pnlMenu.Controls.Add(this.btnSave);
            this.pnlMenu.Controls.Add(this.btnMachineWrite);
            this.pnlMenu.Location = new System.Drawing.Point(201, 176);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(378, 240);
            this.pnlMenu.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(137, 184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ書込";
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnReturn, 0);
            this.Controls.SetChildIndex(this.pnlMenu, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
