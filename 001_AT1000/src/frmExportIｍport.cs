/*
 * Runs one data transfer chosen by the mode given to the constructor: writing settings to a drive,
 * writing them to the device over FTP, or reading a drive back into the database. The Shown
 * handler starts the read at once, or asks for a drive when an SD write has none. The execute
 * button starts a write once at least one target box is checked. Each job runs through RunJob
 * behind a processing message and reports failure through the shared _ErrorMessage. The three
 * checkboxes decide which categories are deleted, exported and uploaded, and which state each
 * message channel entry carries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AT_1000.Base;
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.Logic;
using AT_1000.Share;

namespace AT_1000
{
    /// <summary>
    /// 入出力画面（SD書込・SD読込・機器書込）
    /// </summary>
    /// <remarks>
    /// SD書込はドライブ直下へ、機器書込は作業フォルダへ CDataAccess で書き出し、機器書込は更に
    /// CFtpLogic で機器へ送ります。SD読込はドライブ直下のファイルを CDataAccess でデータベースへ
    /// 読み込みます。成功したときだけ DialogResult.OK で閉じます。
    /// </remarks>
    public partial class frmExportIｍport : Form
    {
        #region 定数

        /// <summary>
        /// 機器FTPアカウント名
        /// </summary>
        private const string FTP_ACCOUNT_NAME = ProgramBase.APP_MACHINE_NAME;

        /// <summary>
        /// 機器FTPパスワード
        /// </summary>
        private const string FTP_PASSWORD = ProgramBase.APP_MACHINE_NAME;

        /// <summary>
        /// 処理中メッセージ
        /// </summary>
        private const string PROCESSING_MESSAGE = "しばらくお待ちください。";

        #endregion

        #region メンバ宣言

        /// <summary>
        /// ファイル動作モード
        /// </summary>
        private FileOperatMode _Mode;

        /// <summary>
        /// 対象ドライブ
        /// </summary>
        private string _Drive = string.Empty;

        /// <summary>
        /// 処理失敗時のエラーメッセージ
        /// </summary>
        private string _ErrorMessage = string.Empty;

        #endregion

        #region プロパティ

        /// <summary>
        /// 対象ドライブ（ドライブ選択画面で選択したドライブ）
        /// </summary>
        public string Drive
        {
            // Write-only. Setting it before showing the form skips the drive picker for SD write,
            // and UsbRead reads from it as set.
            set { _Drive = value; }
        }

        #endregion

        #region イニシャライズ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Mode">ファイル動作モード（UsbWrite / UsbRead / MachineWrite）</param>
        public frmExportIｍport(FileOperatMode Mode)
        {
            InitializeComponent();

            _Mode = Mode;

            //スケジュールは予定放送使用時のみ
            chkSchedule.Checked = ProgramBase._stInitSelect.ScheduleUse;

            // Only text and enabled state differ by mode. UsbRead disables the target group so the
            // boxes cannot be changed, but ReadMessage still reads chkMessage's current state.
            switch (_Mode)
            {
                case FileOperatMode.UsbWrite:
                    lblTitle.Text = "SD書込";
                    break;
                case FileOperatMode.MachineWrite:
                    lblTitle.Text = "機器書込";
                    lblDestination.Text = string.Format("接続先：{0}", ProgramBase._stInitSelect.IpAdr);
                    break;
                case FileOperatMode.UsbRead:
                    lblTitle.Text = "SD読込";
                    grpTarget.Text = "読込対象";
                    grpTarget.Enabled = false;
                    btnExecute.Text = "読込";
                    break;
            }
        }

        /// <summary>
        /// 表示時処理
        /// </summary>
        private void frmExportIｍport_Shown(object sender, EventArgs e)
        {
            // SD read runs as soon as the form appears and always closes it. SD write needs a
            // drive first, and dismissing the picker cancels the whole form. Machine write waits
            // for the button.
            switch (_Mode)
            {
                case FileOperatMode.UsbRead:
                    //SD読込は画面操作なしで読み込む
                    this.ExecuteUsbRead();
                    break;
                case FileOperatMode.UsbWrite:
                    //ドライブ未指定の場合はドライブ選択画面へ
                    if (string.IsNullOrEmpty(_Drive))
                    {
                        using (frmDriveSelect DriveForm = new frmDriveSelect())
                        {
                            if (DriveForm.ShowDialog(this) != DialogResult.OK)
                            {
                                this.DialogResult = DialogResult.Cancel;
                                this.Close();
                                return;
                            }
                            _Drive = DriveForm.Drive;
                        }
                    }
                    lblDestination.Text = string.Format("書込先：{0}", _Drive);
                    break;
            }
        }

        #endregion

        #region ボタン押下

        /// <summary>
        /// 書込ボタン押下
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // With no target checked, the button does nothing and shows no message.
            if (!chkInitSet.Checked && !chkSchedule.Checked && !chkMessage.Checked)
            {
                return;
            }

            switch (_Mode)
            {
                case FileOperatMode.UsbWrite:
                    //書込確認
                    if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO62, 0) != DialogResult.Yes)
                    {
                        return;
                    }
                    // The lambda reads _Drive when it runs, so a drive chosen in Shown is used.
                    this.ExecuteWrite(() => this.UsbWrite(_Drive));
                    break;
                case FileOperatMode.MachineWrite:
                    this.ExecuteWrite(() => this.MachineWrite());
                    break;
                case FileOperatMode.UsbRead:
                    this.ExecuteUsbRead();
                    break;
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region 入出力処理

        /// <summary>
        /// 書込処理を処理中画面を表示して実行し、結果を表示します
        /// </summary>
        /// <param name="Job">書込処理（成功:true）</param>
        private void ExecuteWrite(Func<bool> Job)
        {
            // Ret is assigned by the lambda passed to ShowProcessingMessage and read after that
            // call returns. _ErrorMessage is cleared first so a message from an earlier attempt is
            // not shown again.
            bool Ret = false;
            _ErrorMessage = string.Empty;

            Utility.ShowProcessingMessage(() => Ret = this.RunJob(Job), PROCESSING_MESSAGE);

            // On failure the form stays open, so the targets can be changed and the write retried.
            if (!Ret)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO66, 0, ProgramBase.APP_TITLE, _ErrorMessage);
                return;
            }

            // The drive is stored in the settings only after a successful SD write.
            if (_Mode == FileOperatMode.UsbWrite)
            {
                //書込先ドライブを確定する
                AT_1000.Properties.Settings.Default.FileExportPathHistory = _Drive;
                AT_1000.Properties.Settings.Default.Save();
            }

            ProgramBase.WriteTextLog(LogType.INFO, 256, 0, string.Format("{0}に成功しました。", lblTitle.Text), 0);

            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO65, 0);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// SD読込を処理中画面を表示して実行します
        /// </summary>
        private void ExecuteUsbRead()
        {
            // Unlike a write, the form closes after the read whether it succeeded or not; a
            // failure shows the error dialog and closes with Cancel.
            bool Ret = false;
            _ErrorMessage = string.Empty;

            Utility.ShowProcessingMessage(() => Ret = this.RunJob(() => this.UsbRead(_Drive)), PROCESSING_MESSAGE);

            if (Ret)
            {
                ProgramBase.WriteTextLog(LogType.INFO, 256, 0, "SD読込に成功しました。", 0);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO76, 0, ProgramBase.APP_TITLE, _ErrorMessage);
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        /// <summary>
        /// 処理を実行し、例外はエラーメッセージにします
        /// </summary>
        private bool RunJob(Func<bool> Job)
        {
            // A job fails in one of two ways: it returns false after setting _ErrorMessage itself,
            // or it throws, and the exception message is stored here.
            try
            {
                return Job();
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// SD書込：ドライブ直下へシステムファイル・設定ファイルを書き出します
        /// </summary>
        /// <param name="DrivePath">書込先ドライブ</param>
        private bool UsbWrite(string DrivePath)
        {
            // Steps run in order and stop at the first failure. The system file comes first, then
            // the timestamp and setting files, and the response file, which receives the message
            // table and the message checkbox state, comes last.
            CDataAccess DataAccess = new CDataAccess();
            List<T_MESSAGE> MesTbl = new List<T_MESSAGE>();
            List<stExportMes> MesCheck = new List<stExportMes>();

            if (!this.ReadMessage(ref MesTbl, ref MesCheck))
            {
                return false;
            }

            //システムファイル
            if (!DataAccess.ExportSystemFile(DrivePath))
            {
                _ErrorMessage = DataAccess.ErrorMessage;
                return false;
            }
            //タイムスタンプファイル
            DataAccess.UpdateOgmAtd(DrivePath);

            //設定ファイル
            if (!this.ExportSetFiles(DataAccess, DrivePath, MesTbl, MesCheck, true))
            {
                return false;
            }

            //応答動作ファイル
            DataAccess.SetOutouAtd(DrivePath, MesTbl, chkMessage.Checked);

            return true;
        }

        /// <summary>
        /// 機器書込：作業フォルダへ設定ファイルを書き出し、機器へFTPで送信します
        /// </summary>
        private bool MachineWrite()
        {
            // Same export as the SD write, but into the FTP work folder with UsbMode false.
            // CFtpLogic then uploads from that folder using the message lists and the three
            // checkbox states.
            CDataAccess DataAccess = new CDataAccess();
            List<T_MESSAGE> MesTbl = new List<T_MESSAGE>();
            List<stExportMes> MesCheck = new List<stExportMes>();
            string WorkPath = ProgramBase._FtpWorkPath;

            if (!this.ReadMessage(ref MesTbl, ref MesCheck))
            {
                return false;
            }

            //作業フォルダ
            Directory.CreateDirectory(WorkPath);

            //設定ファイル
            if (!this.ExportSetFiles(DataAccess, WorkPath, MesTbl, MesCheck, false))
            {
                return false;
            }

            //機器へ送信
            CFtpLogic FtpLogic = new CFtpLogic(FTP_ACCOUNT_NAME, FTP_PASSWORD);
            if (!FtpLogic.FtpSetUpload(WorkPath, MesTbl, MesCheck, chkInitSet.Checked, chkSchedule.Checked, chkMessage.Checked))
            {
                _ErrorMessage = FtpLogic.ErrorMessage;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 選択された設定ファイルを書き出します（前回の書き出しファイルは先に削除）
        /// </summary>
        private bool ExportSetFiles(CDataAccess DataAccess, string OutPath, List<T_MESSAGE> MesTbl, List<stExportMes> MesCheck, bool UsbMode)
        {
            // Old export files for the checked categories are deleted before any new file is
            // written. Export then stops at the first failing category, leaving later ones
            // unwritten.
            DataAccess.DeleteExportFile(MesTbl, OutPath, chkInitSet.Checked, chkSchedule.Checked, chkMessage.Checked, false);

            //基本設定
            if (chkInitSet.Checked && !DataAccess.InitSetExport(OutPath))
            {
                _ErrorMessage = DataAccess.ErrorMessage;
                return false;
            }
            //スケジュール
            if (chkSchedule.Checked && !DataAccess.ScheduleSetExport(OutPath))
            {
                _ErrorMessage = DataAccess.ErrorMessage;
                return false;
            }
            //メッセージ
            if (chkMessage.Checked && !DataAccess.MessageSetExport(OutPath, MesTbl, MesCheck, MesCheck.Count, UsbMode))
            {
                _ErrorMessage = DataAccess.ErrorMessage;
                return false;
            }
            return true;
        }

        /// <summary>
        /// SD読込：ドライブ直下のファイルをデータベースへ読み込みます
        /// </summary>
        /// <param name="DrivePath">読込元ドライブ</param>
        private bool UsbRead(string DrivePath)
        {
            // Order matters here. The system file check gates everything. The basic settings
            // import changes the stored initial selection, which is re-read so the imported action
            // mode is set on DataAccess before the schedule and message imports.
            CDataAccess DataAccess = new CDataAccess();
            CSettingLogic SettingLogic = new CSettingLogic();
            List<T_MESSAGE> MesTbl = new List<T_MESSAGE>();
            List<stExportMes> MesCheck = new List<stExportMes>();

            //システムファイル
            if (!DataAccess.CheckSystemFile(DrivePath))
            {
                _ErrorMessage = DataAccess.ErrorMessage;
                return false;
            }

            // The current message table is read before import and passed by ref, so
            // MessageSetImport receives it and can update it.
            if (!this.ReadMessage(ref MesTbl, ref MesCheck))
            {
                return false;
            }

            // 読込処理はファイル操作エラーでも true を返すため、ErrorMessage も確認する
            //基本設定
            if (!DataAccess.InitSetImport(DrivePath, true) || !string.IsNullOrEmpty(DataAccess.ErrorMessage))
            {
                _ErrorMessage = DataAccess.ErrorMessage;
                return false;
            }
            //読み込んだ初期選択を読み直し、メッセージ番号の割付けに動作モードを使う
            if (!SettingLogic.ReadInitSelect(ref ProgramBase._stInitSelect, false))
            {
                _ErrorMessage = SettingLogic.ErrorMessage;
                return false;
            }
            DataAccess.ActionMode = ProgramBase._stInitSelect.ActMode;

            //スケジュール（TIMフォルダがある場合）
            if (Directory.Exists(Path.Combine(DrivePath, ProgramBase.DIR_NAME_SCHEDULE)))
            {
                // Schedule import is skipped, without error, when the schedule folder does not
                // exist on the drive.
                if (!DataAccess.ScheduleSetImport(DrivePath, true) || !string.IsNullOrEmpty(DataAccess.ErrorMessage))
                {
                    _ErrorMessage = DataAccess.ErrorMessage;
                    return false;
                }
            }
            //メッセージ（OGMフォルダがない場合は読み込まない）
            if (!DataAccess.MessageSetImport(DrivePath, MesCheck, MesCheck.Count, true, ref MesTbl, true, true, false)
                || !string.IsNullOrEmpty(DataAccess.ErrorMessage))
            {
                // A missing message folder, reported as ERROR_CODE_NO_FORDER, is accepted and the
                // read still succeeds; any other failure aborts.
                if (DataAccess.ErrorCode != CDataAccess.ERROR_CODE_NO_FORDER)
                {
                    _ErrorMessage = DataAccess.ErrorMessage;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// メッセージテーブルと、チャンネル毎の対象選択を作成します
        /// </summary>
        private bool ReadMessage(ref List<T_MESSAGE> MesTbl, ref List<stExportMes> MesCheck)
        {
            CDbTable_Message MessageDB = new CDbTable_Message();

            if (!MessageDB.ReadMessageTbl(ref MesTbl, false))
            {
                _ErrorMessage = MessageDB.ErrorMessage;
                return false;
            }

            bool Check = chkMessage.Checked;
            // Builds one entry per row with a channel id above 0, each carrying the message
            // checkbox state. For example, rows with ids 0, 3 and 5 give two entries. The new list
            // replaces the caller's list through ref.
            MesCheck = MesTbl.Where(x => x.MessageChannelId > 0)
                             .Select(x => new stExportMes { MesCh = x.MessageChannelId, MesCheck = Check })
                             .ToList();
            return true;
        }

        #endregion
    }
}
