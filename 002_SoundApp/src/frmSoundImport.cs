/*
 * Imports a WAV file into the selected channel. The user picks a file with the open button, and
 * the player component checks it; only a passing check enables the assign button. Assigning fills
 * ConvertFormat, runs the conversion dialog into the channel's sound file path, then updates or
 * deletes the channel record and refreshes the list. Grid, cell and tab events keep the channel
 * label and the recording-mode radios in step with the current selection. The play and stop events
 * lock and unlock the inputs, and closing the form stops any playback still running.
 */
using System;
using System.IO;
using System.Windows.Forms;

using AT_1000.SoundLogic;

using SoundApp.SoundLogic;

namespace SoundApp
{
    //制作2015/08/05

    //録音フォーム
    public partial class frmSoundImport : SoundApp.frmSoundBase
    {

        // WAVE形式変換クラス用変数
        public CDefines.FORMAT_INFO ConvertFormat;

        #region  コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSoundImport()
        {
            // The designer-built controls must exist before the menu, the player and the grid
            // handlers below are touched.
            InitializeComponent();

            //メニュー表示
            this.SoundMenu.SelectedButton = Control.CSoundMenu.SoundFunc.Func_SoundImport;

            //再生プレイヤ更新
            this.SoundPlayCmp.WaveFile = "";
            // The player starts with an empty file path, so it has nothing loaded until a file is
            // chosen.
            this.SoundPlayCmp.SetFileInfo();

            //チャネルリストの選択が変更を検知
            this.dgvChannel.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);

            //チャネルリストの選択が変更を検知
            this.dgvChannelTab1.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            // All three grids share the same two handlers, so the label and radios follow the
            // selection whichever grid is shown.
            this.dgvChannelTab2.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannel.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
            this.tabChannelList.SelectedIndexChanged += new EventHandler(this.tabChannelList_SelectedIndexChanged);

        }       
        #endregion

        #region 画面表示時

        /// <summary>
        /// 閉じる時
        /// </summary>
        private void frmSoundImport_FormClosing(object sender, FormClosingEventArgs e)
        {

            //再生終了
            if (this.SoundPlayCmp.Playing)
            {
                // Stops playback only when it is running, so the close does not leave audio
                // playing after the form is gone.
                this.SoundPlayCmp.StopPlaying();
            }
        }       
        #endregion


        #region チャネルリスト制御

        /// <summary>
        /// チャネルリストの番号が変更され時
        /// </summary>
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to edits in column 2. The RowIndex check skips header-row events, which
            // report -1.
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                this.ShowChannelLabel(this.labChannel);

