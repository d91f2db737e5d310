/*
 * Shows four image tabs that switch the message-editing function and reports clicks on tabs other
 * than the selected one. A click stores the tab's function in ClickedButton and raises MenuClick
 * without changing the selection. The selection changes only when SelectedButton is set, and its
 * setter repaints every tab through ShowButton. Each tab's function comes from comparing the
 * button reference in GetButtonFunc, and its picture comes from GetButtonImage with a state of 1
 * for normal, 2 for hover or 3 for selected. Hover swaps only the hovered tab's image, and leaving
 * any tab redraws all four from the selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoundApp.Control
{
    /// <summary>
    /// メッセージ編集機能の切替メニュー（画面上部のタブ）
    /// </summary>
    public partial class CSoundMenu : UserControl
    {
        #region 定義

        /// <summary>
        /// メッセージ編集の機能
        /// </summary>
        public enum SoundFunc
        {
            /// <summary>録音再生</summary>
            Func_Record,
            /// <summary>音声合成</summary>
            Func_VoiceCreate,
            /// <summary>音声取込</summary>
            Func_SoundImport,
            /// <summary>割付削除</summary>
            Func_ChannelDelete
        }

        #endregion

        #region フィールド

        /// <summary>選択中の機能</summary>
        private SoundFunc _SelectedButton = SoundFunc.Func_Record;

        #endregion

        #region イベント

        /// <summary>
        /// 選択中以外の機能のタブがクリックされた時に発生するイベント
        /// </summary>
        public event EventHandler MenuClick;

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択中の機能（選択中のタブを表示する）
        /// </summary>
        public SoundFunc SelectedButton
        {
            get { return _SelectedButton; }
            set
            {
                // Any value is accepted, and the tabs are redrawn at once so the selected one
                // shows its state-3 image in bold.
                _SelectedButton = value;
                ShowButton();
            }
        }

        /// <summary>
        /// クリックされた機能（MenuClick で参照する）
        /// </summary>
        public SoundFunc ClickedButton { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSoundMenu()
        {
            InitializeComponent();

            // Applies the initial Func_Record selection, since the designer assigns no tab images.
            ShowButton();
        }

        #endregion

        #region コントロール関連

        /// <summary>
        /// タブクリック時
        /// </summary>
        private void btnFunc_Click(object sender, EventArgs e)
        {
            // The cast assumes the sender is one of the four tab buttons wired to this handler.
            SoundFunc func = GetButtonFunc((Button)sender);

            // 選択中の機能は何もしない
            if (func == _SelectedButton) return;

            // ClickedButton is set before the event is raised so handlers can read it, and
            // SelectedButton is left unchanged here.
            ClickedButton = func;
            if (MenuClick != null) MenuClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// タブにマウスが入った時
        /// </summary>
        private void btnFunc_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The selected tab keeps its current image on hover, and so does every tab while the
            // menu is disabled.
            if (GetButtonFunc(btn) != _SelectedButton && this.Enabled)
            {
                btn.BackgroundImage = GetButtonImage(GetButtonFunc(btn), 2);
            }
        }

        /// <summary>
        /// タブからマウスが出た時
        /// </summary>
        private void btnFunc_MouseLeave(object sender, EventArgs e)
        {
            // Redrawing all tabs instead of only the sender also restores any hover image left on
            // another tab.
            ShowButton();
        }

        #endregion

        #region プライベート関数

        /// <summary>
        /// タブの表示を選択状態に合わせる
        /// </summary>
        private void ShowButton()
        {
            foreach (Button btn in new Button[] { btnRecord, btnVoiceCreate, btnSoundImport, btnChannelDelete })
            {
                SoundFunc func = GetButtonFunc(btn);
                if (func == _SelectedButton)
                {
                    // 選択中のタブ
                    btn.BackgroundImage = GetButtonImage(func, 3);
                    // A new Font is built from the current one on every redraw, and only the style
                    // changes.
                    btn.Font = new Font(btn.Font, FontStyle.Bold);
                }
                else
                {
                    btn.BackgroundImage = GetButtonImage(func, 1);
                    btn.Font = new Font(btn.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// タブの機能を取得する
        /// </summary>
        private SoundFunc GetButtonFunc(Button btn)
        {
            if (btn == btnVoiceCreate) return SoundFunc.Func_VoiceCreate;
            if (btn == btnSoundImport) return SoundFunc.Func_SoundImport;
            if (btn == btnChannelDelete) return SoundFunc.Func_ChannelDelete;
            // btnRecord, and any other button passed in, falls through to Func_Record.
            return SoundFunc.Func_Record;
        }

        /// <summary>
        /// タブの画像を取得する
        /// </summary>
        /// <param name="func">機能</param>
        /// <param name="state">1:通常、2:マウスオーバー、3:選択中</param>
        private Image GetButtonImage(SoundFunc func, int state)
        {
            // Any state other than 2 or 3 returns the normal image, and any function not listed
            // gets the record tab's images.
            switch (func)
            {
                case SoundFunc.Func_VoiceCreate:
                    if (state == 2) return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_音声合成02;
                    if (state == 3) return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_音声合成03;
                    return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_音声合成;
                case SoundFunc.Func_SoundImport:
                    if (state == 2) return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_音声取込02;
                    if (state == 3) return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_音声取込03;
                    return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_音声取込;
                case SoundFunc.Func_ChannelDelete:
                    if (state == 2) return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_割付削除02;
                    if (state == 3) return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_割付削除03;
                    return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_割付削除;
                default:
                    if (state == 2) return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_録音再生02;
                    if (state == 3) return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_録音再生03;
                    return global::SoundApp.Properties.Resources.AT1000上部タブ_メッセージ編集_録音再生;
            }
        }

        #endregion
    }
}
