/*
 * Startup runs as one guarded sequence in Main, and any failed step logs or shows a message and
 * returns before a window opens. First it ensures a single instance by holding both a named mutex
 * and a byte lock on a file, kept in static fields for the whole run. Next it makes sure the
 * SQLite database exists, copying the bundled at-1000.db over it when it is missing, out of date
 * or unreadable and the user agrees. Then it loads security, initial-selection and group settings
 * into ProgramBase statics. Finally it runs frmMainMenu, passing whether any command-line argument
 * was given.
 */
namespace AT_1000
{
    #region Using ディレクティブ

    using System;

    #endregion

    /// <summary>
    /// 処理名  ： プログラム制御モジュール
    /// 処理概要： プログラム制御モジュール
    /// </summary>
    /// <remarks>プログラム制御モジュールを提供します</remarks>
    internal static class Program
    {
        #region クラス外定義
        /// <summary>
        /// Held in a static field so the named mutex, once acquired by WaitOne, stays owned until
        /// the process exits.
        /// </summary>
        private static System.Threading.Mutex _mutex;
        /// <summary>
        /// Stays open for the whole run, because the byte lock taken in LockInstance only lasts
        /// while this stream is open.
        /// </summary>
        private static System.IO.FileStream _lockFile;
        /// <summary>
        /// In this file the timer is only stopped and disposed after the message loop ends.
        /// </summary>
        static System.Timers.Timer _Timer = new System.Timers.Timer();
        /// <summary>
        /// True when the process was started with at least one argument; after the main form closes
        /// it decides whether the exit is logged.
        /// </summary>
        static bool _MagStart = false;
        #endregion

        #region エントリポイント

