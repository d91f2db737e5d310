/*
 * Wraps a sound player object in a user control with a play/stop button, a position trackbar and
 * labels for total and elapsed time. A caller picks a PlayMode, then loads audio through WaveFile
 * plus SetFileInfo or SetImportFileInfo, or through MessageChannel when the mode takes file names
 * from channel data. Loading fills the labels, sets the trackbar maximum to the player's TotalTime
 * and enables the button. A click raises PlayClick, which can cancel the start, then starts
 * playback and a timer that copies Player.PlayTime into the display. Once the player reports it is
 * not playing, the timer tick closes it and FinishPlay restores the idle display and raises
 * SoundStop.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace AT_1000.Control
{
    public partial class CSoundPlayCmp : UserControl
    {
        /// <summary>
        /// The file modes play data already loaded by SetFileInfo or SetImportFileInfo. The
        /// sentence modes call the player's parameterless SetData at click time.
        /// SENTENCE_PART_VOICE also leaves the trackbar and elapsed label still during playback and
        /// clears the total label when playback finishes.
        /// </summary>
        public enum PLAY_MODE 
        {
            SOUND_FILE = 0,               //WAVE FILEを再生
            SENTENCE_VOICE,               //センテンス音声を再生
            SENTENCE_PART_VOICE,          //センテンス音声を再生する
            SOUND_FILE_FROM_CHANNEL_ID    //WAVE FILEを再生
        };

        //引き数（再生の継続）
        public PlayEventArgs SoundPlayEventArgs;

        //再生に関するプロパティ
        private int _MessageChannel = 0;                         //再生対象のチャネルID
        /// <summary>
        /// Read by SetFileInfo and SetImportFileInfo and checked again on each click in the file
        /// modes; in SOUND_FILE_FROM_CHANNEL_ID mode SetChannelInfo overwrites it.
        /// </summary>
        public String WaveFile;                                 //再生対象ファイル名
        private AT_1000.SoundLogic.CSoundPlay Player;       //再生を行うクラスのオブジェクト
        /// <summary>
        /// Left unassigned, so it starts as SOUND_FILE, the enum's zero value.
        /// </summary>
        protected CSoundPlayCmp.PLAY_MODE _PlayMode;               //再生モード
        protected AT_1000.SoundLogic.CChannelLogic ChLogic;   //チャネルの情報を取得するLOGIC

        //WVAファイルのチェック結果
        public enum IMPORT_CHECK_RESULT
        {
            /// <summary>
            /// SetImportFileInfo returns OTHOR_ERROR when the file does not exist, ENABLE_FORMAT
            /// when the player cannot load it or CheckImportFormat rejects it, and ENABLE_LENGTH
            /// when the length check fails.
            /// </summary>
            NO_ERROR = 0,        //エラーなし
            ENABLE_FORMAT = 1,   //サポート外のフォーマット
            ENABLE_LENGTH = 2,   //データサイズ不正
            OTHOR_ERROR = 3      //その他のエラー
        }

        //再生ボタンをクリックした時に発生させるイベント
        public event EventHandler<PlayEventArgs> PlayClick;

        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("再生ボタンが押さた時に発生するイベント")]
        protected virtual void OnPlayClick(PlayEventArgs e)
        {
            // Passes the shared SoundPlayEventArgs field rather than e; btnPlay_Click calls it
            // with that same object, so a handler cancels the start by setting Continue to false
            // on it.
            if (PlayClick != null)
                PlayClick(this, SoundPlayEventArgs);
        }

        //再生が停止した段階で発生させるイベント
        public event EventHandler<EventArgs> SoundStop;

        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("再生が停止した時に発生するイベント")]
        protected virtual void OnStopSound(EventArgs e)
        {
            if (SoundStop != null)
            {
                SoundStop(this, e);
            }
        }

        #region プロパティ
        /// <summary>
        /// チャネルID
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("メッセージチャネル")]
        public int MessageChannel
        {
            get { return this._MessageChannel; }
            // The file is resolved only when the mode is already SOUND_FILE_FROM_CHANNEL_ID, so
            // PlayMode must be set before MessageChannel; setting the mode afterwards reads
            // channel data but does not load the file.
            set
            {
                this._MessageChannel = value;
                if (this._PlayMode == PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID)
                {
                    this.SetChannelInfo();
                }
            }
        }

        /// <summary>
        /// 再生モード
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("再生モード")]
        public PLAY_MODE PlayMode
        {
            get { return this._PlayMode; }
            set 
            {
                this._PlayMode = value;
                if (this._PlayMode == PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID)
                {
                    // If ReadChannel fails, ReadDatabase shows a dialog, but the mode stays set
                    // and later channel lookups go through the same ChLogic.
                    this.ReadDatabase();
                }
            }
        }

        /// <summary>
        /// 再生中かどうかのフラグ
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("再生中かどうかのフラグ")]
        public bool Playing
        {
            get { return Player.Playing; }
        }

        /// <summary>
        /// フォーマットID
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("フォーマットID")]
        public AT_1000.SoundLogic.CWaveHeader.FormatId FormatId
        {
            get { return this.Player.FormatInfo.FormatId; }
            set { this.Player.FormatInfo.FormatId = value; }
        }

        /// <summary>
        /// チャネル数
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("チャネル数")]
        public AT_1000.SoundLogic.CWaveHeader.ChannelNum ChannelNum
        {
            get { return this.Player.FormatInfo.ChannelNum; }
            set { this.Player.FormatInfo.ChannelNum = value; }
        }

        /// <summary>
        /// サンプリング周波数
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("サンプリング周波数")]
        public AT_1000.SoundLogic.CWaveHeader.Frequency Freaquency
        {
            get { return this.Player.FormatInfo.Frequency; }
            set { this.Player.FormatInfo.Frequency = value; }
        }

        /// <summary>
        /// 1サンプルあたりのビット数
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("1サンプルあたりのビット数")]
        public AT_1000.SoundLogic.CWaveHeader.BitPerSample BitPerSample
        {
            get { return Player.FormatInfo.BitPerSample; }
            set { Player.FormatInfo.BitPerSample = value; }
        }

        /// <summary>
        /// 再生ボタンの操作の可・不可（編集不可時の表示のため）
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("再生ボタン操作の可・不可")]
        public bool PlayButtonEnable
        {
            set 
            { 
                // Only false has an effect: it disables the button and trackbar and shows the
                // disabled-play image.
                if(!value)
                {
                    this.tbrTime.Enabled = false;
                    this.btnPlay.Enabled = false;
                    this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_再生不可;
                }
            }
            get { return this.btnPlay.Enabled; }
        }
        
        /// <summary>
        /// 録音時間
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("録音時間")]
        public int TotalTime
        {
            get { return Player.TotalTime; }
        }

        #endregion

        public CSoundPlayCmp()
        {
            InitializeComponent();
            Player = new SoundLogic.CSoundPlay();
            ChLogic = new SoundLogic.CChannelLogic();
            SoundPlayEventArgs = new PlayEventArgs();
        }

        #region コントロールのイベント
        /// <summary>
        /// 再生ボタンをクリック
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // The one button toggles: idle starts playback, playing stops it.
            if (!this.Player.Playing)
            {
                // Disabled while handlers run and playback starts so a second click cannot start
                // it twice; it is re-enabled on cancel, on success, or by FinishPlay.
                this.btnPlay.Enabled = false;

                // The args object is reused on every click, so Continue is reset here; otherwise
                // one cancel would block every later click.
                SoundPlayEventArgs.Continue = true;
                this.OnPlayClick(SoundPlayEventArgs);
                if (!SoundPlayEventArgs.Continue)
                {
                    this.btnPlay.Enabled = true;
                    return;
                }

                this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_停止;
                this.labButtonTitle.Text = "停止";
                // Locked during playback; tbrTime_ValueChanged also ignores changes while playing,
                // so timer updates never move the start position.
                this.tbrTime.Enabled = false;

                Boolean Result = false;
                switch (this._PlayMode)
                {
                    case PLAY_MODE.SOUND_FILE:
                    case PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID:
                        // No reload here: a file mode plays whatever the last SetData(WaveFile)
                        // loaded, and only if that load succeeded.
                        if (File.Exists(WaveFile) && this.Player.SetDataResult)
                        {
                            Result = this.Player.Play();
                        }
                        break;
                    case PLAY_MODE.SENTENCE_VOICE:
                    case PLAY_MODE.SENTENCE_PART_VOICE:
                        if (this.Player.SetData())
                        {
                            this.labTotalTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(this.Player.TotalTime, SoundLogic.TimeStampSetting.FLOOR);
                            Result = this.Player.Play();
                        }
                        else
                        {
                            // A sentence build failure restores the idle display without a log
                            // entry or message box.
                            this.FinishPlay();
                            this.labTotalTime.Text = "  00:00";
                            return;
                        }
                        break;
                    default:
                        // Reached only for values outside the four named modes.
                        if (this.Player.SetData())
                        {
                            Result = this.Player.Play();
                        }
                        break;
                }
                if (Result)
                {
                    // TotalTime becomes the trackbar maximum, so trackbar values, PlayTime and
                    // StartTime all share one unit.
                    this.labTotalTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(this.Player.TotalTime, SoundLogic.TimeStampSetting.FLOOR);
                    this.tbrTime.Maximum = this.Player.TotalTime;
                    this.timSoundPlay.Start();
                    this.btnPlay.Enabled = true;
                }
                else
                {
                    // On failure the player is stopped and FinishPlay resets the display, which
                    // also raises SoundStop even though playback never began.
                    Base.ProgramBase.WriteTextLog(Base.LogType.CAUTION, 768, 0, String.Format("再生に失敗しました。\r\nスピーカーの接続、再生デバイスを確認してください。\r\n{0}", Player.ErrorMessage));
                    MessageBox.Show("再生に失敗しました。\r\nスピーカーの接続、再生デバイスを確認してください。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    this.Player.Stop();
                    this.FinishPlay();
                }
            }
            else
            {
                // Stopping only disables the button and stops the player; the display reset
                // follows on the next timer tick, up to 250 ms later.
                this.StopPlaying();
            }
        }

        /// <summary>
        /// 再生時間バー(演出用)
        /// </summary>
        private void timSoundPlay_Tick(object sender, EventArgs e)
        {
            //標準の表示
            if (this.Player.Playing)
            {
                //チャネル読み上げ
                if (this._PlayMode != PLAY_MODE.SENTENCE_PART_VOICE)
                {
                    // Both values are floored so they can be compared as they would appear on
                    // screen.
                    String sPlayTime = SoundLogic.CCommonLogic.GetSoundTimeStamp(this.Player.PlayTime, SoundLogic.TimeStampSetting.FLOOR);
                    String sTotalTime = SoundLogic.CCommonLogic.GetSoundTimeStamp(this.Player.TotalTime, SoundLogic.TimeStampSetting.FLOOR);
                    // When the floored times already match, the floored text is shown; otherwise
                    // ROUND is used. This keeps rounding up near the end from showing a time
                    // beyond the total label, which is floored.
                    if (sPlayTime == sTotalTime)
                    {
                        this.labPlayTime.Text = sPlayTime;
                    }
                    else
                    {
                        this.labPlayTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(this.Player.PlayTime, SoundLogic.TimeStampSetting.ROUND);
                    }
                    // Stays within range because the trackbar maximum was set to TotalTime when
                    // playback started.
                    this.tbrTime.Value = this.Player.PlayTime;
                }
            }
            else
            {
                // The only place this control closes the player after playback ends, whether it
                // ended by itself or through StopPlaying.
                this.Player.Close();
                this.FinishPlay();
            }
        }

        /// <summary>
        /// 再生の開始ポジションを指定するスライドバー
        /// </summary>
        private void tbrTime_ValueChanged(object sender, EventArgs e)
        {
            // Only an idle change is taken as a new start position. FinishPlay's reset to 0 runs
            // while idle, so it also sets StartTime back to 0, and the next play starts from the
            // beginning.
            if (!this.Player.Playing)
            {
                this.labPlayTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(this.tbrTime.Value, SoundLogic.TimeStampSetting.FLOOR);
                this.Player.StartTime = this.tbrTime.Value;
            }
        }

        //このコンポーネントの使用、不使用で再生ボタンを制御する
        private void panSoundPlay_EnabledChanged(object sender, EventArgs e)
        {
            // Checks the user control's own Enabled, not the panel's, to pick the button image.
            if (this.Enabled)
            {
                this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_再生;
            }
            else
            {
                this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_再生不可;
            }
        }

        #endregion

        #region 公開メソッド

        //再生終了時の表示を元に戻す
        private void FinishPlay()
        {
            // SoundStop is raised before the timer stops and the labels reset.
            this.OnStopSound(EventArgs.Empty);
            this.timSoundPlay.Stop();
            this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_再生;
            this.labButtonTitle.Text = "再生";

            this.labPlayTime.Text = "  00:00";
            this.tbrTime.Value = 0;

            //センテンス再生の時はそのまま、それ以外は使用可能
            if (this._PlayMode == PLAY_MODE.SENTENCE_PART_VOICE)
            {
                this.labTotalTime.Text = "  00:00";
            }
            else
            {
                this.tbrTime.Enabled = true;
            }

            this.btnPlay.Enabled = true;
        }

        /// <summary>
        /// チャネル情報読込
        /// </summary>
        private void ReadDatabase()
        {
            // On failure the dialog shows ChLogic's error message with message number NO3.
            if (!this.ChLogic.ReadChannel())
            {
                Logic.CMessageDlg.ShowMessageDialog(this, Logic.CMessageDlg.MessageNo.NO3, 18, "AT-1000データ入力ソフト", this.ChLogic.ErrorMessage);
            }
        }

        /// <summary>
        /// チャネル情報取得
        /// </summary>
        private void SetChannelInfo()
        {
            // The channel's file name from ChLogic is appended to the sound directory, then
            // SetFileInfo loads and checks it like any other file.
            this.WaveFile = SoundLogic.CDefines.SoundDirectory + ChLogic.GetWaveFile(this._MessageChannel);
            this.SetFileInfo();
        }

        /// <summary>
        /// 通常ファイルの情報取得
        /// </summary>
        public Boolean SetFileInfo()
        {
            // Resetting to 0 before loading also resets Player.StartTime through
            // tbrTime_ValueChanged, so a new file does not start at the previous file's position.
            this.tbrTime.Value = 0;

            // Success needs both the file to exist and the player to load it; otherwise the
            // control shows the unplayable state with a zero-length bar.
            if (File.Exists(WaveFile) && this.Player.SetData(WaveFile))
            {
                this.labTotalTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(this.Player.TotalTime, SoundLogic.TimeStampSetting.FLOOR);
                this.tbrTime.Maximum = this.Player.TotalTime;

                this.btnPlay.Enabled = true;
                this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_再生;
                this.tbrTime.Enabled = true;
                return true;
            }
            else
            {
                this.tbrTime.Maximum = 0;
                this.labTotalTime.Text = "  00:00";
                this.btnPlay.Enabled = false;
                this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_再生不可;
                this.tbrTime.Enabled = false;
                return false;
            }
        }

        /// <summary>
        /// インポートファイルの情報取得
        /// </summary>
        public IMPORT_CHECK_RESULT SetImportFileInfo()
        {
            this.tbrTime.Value = 0;
            // Stays OTHOR_ERROR only when the file does not exist; each other failure overwrites
            // it.
            IMPORT_CHECK_RESULT Result = IMPORT_CHECK_RESULT.OTHOR_ERROR;

            if (File.Exists(WaveFile))
            {
                if (Player.SetData(WaveFile))
                {
                    if (CheckImportFormat(Player.FormatInfo))
                    {
                        //最大300秒までチェック
                        if (SoundLogic.CCommonLogic.CheckLength(Player.FormatInfo, 300))
                        {
                            this.labTotalTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(this.Player.TotalTime, SoundLogic.TimeStampSetting.FLOOR);
                            this.tbrTime.Maximum = this.Player.TotalTime;

                            this.btnPlay.Enabled = true;
                            this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_再生;
                            this.tbrTime.Enabled = true;
                            return IMPORT_CHECK_RESULT.NO_ERROR;
                        }
                        else
                        {
                            Result = IMPORT_CHECK_RESULT.ENABLE_LENGTH;
                        }
                    }
                    else
                    {
                        Result = IMPORT_CHECK_RESULT.ENABLE_FORMAT;
                    }
                }
                else
                {
                    Result = IMPORT_CHECK_RESULT.ENABLE_FORMAT;
                }
            }

            // Every failure path ends here, leaving the control unplayable with a zero-length bar.
            this.tbrTime.Maximum = 0;
            this.labTotalTime.Text = "  00:00";
            this.btnPlay.Enabled = false;
            this.btnPlay.BackgroundImage = Properties.Resources.AT1000音声操作_再生不可;
            this.tbrTime.Enabled = false;
            return Result;
        }

        /// <summary>
        /// 再生中の再生を停止
        /// </summary>
        public void StopPlaying()
        {
            // The button stays disabled until FinishPlay, which runs from the timer tick once the
            // player no longer reports playing.
            this.btnPlay.Enabled = false;
            this.Player.Stop();
        }

        /// <summary>
        /// 取り込みファイルのフォーマットチェック
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        private Boolean CheckImportFormat(AT_1000.SoundLogic.CDefines.FORMAT_INFO format)
        {
            // Audio with no data length is rejected whatever its format.
            if (format.SoundDataLength > 0)
            {
                switch (format.FormatId)
                {
                    case SoundLogic.CWaveHeader.FormatId.PCM:
                        // PCM is accepted only at the F44 rate with 16-bit samples; any channel
                        // count is allowed.
                        if (format.Frequency == SoundLogic.CWaveHeader.Frequency.F44 && format.BitPerSample == SoundLogic.CWaveHeader.BitPerSample.B16)
                        {
                            return true;
                        }
                        break;
                    case SoundLogic.CWaveHeader.FormatId.MU_LAW:
                        // MU_LAW is accepted only at the F8 rate with 8-bit mono samples; any
                        // other format ID is rejected.
                        if (format.Frequency == SoundLogic.CWaveHeader.Frequency.F8 && format.BitPerSample == SoundLogic.CWaveHeader.BitPerSample.B8 && format.ChannelNum == SoundLogic.CWaveHeader.ChannelNum.MONORAL)
                        {
                            return true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// 再生時間バーの有効・無効と表示リセット設定
        /// </summary>
        /// <param name="enable">スクロールバー有効無効</param>
        public void TimeBarReset(Boolean enable)
        {
            this.tbrTime.Enabled = enable;

            // Only disabling clears the bar and both time labels; enabling leaves the current
            // display as it is.
            if (this.tbrTime.Enabled == false)
            {
                this.tbrTime.Value = 0;
                this.labTotalTime.Text = "  00:00";
                this.labPlayTime.Text = "  00:00";
            }
        }
        #endregion
    }
  

    public class PlayEventArgs : EventArgs
    {
        /// <summary>
        /// Set to true by btnPlay_Click before PlayClick is raised; a handler sets it to false to
        /// stop playback from starting.
        /// </summary>
        public Boolean Continue;

        public PlayEventArgs()
        {
            Continue = true;
        }
    }
}
