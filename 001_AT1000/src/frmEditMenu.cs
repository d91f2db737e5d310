/*
 * Acts as the editing hub: after login it loads the initial settings and the group-use flag into
 * ProgramBase._stInitSelect, and its buttons open the settings, schedule, file-write and version
 * screens and the external message editor. Screens reached through OpenNextForm are shown modally
 * one after another, each child reporting in its NextForm which screen should follow, until a
 * child leaves NextForm at NONE and the menu reappears. When created with MagStart true, the menu
 * starts minimized, off the taskbar and hidden once shown. Closing the menu always asks for
 * confirmation first.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using AT_1000.Share;
using AT_1000.Logic;
using System.Collections.Generic;
using AT_1000.Entities;
using AT_1000.Database;
using System.Diagnostics;
using AT_1000.Base;

namespace AT_1000
{
    public partial class frmEditMenu : frmWinProcBase
    {
        //グループテーブルを参照するため
        public int EditingGroupId;
        /// <summary>
        /// EditingGroupId and EditingGroupName are copied into the pattern list and schedule edit
        /// forms only when GroupUse is true; otherwise they are ignored.
        /// </summary>
        public string EditingGroupName;
        /// <summary>
        /// Set once in the constructor; when true, the menu stays hidden and a missing login does
        /// not call Application.Exit.
        /// </summary>
        private bool _MagStart;

        /// <summary>
        /// 編集メニュー画面
        /// </summary>
        public frmEditMenu(bool MagStart)
        {
            InitializeComponent();
            _MagStart = MagStart;

            // 起動画面がAT-1000からのみ呼び出した場合
            if (_MagStart)
            {
                // Minimized and off the taskbar, the window is not displayed normally before
                // frmMainMenu_Shown sets Visible to false.
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;

            } 
        }

        #region [ コントロール関連 ]

        /// <summary>
        /// 画面Load時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainMenu_Load(object sender, EventArgs e)
        {
            // LoginStatus is read from the shared ProgramBase state; only a logged-in session
            // loads the settings and the version.
            if (ProgramBase._stLocalData.LoginStatus)
            {
                DispDataName();

                // メインメニュー画面にバージョン情報を表示
                FileVersionInfo f = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                lblVer.Text = String.Format("Ver {0}.{1}.{2}", f.FileMajorPart, f.FileMinorPart, f.FileBuildPart);

            }
            else
            {
                // 未ログイン時はアプリを閉じる
                // 起動画面がメイン以外はAT-1000に制御を帰す
                if (!_MagStart)
                {
                    // A missing login ends the whole application only when MagStart is false; with
                    // MagStart the hidden menu is left as it is.
                    Application.Exit();
                }
            }
        }

        private void frmMainMenu_Shown(object sender, EventArgs e)
        {
            // Hides the form after its first display, completing the minimized, taskbar-less start
            // set up in the constructor.
            if (_MagStart)
            {
                this.Visible = false;
            }
        }


        /// <summary>
        /// 装置設定、初期設定ボタンクリック時イベント
        /// 初期設定画面起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // OpenNextForm opens frmInitialSetting and then follows whatever NextForm that form
            // reports.
            NextForm = TabForm.INITIAL_SETTING;
            OpenNextForm();
        }

        /// <summary>
        /// 平土発令スケジュール編集ボタンクリック時イベント
        /// パターン一覧画面起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShedule_Click(object sender, EventArgs e)
        {
            // GroupUse comes from DispDataName, which reads it on load and again each time
            // OpenNextForm returns to the menu with NONE.
            if (ProgramBase._stInitSelect.GroupUse == true)
            {
                NextForm = TabForm.GROUP_SELECT;
            }
            else
            {
                NextForm = TabForm.PATTERN_LIST;
            }

            OpenNextForm();
         }

        /// <summary>
        /// 音声メッセージ編集ボタンクリック時イベント
        /// 音声メッセージ編集画面起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMessageEdit_Click(object sender, EventArgs e)
        {
            int iStatus = 0;

            // The menu is hidden while the external SoundApp.exe call runs and is shown again once
            // ExecuteOtherApplication returns. iStatus is filled by reference but is not read
            // here.
            this.Visible = false;

            // The arguments are built by MakeUserLoginArguments from false and the current
            // ScheduleUse setting.
            ProgramBase.ExecuteOtherApplication(this,
                                                ref iStatus,
                                                true,
                                                "メッセージ編集",
                                                ProgramBase.MakeFullPath("SoundApp.exe"),
                                                ProgramBase.MakeUserLoginArguments(false, ProgramBase._stInitSelect.ScheduleUse));

            this.Visible = true;
        
        }

        /// <summary>
        /// データ書込みボタンクリック時イベント
        /// データ書込み画面起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFile_Click(object sender, EventArgs e)
        {
            // frmFile is opened directly rather than through OpenNextForm, so no follow-on screen
            // is chained after it.
            using (frmFile form = new frmFile())
            {
                form.ShowDialog(this);
                form.Dispose();
            }
        }

        /// <summary>
        /// PC設定ボタンクリック時イベント
        /// PC設定画面起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetOperat_Click(object sender, EventArgs e)
        {
            NextForm = TabForm.MACHINE_SETTING;
            OpenNextForm();

        }

        /// <summary>
        /// バージョン情報ボタンクリック時イベント
        /// バージョン情報画面起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            using (frmSystemInfo form = new frmSystemInfo(false))
            {
                form.ShowDialog(this);
            }

        }

        /// <summary>
        /// 閉じるボタンクリック時イベント
        /// 画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the exit button also goes through the confirmation
            // prompt and can be cancelled.
            Close();
        }

        /// <summary>
        /// メインフォームイベント処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Every message is passed unchanged to the base class; the override adds no handling
            // of its own.
            base.WndProc(ref m);

        }

        #region マウスイベント

        private void btnMessageEdit_MouseEnter(object sender, EventArgs e)
        {
            // Hovering swaps the foreground Image to the 02 picture, drawn over the designer's 01
            // BackgroundImage, and MouseLeave puts the 01 picture back. The other three image
            // buttons follow the same pattern.
            btnMessageEdit.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_2_音声02;
        }
        private void btnMessageEdit_MouseLeave(object sender, EventArgs e)
        {
            btnMessageEdit.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_2_音声01;
        }

        private void btnShedule_MouseEnter(object sender, EventArgs e)
        {
            btnShedule.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_2_スケジュール02;
        }
        private void btnShedule_MouseLeave(object sender, EventArgs e)
        {
            btnShedule.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_2_スケジュール01;
        }

        private void btnSetting_MouseEnter(object sender, EventArgs e)
        {
            btnSetting.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_2_設定02;
        }
        private void btnSetting_MouseLeave(object sender, EventArgs e)
        {
            btnSetting.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_2_設定01;
        }

        private void btnFile_MouseEnter(object sender, EventArgs e)
        {
            btnFile.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_2_データ書込02;
        }
        private void btnFile_MouseLeave(object sender, EventArgs e)
        {
            btnFile.Image = AT_1000.Properties.Resources.AT1000ソフトボタン_2_データ書込01;
        }
        #endregion

        private void frmEditMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter keeps the menu open, and answering No
            // cancels the close. Every close of this form shows this prompt, including the close
            // button and the title-bar close box.
            if (System.Windows.Forms.MessageBox.Show("データ書込みを行っていない場合は破棄されます。\r\n編集を終了してよろしいですか？",
                "AT-1000データ入力ソフト",
                 System.Windows.Forms.MessageBoxButtons.YesNo,
                 System.Windows.Forms.MessageBoxIcon.Question,
                 System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
            }

        }
        #region プライベート関数


        /// <summary>
        /// 初期設定情報とグループ表示有無を読み込みます
        /// </summary>
        private void DispDataName()
        {
            // Two reads happen in order: first the initial settings into the shared
            // ProgramBase._stInitSelect, then the Base/Group system setting used for GroupUse.
            CSettingLogic sLogic = new CSettingLogic();

            List<T_SETTING> tbData = new List<T_SETTING>();
            CDbTable_Setting cTable = new CDbTable_Setting();

            //初期設定情報読込み
            if (!sLogic.ReadInitSelect(ref ProgramBase._stInitSelect, false))
            {
                CMessageDlg.ShowMessageDialog(
                    this,
                    CMessageDlg.MessageNo.NO3,
                    (int)CMessageDlg.eMessageBoxKind.ERROR_OK,
                    "AT-1000データ入力ソフト", 
                    sLogic.ErrorMessage);
                // On a read failure the error is shown and the method returns early, leaving
                // GroupUse at whatever value it held before.
                return;
            }
            //装置設定読込み
            if (!cTable.ReadSystemSetting(ref tbData, "Base", "Group", false))
            {
                CMessageDlg.ShowMessageDialog(
                    this,
                     CMessageDlg.MessageNo.NO3,
                    (int)CMessageDlg.eMessageBoxKind.ERROR_OK,
                    "AT-1000データ入力ソフト", 
                    cTable.ErrorMessage);
                return;
            }
            //グループ表示有無取得
            if (tbData[0].KeyValue == "1")
            {
                ProgramBase._stInitSelect.GroupUse = true;
            }
            else
            {
                ProgramBase._stInitSelect.GroupUse = false;
            }
        }

        /// <summary>
        /// 次画面オープン処理
        /// </summary>
        private void OpenNextForm()
        {
            // Each child form is given NextForm = NONE before ShowDialog, so closing it without
            // choosing a next screen comes back here to the NONE case.
            switch (NextForm)
            {
                case TabForm.NONE:
                    // 再度自分を表示します
                    this.Visible = true;
                    // Settings are reloaded every time control returns to the menu, so GroupUse
                    // follows the stored value rather than the one read at load.
                    DispDataName();

                    //初期設定からなければ処理終了
                    ProgramBase._stInitSelect.NewSet = false;
                    return;
                case TabForm.EXIT:
                    //アプリケーションを閉じて、AT-1000に制御を帰す
                    Application.Exit();
                    return;
                case TabForm.INITIAL_SETTING:
                    using (frmInitialSetting form = new frmInitialSetting())
                    {
                        form.NextForm = TabForm.NONE;
                        form.ShowDialog(this);
                        // The child's choice is copied back before disposal, and the recursive
                        // call at the end then opens that screen. For example, a PATTERN_LIST form
                        // that reports SCHEDULE_EDIT leads to frmScheduleEdit, and a later NONE
                        // brings the menu back.
                        this.NextForm = form.NextForm;
                        form.Dispose();
                    }
                    break;
                case TabForm.PATTERN_LIST:
                    using (frmPatternList form = new frmPatternList())
                    {
                        // The group id and name are handed over only when grouping is on;
                        // otherwise the form keeps its own values.
                        if (ProgramBase._stInitSelect.GroupUse == true)
                        {
                            form.GroupId = this.EditingGroupId;
                            form.GroupName = this.EditingGroupName;
                        }
                        form.NextForm = TabForm.NONE;
                        form.ShowDialog(this);
                        this.NextForm = form.NextForm;
                        form.Dispose();
                    }
                    break;
                case TabForm.SCHEDULE_EDIT:
                    using (frmScheduleEdit form = new frmScheduleEdit())
                    {
                        if (ProgramBase._stInitSelect.GroupUse == true)
                        {
                            form.GroupId = this.EditingGroupId;
                            form.GroupName = this.EditingGroupName;
                        }
                        form.NextForm = TabForm.NONE;
                        form.ShowDialog(this);
                        this.NextForm = form.NextForm;
                        form.Dispose();
                    }
                    break;
                default:
                    // Any other NextForm value ends the chain without reshowing the menu or
                    // reloading the settings.
                    return;
            }
            // Each opened screen adds one level of recursion, so a long chain of screens nests
            // calls until NONE, EXIT or an unhandled value returns.
            OpenNextForm();
        }


        #endregion

        #endregion

    }
}