        /// <summary>
        /// 概要： アプリケーションのメイン エントリ ポイント
        /// </summary>
        /// <remarks>アプリケーションのメイン エントリ ポイント</remarks>
        [STAThread]
        static void Main(string[] args)
        {
            // The Mutex constructor throws UnauthorizedAccessException when a mutex with this name
            // exists but this user may not open it, which the first catch reports as another
            // user's instance.
            try
            {
                // initiallyOwned is false, so ownership is taken only by the WaitOne(0) check
                // below.
                _mutex = new System.Threading.Mutex(false, "AT_1000");
            }
            catch (System.UnauthorizedAccessException e)
            {
                AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.WARNING, AT_1000.Base.LogClassification.SELECT, 0, string.Format("{0}\n別のユーザーで実行されている可能性があります。", e.Message), 0);
                System.Windows.Forms.MessageBox.Show(string.Format("{0}\n別のユーザーで実行されている可能性があります。", e.Message), "AT-1000データ入力ソフト", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            catch (Exception e)
            {
                AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.WARNING, AT_1000.Base.LogClassification.SELECT, 0, string.Format("例外が発生しました。{0}", e.Message), 0);
                System.Windows.Forms.MessageBox.Show(e.Message, "AT-1000データ入力ソフト", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // A zero timeout polls without blocking. False means another instance owns the mutex,
            // so this one exits. _mutex is static and so stays referenced for the whole run.
            // Under Mono a named mutex is local to its process, so the lock file refuses there.
            if (_mutex.WaitOne(0, false) == false || LockInstance() == false)
            {
                AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.WARNING, AT_1000.Base.LogClassification.SELECT, 0, "既に起動しています。", 0);
                System.Windows.Forms.MessageBox.Show("既に起動しています。", "AT-1000データ入力ソフト", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // First run: the template database is copied from the startup folder to the data path
            // before SqlitePassSet runs on it, and a failure there shows message NO3 with code 34
            // and ends startup.
            if (System.IO.File.Exists(AT_1000.Base.ProgramBase._DataBaseFilePath) == false)
            {
                AT_1000.Database.CSqLite cSqLite = new AT_1000.Database.CSqLite();
                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "at-1000.db"), AT_1000.Base.ProgramBase._DataBaseFilePath, true);
                if (cSqLite.SqlitePassSet(false) == false)
                {
                    AT_1000.Logic.CMessageDlg.ShowMessageDialog(null, AT_1000.Logic.CMessageDlg.MessageNo.NO3, 34, "AT-1000データ入力ソフト", cSqLite.ErrorMessage);
                    return;
                }
            }

            var dtSetting = new System.Collections.Generic.List<AT_1000.Entities.T_SETTING>();
            var cDbTable = new AT_1000.Database.CDbTable_Setting();
            var cSetting = new AT_1000.Logic.CSettingLogic();

            // Reading Base/DatabaseVer doubles as a connection test: on failure the password is
            // set again and the read retried, and only if that also fails is the user offered a
            // reset to the template.
            if (cDbTable.ReadSystemSetting(ref dtSetting, "Base", "DatabaseVer", false) == false)
            {
                //初期化OKで再接続
                AT_1000.Database.CSqLite cSqLite = new AT_1000.Database.CSqLite();
                if (cSqLite.SqlitePassSet(false) == true)
                {
                    if (cDbTable.ReadSystemSetting(ref dtSetting, "Base", "DatabaseVer", false) == false)
                    {
                        AT_1000.Logic.CMessageDlg.ShowMessageDialog(null, AT_1000.Logic.CMessageDlg.MessageNo.NO3, 7, "AT-1000データ入力ソフト", cDbTable.ErrorMessage);
                        return;
                    }
                }
                //初期化NO
                else
                {
                    // Button2 makes "No" the default, so pressing Enter does not overwrite the
                    // existing database.
                    if (System.Windows.Forms.MessageBox.Show(string.Format("データベースのバージョンが一致しません。\r\n初期化してよろしいですか？"), "AT-1000データ入力ソフト", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "at-1000.db"), AT_1000.Base.ProgramBase._DataBaseFilePath, true);
                        if (cSqLite.SqlitePassSet(false) == false)
                        {
                            AT_1000.Logic.CMessageDlg.ShowMessageDialog(null, AT_1000.Logic.CMessageDlg.MessageNo.NO3, 34, "AT-1000データ入力ソフト", cSqLite.ErrorMessage);
                            return;
                        }
                        if (cDbTable.ReadSystemSetting(ref dtSetting, "Base", "DatabaseVer", false) == false)
                        {
                            AT_1000.Logic.CMessageDlg.ShowMessageDialog(null, AT_1000.Logic.CMessageDlg.MessageNo.NO3, 7, "AT-1000データ入力ソフト", cDbTable.ErrorMessage);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Relies on a successful ReadSystemSetting leaving at least one row in dtSetting. On
            // "Yes" the template replaces the database and startup continues without reading the
            // version again, while on "No" the program ends.
            if (AT_1000.Base.ProgramBase.VerCheck(dtSetting[0].KeyValue, "1.0.1.0") == false)
            {
                if (System.Windows.Forms.MessageBox.Show(string.Format("データベースのバージョンが一致しません。\r\n初期化してよろしいですか？"), "AT-1000データ入力ソフト", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    AT_1000.Database.CSqLite cSqLite = new AT_1000.Database.CSqLite();
                    Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "at-1000.db"), AT_1000.Base.ProgramBase._DataBaseFilePath, true);
                    if (cSqLite.SqlitePassSet(false) == false)
                    {
                        AT_1000.Logic.CMessageDlg.ShowMessageDialog(null, AT_1000.Logic.CMessageDlg.MessageNo.NO3, 34, "AT-1000データ入力ソフト", cSqLite.ErrorMessage);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            // Going by its log text, CorrectSetting writes default values for setting items
            // missing from the table. On failure that is logged as CAUTION and startup stops.
            if (cSetting.CorrectSetting(false) == false)
            {
                AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.CAUTION, AT_1000.Base.LogClassification.INSERTORUPDATE, 0, "設定テーブル不足項目への初期設定書込みに失敗しました。(アプリケーション起動)", 0);
                AT_1000.Logic.CMessageDlg.ShowMessageDialog(null, AT_1000.Logic.CMessageDlg.MessageNo.NO3, 7, "AT-1000データ入力ソフト", cSetting.ErrorMessage);
                return;
            }

            AT_1000.Base.ProgramBase._stSequrity.init(ref AT_1000.Base.ProgramBase._stSequrity);
            // PassUse "0" starts the session as LoginUserMode.Master. Any other value leaves
            // LoginUser as it is.
            if (AT_1000.Base.ProgramBase._stSequrity.PassUse == "0")
            {
                AT_1000.Base.ProgramBase._stLocalData.LoginUser = AT_1000.Base.LoginUserMode.Master;
            }

            // Fills the static _stInitSelect, and GroupUse is set on it only after this call.
            if (cSetting.ReadInitSelect(ref AT_1000.Base.ProgramBase._stInitSelect, false) == false)
            {
                AT_1000.Logic.CMessageDlg.ShowMessageDialog(null, AT_1000.Logic.CMessageDlg.MessageNo.NO3, 7, "AT-1000データ入力ソフト", cSetting.ErrorMessage);
                return;
            }

            // dtSetting is reused, and after this read its first row holds Base/Group. "1" turns
            // grouping on and any other value turns it off.
            if (cDbTable.ReadSystemSetting(ref dtSetting, "Base", "Group", false) == false)
            {
                AT_1000.Logic.CMessageDlg.ShowMessageDialog(null, AT_1000.Logic.CMessageDlg.MessageNo.NO3, 7, "AT-1000データ入力ソフト", cDbTable.ErrorMessage);
                return;
            }
            if (dtSetting[0].KeyValue == "1")
            {
                AT_1000.Base.ProgramBase._stInitSelect.GroupUse = true;
            }
            else
            {
                AT_1000.Base.ProgramBase._stInitSelect.GroupUse = false;
            }

            #region サービスメニュー起動フラグ解除

            // Clears the saved service-mode flag on every start, so frmSystemInfo shows the stored
            // database version only after something sets ServiceMode again during this run.
            AT_1000.Properties.Settings.Default.ServiceMode = false;
            AT_1000.Properties.Settings.Default.Save();

            #endregion

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // Only the count of arguments is checked, so any argument at all counts as a start
            // from the auto-aggregation manager, and frmMainMenu receives true.
            if (args.Length > 0)
            {
                AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.INFO, AT_1000.Base.LogClassification.SYSTEM, 0, "自動集計マネージャーから起動", 0);
                _MagStart = true;
                System.Windows.Forms.Application.Run(new AT_1000.frmMainMenu(true));
            }
            else
            {
                AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.INFO, AT_1000.Base.LogClassification.SYSTEM, 0, "アプリケーション起動", 0);
                _MagStart = false;
                System.Windows.Forms.Application.Run(new AT_1000.frmMainMenu(false));
            }

            // Application.Run returns only when the main form closes, so this logs the exit of a
            // normal start only.
            if (_MagStart == false)
            {
                AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.INFO, AT_1000.Base.LogClassification.SYSTEM, 0, "アプリケーション終了", 0);
            }
            _Timer.Stop();
            _Timer.Dispose();
        }
        #endregion

        #region 二重起動防止

        /// <summary>
        /// 概要： データフォルダのロックファイルをロックします
        /// </summary>
        /// <returns>true:ロック取得 false:他のインスタンスがロック中</returns>
        private static bool LockInstance()
        {
            // The lock file sits in the folder of _RegPath, and CreateDirectory does nothing when
            // that folder already exists.
            string dir = System.IO.Path.GetDirectoryName(AT_1000.Base.ProgramBase._RegPath);
            System.IO.Directory.CreateDirectory(dir);
            // FileShare.ReadWrite lets a second instance open the same file, so the conflict shows
            // up at Lock rather than at opening.
            _lockFile = new System.IO.FileStream(System.IO.Path.Combine(dir, "AT_1000.lock"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            try
            {
                // Locks only byte 0, which also works while the file is still empty. If another
                // process holds that byte, Lock throws IOException and the method returns false.
                _lockFile.Lock(0, 1);
                return true;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }

        #endregion
    }
}