                //録音方法を更新
                this.SetRecRadio(this.SelectedChannelId, this.rdbEnableRec, this.rdbDisableRec);
            }
        }

        /// <summary>
        /// チャネルリストの番号が変更され時
        /// </summary>
        private void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {
            this.ShowChannelLabel(this.labChannel);

            //録音方法を更新
            this.SetRecRadio(this.SelectedChannelId, this.rdbEnableRec, this.rdbDisableRec);
        }

        /// <summary>
        /// チャネルリストのタブが変更され時
        /// </summary>
        private void tabChannelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when the tabbed lists are hidden, because the single dgvChannel grid is
            // then the one in use.
            if (this.ChannelListTabVisible)
            {

                // Tab 0 pairs with dgvChannelTab1 and any other index with dgvChannelTab2.
                // Selecting row 0 moves the selection onto the newly shown list before the label
                // and radios are refreshed.
                if (((TabControl)sender).SelectedIndex == 0)
                {
                    this.dgvChannelTab1.Rows[0].Selected = true;
                }
                else
                {
                    this.dgvChannelTab2.Rows[0].Selected = true;
                }

                this.ShowChannelLabel(this.labChannel);

                //録音方法を更新
                this.SetRecRadio(this.SelectedChannelId, this.rdbEnableRec, this.rdbDisableRec);
            }
        }       
        #endregion

        #region 録音処理

        /// <summary>
        /// 参照クリック時
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {

            // A cancelled dialog leaves the text, the player file and the button state unchanged.
            if (this.ofdFile.ShowDialog() == DialogResult.OK)
            {
                this.textFile.Text = ofdFile.FileName;

                //情報確認
                this.SoundPlayCmp.WaveFile = this.textFile.Text;

                // The check result decides whether assigning is allowed. Each failing case resets
                // the text to the prompt and disables the assign button.
                switch (this.SoundPlayCmp.SetImportFileInfo())
                {
                    case AT_1000.Control.CSoundPlayCmp.IMPORT_CHECK_RESULT.NO_ERROR:
                        this.btnChannelSave.Enabled = true;
                        break;

                    case AT_1000.Control.CSoundPlayCmp.IMPORT_CHECK_RESULT.ENABLE_FORMAT:
                        // Both format and length failures show the rejected file path in the
                        // message.
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundImport_WaveFileFormatError, this.SoundPlayCmp.WaveFile, this.Text, 0); 
                        this.textFile.Text = "ファイルを選択してください。";
                        this.btnChannelSave.Enabled = false;
                        break;

                    case AT_1000.Control.CSoundPlayCmp.IMPORT_CHECK_RESULT.ENABLE_LENGTH:
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundImport_WaveFileLengthError, this.SoundPlayCmp.WaveFile, this.Text, 0);
                        this.textFile.Text = "ファイルを選択してください。";
                        this.btnChannelSave.Enabled = false;
                        break;

                    // Any other result gets the same reset but no message.
                    default:
                        this.textFile.Text = "ファイルを選択してください。";
                        this.btnChannelSave.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// 再生処理
        /// </summary>
        private void SoundPlayCmp_PlayClick(object sender, AT_1000.Control.PlayEventArgs e)
        {
            // While playing, the menu, the grids, the file controls and the assign button are
            // disabled, so the channel or file cannot change under the player.
            this.SetControlNonActive();
        }

        /// <summary>
        /// 再生の停止処理
        /// </summary>
        private void SoundPlayCmp_SoundStop(object sender, EventArgs e)
        {
            // Stopping restores every control that SetControlNonActive disabled.
            this.SetControlActive();
        }

        /// <summary>
        /// 割付クリック時
        /// </summary>
        private void btnChannelSave_Click(object sender, EventArgs e)
        {

            //(2) チャンネルリストの上書き確認
            if (File.Exists(this.textFile.Text) && this.ShowDialogChannelOverwrite() == DialogResult.Yes)
            {
                //二重クリック防止
                this.btnChannelSave.Enabled = false;

                // WAVE形式変換インスタンス生成
                this.ConvertFormat.FormatId = AT_1000.SoundLogic.CWaveHeader.FormatId.MU_LAW;
                // The target format is fixed and matches the format the designer sets on
                // SoundPlayCmp.
                this.ConvertFormat.ChannelNum = AT_1000.SoundLogic.CWaveHeader.ChannelNum.MONORAL;
                this.ConvertFormat.Frequency = AT_1000.SoundLogic.CWaveHeader.Frequency.F8;
                this.ConvertFormat.BitPerSample = AT_1000.SoundLogic.CWaveHeader.BitPerSample.B8;

                // WAVE形式変換 
                frmConvertDialog WConvert = new frmConvertDialog(textFile.Text, ConvertFormat, CDefines.SoundDirectory + this.ChLogic.GetWaveFile(this.SelectedChannelId), this.SelectedChannelId);

                // WAVE形式変換中止
                if (WConvert.ShowDialog() == DialogResult.Abort)
                {
                    // DBからレコード削除
                    this.ChLogic.DeleteChannelList(this.SelectedChannelId);

                    // WAVE形式変換中止メッセージ
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundImport_ConvertCancel, this.Text, 0); 
                }
                else
                    // WAVE形式変換成功
                {
                    //録音方法のラジオボタンの状態を取得
                    int _recordFlg = 0;
                    // Maps the radios to the stored flag: 1 when 応答録音 is checked and 2 otherwise,
                    // since one of the two is always checked inside pnlSet.
                    if (this.rdbEnableRec.Checked)
                    {
                        _recordFlg = 1;
                    }
                    else
                    {
                        // For example, choosing 応答専用 stores 2.
                        _recordFlg = 2;
                    }

                    //チャネルリストのDBを更新
                    this.ChLogic.UpdateChannelList(this.SelectedChannelId, WConvert.OutputLength, 0, 1, (int)AT_1000.SoundLogic.CWaveHeader.GetFormatFlag(ConvertFormat.FormatId, ConvertFormat.Frequency), _recordFlg);
                }

                //チャネルリストとメッセージ長を更新
                this.UpdateMessageTbl();

                //リスト更新
                this.ShowListView();

                // Repaints now, so the updated list shows before focus returns to the button.
                this.Refresh();

                //二重クリック防止解除
                this.btnChannelSave.Enabled = true;

                // The button is enabled again after either branch, whether the conversion was
                // aborted or succeeded.
                this.btnChannelSave.Focus();
            }

        }
        #endregion


        #region 処理のアクティブ切替

        /// <summary>
        /// 処理アクティブ：無効
        /// </summary>
        private void SetControlNonActive()
        {
            // Mirrors SetControlActive exactly. Any control added to one method must also be added
            // to the other.
            this.SoundMenu.Enabled = false;
            this.dgvChannel.Enabled = false;
            this.dgvChannelTab1.Enabled = false;
            this.dgvChannelTab2.Enabled = false;
            this.textFile.Enabled = false;
            this.btnOpen.Enabled = false;
            this.btnChannelSave.Enabled = false;
        }

        /// <summary>
        /// 処理アクティブ：有効
        /// </summary>
        private void SetControlActive()
        {
            // Re-enables the assign button without rechecking the loaded file.
            this.SoundMenu.Enabled = true;
            this.dgvChannel.Enabled = true;
            this.dgvChannelTab1.Enabled = true;
            this.dgvChannelTab2.Enabled = true;
            this.textFile.Enabled = true;
            this.btnOpen.Enabled = true;
            this.btnChannelSave.Enabled = true;
        }
        #endregion 
    }
}
