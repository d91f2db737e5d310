/*
 * Runs the start-up menu. Each of the three large buttons prepares the working SQLite database and
 * then opens the edit menu. New and SD read both call Initialize, which keeps the current holiday
 * and base settings, replaces the working database with the at-1000.db in the startup folder,
 * cleans the export folder and writes the kept data back; SD read then runs a transparent import
 * dialog for the chosen drive. File read backs up the working database, copies in at-1000.db from
 * a chosen folder and restores the kept base settings. Each successful path ends in OpenNextForm,
 * and state is shared through static ProgramBase members such as _stLocalData and _stInitSelect.
 */
using AT_1000.Base;
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.Logic;
using AT_1000.Properties;
using AT_1000.Share;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AT_1000
{
    /*****************************************************************************************/
    /// <summary>
    /// メインメニュー画面
    /// </summary>
    public partial class frmMainMenu : AT_1000.Base.frmWinProcBase
    {

        #region メンバ宣言

        /// <summary>制御グループID</summary>
        public int EditingGroupId;

        /// <summary>制御グループ名称</summary>
        public string EditingGroupName;

        /// <summary>
        /// Set only by the constructor. When true, the form starts minimized and off the taskbar,
        /// is hidden once shown, and a false LoginStatus at load does not end the application.
        /// </summary>
        private bool _MagStart;

        #endregion

        #region イニシャライズ

        /***************************************************************************************/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMainMenu(bool MagStart)
        {
            this.InitializeComponent();
            this._MagStart = MagStart;
            // In hidden start mode the window is minimized and kept off the taskbar here, and
            // frmMainMenu_Shown hides it completely. In normal start the shared login flag is set
            // and NewSet cleared before the Load handler checks LoginStatus.
            if (this._MagStart)
            {
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;
            }
            else
            {
                AT_1000.Base.ProgramBase._stLocalData.LoginStatus = true;
                AT_1000.Base.ProgramBase._stInitSelect.NewSet = false;
            }
        }

        /***************************************************************************************/
        /// <summary>
        /// ロード処理
        /// </summary>
        private void frmMainMenu_Load(object sender, EventArgs e)
        {
            // In normal start the constructor has just set this flag, so this branch runs. In
            // hidden start mode the flag keeps whatever value the shared state already holds.
            if (AT_1000.Base.ProgramBase._stLocalData.LoginStatus)
            {
                //制御グループ名称の取得
                this.DispDataName();

                //バージョンの表示
                FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

                this.lblVer.Text = string.Format("Ver {0}.{1}.{2}", myFileVersionInfo.FileMajorPart, myFileVersionInfo.FileMinorPart, myFileVersionInfo.FileBuildPart);
            }
            else
            {
                // Without login the application ends, except in hidden start mode, where the form
                // stays loaded but invisible.
                if (!this._MagStart)
                {
                    Application.Exit();
                }
            }
        }

        /***************************************************************************************/
        /// <summary>
        /// 表示時処理
        /// </summary>
        private void frmMainMenu_Shown(object sender, EventArgs e)
        {
            // Minimizing in the constructor still leaves a window. Setting Visible to false after
            // the first show removes it from view in hidden start mode.
            if (this._MagStart)
            {
                this.Visible = false;
            }
        }

        #endregion

        #region ボタン押下

        /***************************************************************************************/
        /// <summary>
        /// 新規作成ボタン押下
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            //初期化処理
            if (!this.Initialize())
            {
                // A failed Initialize has already shown its own message, so the click ends here
                // and the menu stays open.
                return;
            }

            //--編集メニュー画面へ遷移
            base.NextForm = AT_1000.Share.TabForm.EDIT_MENU;

            // Hides this form while the edit menu runs modally, then shows it again when that menu
            // closes.
            this.OpenNextForm();
        }

        /***************************************************************************************/
        /// <summary>
        /// SD読込ボタン押下
        /// </summary>
        private void btnSd_Click(object sender, EventArgs e)
        {
            DialogResult ret;

            string SelectDrive = string.Empty;

            //--ドライブ選択画面へ
            using (frmDriveSelect DriveForm = new frmDriveSelect())
            {
                // The drive is asked for before Initialize, so cancelling here leaves the working
                // database untouched.
                ret = DriveForm.ShowDialog(this);

                if (ret != DialogResult.OK)
                {
                    //キャンセルの場合
                    return;
                }
                else
                {
                    // Read inside the using block, while the dialog object is still alive and
                    // before it is disposed.
                    SelectDrive = DriveForm.Drive;
                }
            }

            //初期化処理
            if (!this.Initialize())
            {
                return;
            }

            //--SD読込画面へ
            using (frmExportIｍport SdForm = new frmExportIｍport(FileOperatMode.UsbRead))
            {
                SdForm.Drive = SelectDrive;
                // The import dialog is fully transparent, so its SD read runs without being seen.
                // Only its DialogResult decides whether the edit menu opens.
                SdForm.Opacity = 0;

                ret = SdForm.ShowDialog(this);

                if (ret != DialogResult.OK)
                {
                    // A cancelled or failed import returns after Initialize has already reset the
                    // working database, so the menu stays on that freshly initialized database.
                    return;
                }
            }

            if (ret == DialogResult.OK)
            {
                //編集メニュー画面へ
                base.NextForm = AT_1000.Share.TabForm.EDIT_MENU;

                this.OpenNextForm();
            }
        }

        /***************************************************************************************/
        /// <summary>
        /// ファイル読込ボタン押下
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            string fileDirPath = string.Empty;
            CSettingLogic SettingLogic = new CSettingLogic();
            frmProcessingMessage PrcMesForm = new frmProcessingMessage();
            CDataAccess clsDataAccess = new CDataAccess();

            #region 設定データ退避用

            // Holds the base settings read from the current database. They are written back after
            // the new database is copied in, so these values survive the file read.
            List<T_SETTING> SettingList = new List<T_SETTING>();
            CDbTable_Setting SettingDB = new CDbTable_Setting();

            #endregion

            #region Message退避用

            // Holds the message rows of the current database. They drive the cleanup of the export
            // folder before a new OGM folder is copied in.
            List<T_MESSAGE> MessList = new List<T_MESSAGE>();
            CDbTable_Message MessageDB = new CDbTable_Message();

            #endregion

            // Each return inside this try still runs the finally block. The processing form is
            // therefore closed on every early exit, after an exception, and after success.
            try
            {
                //--フォルダの選択
                if (ProgramBase.SetFolderSelect(ref fileDirPath, true, false) != DialogResult.OK)
                {
                    return;
                }

                //--処理中画面へ
                PrcMesForm.Message = "しばらくお待ちください。";
                // Show is modeless, so Refresh forces the form to paint before the long file work
                // blocks the UI thread.
                PrcMesForm.Show();
                PrcMesForm.Refresh();

                //--「基本設定」の初期値を退避する。

                //「SettingList」を「基本設定」で初期化する。
                if (!SettingDB.ReadSystemSetting(ref SettingList, "Hoya", string.Empty, false))
                {
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3,
                        7, 
                        "AT-1000データ入力ソフト", 
                        SettingDB.ErrorMessage);

                    return;
                }

                //Exportファイル削除パス
                string exportFileDeletePath = System.IO.Path.Combine(ProgramBase._RegPath, "OGM");

                //MESSAGEテーブルを読出しファイル削除するため
                MessageDB.ReadMessageTbl(ref MessList, false);

                //--「Temp.dbファイル」をコピーする (新規に読み込むデータベースが表示に不備が生じた時に戻せるようにする)。
                if (FileSystem.FileExists(ProgramBase._DataBaseFilePath))
                {
                    // The working database is copied to the temp path first, overwriting any
                    // earlier copy, so it can be put back later. A missing working database stops
                    // the read before any file is changed.
                    FileSystem.CopyFile(ProgramBase._DataBaseFilePath,
                                        ProgramBase._DataBaseTempFilePath,
                                        true);
                }
                else
                {
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3,
                        19,
                        "AT-1000データ入力ソフト",
                        "Tempファイル");

                    return;
                }

                //--「at-1000.db」をコピーする。
                if (FileSystem.FileExists(System.IO.Path.Combine(fileDirPath, "at-1000.db")))
                {
                    // The selected folder must hold at-1000.db. It overwrites the working
                    // database, and every later read and write in this method goes to the loaded
                    // file.
                    FileSystem.CopyFile(System.IO.Path.Combine(fileDirPath, "at-1000.db"),
                                        ProgramBase._DataBaseFilePath,
                                        true);
                }
                else
                {
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3,
                        19,
                        "AT-1000データ入力ソフト",
                        "データベースファイルなし");

                    return;
                }

                //--設定テーブルの初期設定を書き込む。
                if (!SettingLogic.CorrectSetting(false))
                {
                    // Logged as well as shown, because by this point the loaded file has already
                    // replaced the working database.
                    ProgramBase.WriteTextLog(LogType.CAUTION,
                                             256 | 512,
                                             0,
                                             "設定テーブル不足項目への初期設定書込みに失敗しました。(ファイル読込)",
                                             0);

                    //メッセージボックスを開く
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3,
                        7, 
                        "AT-1000データ入力ソフト", 
                        SettingLogic.ErrorMessage);

                    return;
                }

                //--変更前の初期選択を退避する。

                if (!SettingLogic.ReadInitSelect(ref ProgramBase._stInitSelect, false))
                {
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3, 
                        7,
                        "AT-1000データ入力ソフト", 
                        SettingLogic.ErrorMessage);

                    return;
                }

                //ケータイモードの場合はファイル読込みできない。

                //ケータイの場合
                if (ProgramBase._stInitSelect.ActMode != Common.MainMode.PC)
                {
                    // _stInitSelect was just refreshed from the loaded file, so any mode other
                    // than PC is rejected here.
                    CMessageDlg.ShowMessageDialog(this, 
                        CMessageDlg.MessageNo.NO4,
                        21, 
                        "AT-1000データ入力ソフト", 
                        SettingLogic.ErrorMessage);

                    return;
                }

                //--基本設定を書き込む。
                if (!SettingDB.WriteSystemSetting(SettingList))
                {
                    // Reached when writing the saved base settings into the loaded file fails. On
                    // success, the loaded file keeps its other tables but takes the base settings
                    // read before the copy.
                    CMessageDlg.ShowMessageDialog(this, 
                        CMessageDlg.MessageNo.NO47, 
                        7, 
                        "AT-1000データ入力ソフト", 
                        SettingDB.ErrorMessage);

                    return;
                }

                //--新しく下りてきたデータ + 元々SDにはないデータを残すために片方のみコピーする
                if(FileSystem.DirectoryExists(System.IO.Path.Combine(fileDirPath, "OGM")))
                {
                    // Runs only when the source folder has an OGM subfolder. The export folder
                    // under _RegPath is cleaned using the old database's message rows, and then
                    // the source OGM folder is merged into it with overwrite. Target files not
                    // removed by the two cleanup calls therefore remain beside the new ones.
                    clsDataAccess.DeleteExportFile(MessList, exportFileDeletePath, false, false, false, true);
                    clsDataAccess.DeleteFileSave(exportFileDeletePath);

                    FileSystem.CopyDirectory(System.IO.Path.Combine(fileDirPath, "OGM"), exportFileDeletePath, true);
                }

                //--読み込んだフォルダのパスを保存する
                AT_1000.Properties.Settings.Default.FileSavePathHistory = fileDirPath;
                // Save persists the chosen folder in user settings, so the path survives a
                // restart.
                AT_1000.Properties.Settings.Default.Save();

                ProgramBase.WriteTextLog(LogType.INFO, 256, 0, "ファイル読み込みに成功しました。", 0);
            }
            catch (Exception ex)
            {
                // Any exception, including a failed copy, ends here: its text is shown and the
                // edit menu is not opened.
                CMessageDlg.ShowMessageDialog(this,
                    CMessageDlg.MessageNo.NO3,
                    153, 
                    "AT-1000データ入力ソフト", 
                    ex.Message);
                return;
            }
            finally
            {
                //--処理中画面を閉じる。
                PrcMesForm.Close();
            }

            //--編集メニュー画面へ遷移
            base.NextForm = AT_1000.Share.TabForm.EDIT_MENU;

            // Reached only when the try block ran to its end without returning.
            this.OpenNextForm();
        }

        /***************************************************************************************/
        /// <summary>
        /// バージョンボタン押下
        /// </summary>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            //バージョンの表示へ
            using (AT_1000.frmSystemInfo SysInfo = new AT_1000.frmSystemInfo(false))
            {
                // The system info dialog is modal, with this form as its owner.
                SysInfo.ShowDialog(this);
                SysInfo.Dispose();
            }
        }

        /***************************************************************************************/
        /// <summary>
        /// 終了ボタン押下
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            //アプリケーションを終了する。
            Application.Exit();
        }

        #endregion

        #region オーバーライドしたイベント

        /***************************************************************************************/
        /// <summary>
        /// WndProc
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Forwards every message unchanged to the base form; this override adds no handling of
            // its own.
            base.WndProc(ref m);
        }

        #endregion

        /***************************************************************************************/
        /// <summary>
        /// マウスエンター時
        /// </summary>
        private void btnNew_MouseEnter(Object sender, EventArgs e)
        {
            // Hover swaps in the 02 image, and MouseLeave restores the 01 image that the designer
            // set, giving a highlight effect.
            btnNew.BackgroundImage = AT_1000.Properties.Resources.AT1000ソフトボタン_1_新規作成02;
        }

        /***************************************************************************************/
        /// <summary>
        /// マウスリーブ時
        /// </summary>
        private void btnNew_MouseLeave(Object sender, EventArgs e)
        {
            btnNew.BackgroundImage = AT_1000.Properties.Resources.AT1000ソフトボタン_1_新規作成01;
        }

        /***************************************************************************************/
        /// <summary>
        /// マウスエンター時
        /// </summary>
        private void btnSd_MouseEnter(Object sender, EventArgs e)
        {
            // Same hover swap as the new-file button, using the SD images.
            this.btnSd.BackgroundImage = AT_1000.Properties.Resources.AT1000ソフトボタン_1_SD読込02;
        }

        /***************************************************************************************/
        /// <summary>
        /// マウスリーブ時
        /// </summary>
        private void btnSd_MouseLeave(Object sender, EventArgs e)
        {
            this.btnSd.BackgroundImage = AT_1000.Properties.Resources.AT1000ソフトボタン_1_SD読込01;
        }

        /***************************************************************************************/
        /// <summary>
        /// マウスエンター時
        /// </summary>
        private void btnFile_MouseEnter(Object sender, EventArgs e)
        {
            this.btnFile.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_1_ファイル読込02;
        }

        /***************************************************************************************/
        /// <summary>
        /// マウスリーブ時
        /// </summary>
        private void btnFile_MouseLeave(Object sender, EventArgs e)
        {
            this.btnFile.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_1_ファイル読込01;
        }

        /// <summary>
        /// Hidden switch: a 4x4 label with a single-space caption and a 3pt font. Only a
        /// right-button double-click turns service mode on. It is saved to user settings at once,
        /// the service menu opens, and nothing on this form turns it off.
        /// </summary>
        private void lblServiceMode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Left or middle double-clicks fall through with no effect.
            if (e.Button == MouseButtons.Right)
            {
                Settings.Default.ServiceMode = true;
                Settings.Default.Save();
                ProgramBase.WriteTextLog(LogType.INFO, 256, 0,"サービスモード開始" , 0);
                MessageBox.Show("サービスモード開始",
                                "AT-1000データ入力ソフト",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information); 
                // The service menu runs modally with this form as owner and is disposed by the
                // using block when it closes.
                using (frmServiceMenu ServiceMenu = new frmServiceMenu())
                {
                    ServiceMenu.ShowDialog(this);
                }
            } 
        }

        #region ローカルメソッド

        /***************************************************************************************/
        /// <summary>
        /// 制御グループ名操作表示情報をセットする
        /// </summary>
        private void DispDataName()
        {
            CSettingLogic SettingLogic = new CSettingLogic();
            List<T_SETTING> List = new List<T_SETTING>();
            CDbTable_Setting CDbTable_Setting = new CDbTable_Setting();

            // Refreshes the shared _stInitSelect from the settings table. On failure the message
            // is shown, and GroupUse keeps its previous value.
            if (!SettingLogic.ReadInitSelect(ref AT_1000.Base.ProgramBase._stInitSelect, false))
            {
                CMessageDlg.ShowMessageDialog(this,
                    CMessageDlg.MessageNo.NO3,
                    7, 
                    "AT-1000データ入力ソフト", 
                    SettingLogic.ErrorMessage);

                return;
            }

            // Reads the single setting stored under the keys "Base" and "Group".
            if (!CDbTable_Setting.ReadSystemSetting(ref List, "Base", "Group", false))
            {
                CMessageDlg.ShowMessageDialog(this,
                    CMessageDlg.MessageNo.NO3,
                    7, 
                    "AT-1000データ入力ソフト", 
                    CDbTable_Setting.ErrorMessage);

                return;
            }

            // Relies on the query returning at least one row. Only the exact string "1" enables
            // group use, so "0", "" or "true" all set GroupUse to false.
            if (List[0].KeyValue == "1")
            {
                AT_1000.Base.ProgramBase._stInitSelect.GroupUse = true;
            }
            else
            {
                AT_1000.Base.ProgramBase._stInitSelect.GroupUse = false;
            }
        }

        /***************************************************************************************/
        /// <summary>
        /// 初期化処理
        /// </summary>
        private bool Initialize()
        {
            // Holds each message channel's wave file name in turn.
            string fname = string.Empty;

            CSqLite cSltite = new CSqLite();
            CDataAccess clsDataAccess = new CDataAccess();

            // Two copies of the same holiday table. defHolidayTbl is edited into the table that
            // will be written, and RefHolidayTbl stays unchanged as the source of the entries
            // re-added below. Both are read before the database file is replaced, which carries
            // the current holiday data across.
            List<T_HOLIDAY> defHolidayTbl = new List<T_HOLIDAY>();
            List<T_HOLIDAY> RefHolidayTbl = new List<T_HOLIDAY>();
            CDbTable_Holiday HolidayDB = new CDbTable_Holiday();

            List<T_SETTING> defSettingTbl = new List<T_SETTING>();
            CDbTable_Setting SettingDB = new CDbTable_Setting();

            List<T_MESSAGE> MessageTbl = new List<T_MESSAGE>();
            CDbTable_Message MessageDB = new CDbTable_Message();

            try
            {
                //祝日テーブルの読み出し
                if (!HolidayDB.ReadHolidayTbl(ref defHolidayTbl, false))
                {
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3,
                        17,
                        "AT-1000データ入力ソフト",
                        HolidayDB.ErrorMessage);

                    return false;
                }

                //祝日テーブルの読み出し
                if (!HolidayDB.ReadHolidayTbl(ref RefHolidayTbl, false))
                {
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3,
                        17,
                        "AT-1000データ入力ソフト",
                        HolidayDB.ErrorMessage);

                    return false;
                }

                #region デフォルト

                //Special・Abolitionの削除
                defHolidayTbl.RemoveAll(x => x.Category == (int)Common.Holiday.Special 
                                          || x.Category == (int)Common.Holiday.Abolition);

                //詰め込み
                List<T_HOLIDAY> List = RefHolidayTbl.Where(a => a.Category == (int)Common.Holiday.Abolition)
                    .OrderBy(x => x.Category)
                    .ThenBy(x => x.Month)
                    .ThenBy(x => x.Day)
                    .ToList();
                
                // Every filtered row has the same category, so the order is by month and then day;
                // 11/3, for example, comes before 12/1. Each former Abolition entry becomes a
                // Special row here, copying month, day, name and the three pattern fields.
                foreach (var Rec in List)
                {
                    defHolidayTbl.Add(new T_HOLIDAY
                    {
                        Category = (int)Common.Holiday.Special,
                        Month = Rec.Month,
                        Day = Rec.Day,
                        Name = Rec.Name,
                        NationalHolidayPattern = Rec.NationalHolidayPattern,
                        MondayPattern = Rec.MondayPattern,
                        SundayPattern = Rec.SundayPattern
                    });
                }

                //詰め込み
                foreach (var Rec in List)
                {
                    // The same entries are then added back as Abolition rows. A table holding
                    // Special 3/1 and Abolition 5/5 thus ends with no 3/1 entry, plus Special 5/5
                    // and Abolition 5/5.
                    defHolidayTbl.Add(new T_HOLIDAY
                    {
                        Category = (int)Common.Holiday.Abolition,
                        Month = Rec.Month,
                        Day = Rec.Day,
                        Name = Rec.Name,
                        NationalHolidayPattern = Rec.NationalHolidayPattern,
                        MondayPattern = Rec.MondayPattern,
                        SundayPattern = Rec.SundayPattern
                    });
                }

                #endregion

                #region 基本設定

                //基本設定
                if (!SettingDB.ReadSystemSetting(ref defSettingTbl, "Hoya", string.Empty, false))
                {
                    // The base settings are kept in memory now, because the database copy below
                    // overwrites them until they are written back.
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3, 
                        7, 
                        "AT-1000データ入力ソフト", 
                        SettingDB.ErrorMessage);

                    return false;
                }

                #endregion

                #region データベースコピー

                //--「at-1000.dbファイル」をコピーする。
                FileSystem.CopyFile(System.IO.Path.Combine(Application.StartupPath, "at-1000.db"),
                                    ProgramBase._DataBaseFilePath,
                                    true);
                #endregion

                #region DBアクセス確認

                //--「at 1000.dbファイル」にデータベース接続する。
                if (!cSltite.SqlitePassSet(false)) 
                {
                    // The copy just above replaces the working database with the at-1000.db from
                    // the startup folder. If opening it fails, the failure is logged, and after a
                    // one-second pause the file is copied and opened again. Only a second failure
                    // is shown, and it ends Initialize.
                    ProgramBase.WriteTextLog(LogType.WARNING,
                                             512,
                                             0,
                                             string.Format("設定の読み込みに失敗しました。1回目({0})", cSltite.ErrorMessage),
                                             0);

                    //１回目に失敗した場合は1秒待って再試行
                    Thread.Sleep(1000);

                    //--「at-1000.dbファイル」をコピーする。
                    FileSystem.CopyFile(System.IO.Path.Combine(Application.StartupPath, "at-1000.db"),
                                        ProgramBase._DataBaseFilePath,
                                        true);

                    //--「at 1000.dbファイル」にデータベース接続する。
                    if (!cSltite.SqlitePassSet(false))
                    {
                        CMessageDlg.ShowMessageDialog(this,
                            CMessageDlg.MessageNo.NO3, 
                            34, 
                            "AT-1000データ入力ソフト", 
                            cSltite.ErrorMessage);

                        return false;
                    }
                }

                #endregion

                #region Messageテーブル

                //MESSAGEテーブルを読出す
                MessageDB.ReadMessageTbl(ref MessageTbl, false);

                //Export Import Folderを掃除する
                clsDataAccess.DeleteExportFile(MessageTbl, 
                    ProgramBase._RegPath, 
                    true, 
                    true, 
                    true, 
                    false);

                //Channel1 WaveFile読み出し
                fname = MessageTbl.Where(x => x.MessageChannelId == 1).Select(x => x.WaveFile).First();

                //保存先にコピー
                FileSystem.CopyFile(System.IO.Path.Combine(Application.StartupPath, "OGM", fname),
                                          System.IO.Path.Combine(ProgramBase._RegPath, "OGM", fname));

                //Channel2 WaveFile読み出し
                fname = MessageTbl.Where(x => x.MessageChannelId == 2).Select(x => x.WaveFile).First();

                //保存先にコピー
                FileSystem.CopyFile(System.IO.Path.Combine(Application.StartupPath, "OGM", fname),
                                          System.IO.Path.Combine(ProgramBase._RegPath, "OGM", fname));
                #endregion

                #region 書き込み

                //祝日テーブルの書き込み
                if (!HolidayDB.WritHolidayTbl(defHolidayTbl, false))
                {
                    // By here, the fresh database's message table has driven the export-folder
                    // cleanup, and the channel 1 and 2 wave files have been copied from the
                    // startup OGM folder to the one under _RegPath. First throws when a channel
                    // has no row, and the two-argument CopyFile throws rather than overwrite an
                    // existing file; both cases end in the catch below. This call writes the
                    // rebuilt holiday table into the fresh database.
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO47,
                        17, 
                        "AT-1000データ入力ソフト", 
                        HolidayDB.ErrorMessage);

                    return false;
                }

                //基本設定テーブルの書き込み
                if (!SettingDB.WriteSystemSetting(defSettingTbl))
                {
                    // Restores the base settings read before the database file was replaced.
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO47, 
                        7, 
                        "AT-1000データ入力ソフト", 
                        SettingDB.ErrorMessage);

                    return false;
                }

                //--設定テーブルの初期設定を書き込む。
                CSettingLogic SettingLogic = new CSettingLogic();

                // Runs after both writes, so the settings table it completes already holds the
                // restored base settings.
                if (!SettingLogic.CorrectSetting(false))
                {
                    ProgramBase.WriteTextLog(LogType.CAUTION,
                                             256 | 512,
                                             0,
                                             "設定テーブル不足項目への初期設定書込みに失敗しました。(初期化処理(新規作成/SD読込))",
                                             0);

                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MessageNo.NO3, 
                        7, 
                        "AT-1000データ入力ソフト", 
                        SettingLogic.ErrorMessage);

                    return false;
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed file copy or a missing channel row, shows its
                // text and returns false, so the calling button handler stops.
                CMessageDlg.ShowMessageDialog(this,
                    CMessageDlg.MessageNo.NO47, 
                    153, 
                    "AT-1000データ入力ソフト", 
                    ex.Message);
                return false;
            }
            // Returned only when every step above succeeded.
            return true;
        }

        #endregion

        #region 遷移処理

        /***************************************************************************************/
        /// <summary>
        /// 遷移先オープン処理
        /// </summary>
        private void OpenNextForm()
        {
            // Recursive. After the edit menu closes, NextForm is reset to NONE and the method
            // calls itself, which lands in the NONE case and shows this form again.
            switch (base.NextForm)
            {
                case AT_1000.Share.TabForm.NONE:    //画面遷移なし
                    this.Visible = true;
                    break;
                case AT_1000.Share.TabForm.EXIT:    // == 終了ボタン
                    //アプリケーションを終了する。
                    Application.Exit();
                    break;
                case AT_1000.Share.TabForm.EDIT_MENU:   // == 編集メニュー画面
                    using (AT_1000.frmEditMenu EditForm = new AT_1000.frmEditMenu(false))
                    {
                        // Hidden before the modal dialog, so only the edit menu is visible while
                        // it runs.
                        this.Visible = false;

                        // The edit menu's own NextForm is set before it is shown; its value after
                        // closing is not read here.
                        EditForm.NextForm = AT_1000.Share.TabForm.NONE;

                        EditForm.ShowDialog(this);

                        // Reset however the edit menu closed, so the recursive call below always
                        // takes the NONE branch.
                        base.NextForm = AT_1000.Share.TabForm.NONE;

                        EditForm.Dispose();
                    }

                    OpenNextForm();

                    break;
            }
        }


        #endregion
    }
}
