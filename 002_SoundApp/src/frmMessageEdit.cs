/*
 * Acts as a menu form that hides itself while one of four sound-function dialogs runs modally,
 * then opens whichever function that dialog left in its NextFunc, chaining from dialog to dialog
 * until one closes with NextFunc null, when this form becomes visible again. Each button click,
 * and the first Shown event outside NewSet mode, sets NextFunc and calls OpenNextForm, which does
 * the dispatching. Closing asks for confirmation and is cancelled on any answer other than Yes.
 */
using System;
using System.Windows.Forms;
using AT_1000.Base;
using SoundApp.Control;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// メッセージ編集メニュー画面（録音再生・音声合成・音声取込・割付削除の各画面を開く）
    /// </summary>
    public partial class frmMessageEdit : frmWinProcBase
    {
        #region プロパティ

        /// <summary>
        /// 次に表示する機能（null: この画面を表示する）
        /// </summary>
        public CSoundMenu.SoundFunc? NextFunc { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMessageEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region コントロール関連

        /// <summary>
        /// 画面表示時
        /// </summary>
        private void frmMessageEdit_Shown(object sender, EventArgs e)
        {
            // 最初の表示時のみ（Mono は再表示のたびに Shown を出すため、録音再生画面を閉じても再び開いてしまう）
            this.Shown -= frmMessageEdit_Shown;

            // ワンボタンモード（NewSet 0）は録音再生画面から始める
            if (!Program._NewSet)
            {
                // Setting NextFunc before calling OpenNextForm is required, because OpenNextForm
                // chooses the dialog only from NextFunc.
                NextFunc = CSoundMenu.SoundFunc.Func_Record;
                OpenNextForm();
            }
        }

        /// <summary>
        /// 録音再生ボタンクリック時
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            NextFunc = CSoundMenu.SoundFunc.Func_Record;
            OpenNextForm();
        }

        /// <summary>
        /// 音声合成ボタンクリック時
        /// </summary>
        private void btnVoiceCreate_Click(object sender, EventArgs e)
        {
            NextFunc = CSoundMenu.SoundFunc.Func_VoiceCreate;
            OpenNextForm();
        }

        /// <summary>
        /// 音声取込ボタンクリック時
        /// </summary>
        private void btnSoundImport_Click(object sender, EventArgs e)
        {
            NextFunc = CSoundMenu.SoundFunc.Func_SoundImport;
            OpenNextForm();
        }

        /// <summary>
        /// 割付削除ボタンクリック時
        /// </summary>
        private void btnChannelDelete_Click(object sender, EventArgs e)
        {
            NextFunc = CSoundMenu.SoundFunc.Func_ChannelDelete;
            OpenNextForm();
        }

        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so this button also goes through the confirmation dialog
            // below.
            Close();
        }

        /// <summary>
        /// 閉じる時：終了の確認
        /// </summary>
        private void frmMessageEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.EndApplication, this.Text) != DialogResult.Yes)
            {
                // Any result other than Yes, including a dismissed dialog, keeps the form open.
                e.Cancel = true;
            }
        }

        #region マウスイベント

        /// <summary>
        /// Each MouseEnter/MouseLeave pair swaps a button's icon for its 02 resource while hovered
        /// and restores the plain icon on leave; both halves must change together.
        /// </summary>
        private void btnRecord_MouseEnter(object sender, EventArgs e)
        {
            btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_録音再生02;
        }
        private void btnRecord_MouseLeave(object sender, EventArgs e)
        {
            btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_録音再生;
        }

        private void btnVoiceCreate_MouseEnter(object sender, EventArgs e)
        {
            btnVoiceCreate.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_音声合成02;
        }
        private void btnVoiceCreate_MouseLeave(object sender, EventArgs e)
        {
            btnVoiceCreate.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_音声合成;
        }

        private void btnSoundImport_MouseEnter(object sender, EventArgs e)
        {
            btnSoundImport.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_音声取込02;
        }
        private void btnSoundImport_MouseLeave(object sender, EventArgs e)
        {
            btnSoundImport.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_音声取込;
        }

        private void btnChannelDelete_MouseEnter(object sender, EventArgs e)
        {
            btnChannelDelete.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_割付削除02;
        }
        private void btnChannelDelete_MouseLeave(object sender, EventArgs e)
        {
            btnChannelDelete.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_割付削除;
        }

        #endregion

        #endregion

        #region プライベート関数

        /// <summary>
        /// 次画面オープン処理（各画面のメニューで選択された機能を続けて開く）
        /// </summary>
        private void OpenNextForm()
        {
            // Assigned in every non-default case; the default case returns before form is used.
            frmSoundBase form;
            switch (NextFunc)
            {
                case CSoundMenu.SoundFunc.Func_Record:
                    form = new frmRecord();
                    break;
                case CSoundMenu.SoundFunc.Func_VoiceCreate:
                    form = new frmVoiceCreate();
                    break;
                case CSoundMenu.SoundFunc.Func_SoundImport:
                    form = new frmSoundImport();
                    break;
                case CSoundMenu.SoundFunc.Func_ChannelDelete:
                    form = new frmChannelDelete();
                    break;
                // Reached when NextFunc is null or any value without a case, so an unhandled
                // function shows this menu instead of a dialog.
                default:
                    // 再度自分を表示します
                    this.Visible = true;
                    return;
            }

            // 各画面を開いている間はこの画面を隠す
            this.Visible = false;
            // Disposes each dialog once it closes and its NextFunc has been read; reading it after
            // disposal would not be safe.
            using (form)
            {
                // 閉じるボタン等で閉じた場合はこの画面に戻る
                form.NextFunc = null;
                form.ShowDialog(this);
                // Copying the dialog's choice here drives the recursive call: e.g. frmVoiceCreate
                // closing with Func_Record opens frmRecord next, and frmRecord closing with null
                // lands in the default case.
                this.NextFunc = form.NextFunc;
            }
            // Recurses once per chained dialog, so the stack grows with each hop and unwinds only
            // when a dialog returns no further function.
            OpenNextForm();
        }

        #endregion
    }
}
