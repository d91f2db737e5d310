/*
 * Lets the user write speech text, mark accent and pause tags on it, hear it synthesized, and
 * write the resulting voice into the selected channel's sound file. A single CVoiceCreateLogic
 * instance holds the tag list, the settings table and the dictionary state; the handlers edit or
 * read that shared object, and the custom text box draws its tags from it. The constructor
 * disables the synthesis controls and starts a background load of the voice library, and they are
 * enabled when that load reports success. ChannelSpeechText keeps the tagged text last stored for
 * the selected channel, and grid selection changes compare the editor against it to warn about
 * unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AT_1000.SoundLogic;
using SoundApp.SoundLogic;
using AT_1000.Control;
using AT_1000.Database;
using SoundApp.Control;
using VoiceText;
using AT_1000.Base;
using System.IO;

namespace SoundApp
{
    public partial class frmVoiceCreate : frmSoundBase
    {
        /// <summary>
        /// アクセント強弱コンボボックス初期値
        /// </summary>
        private const int DEFAULT_SELECTED_INDEX_ACCENT = 2;

        /// <summary>
        /// ポーズ間隔コンボボックス初期値
        /// </summary>
        private const int DEFAULT_SELECTED_INDEX_PAUSE = 3;

        /// <summary>
        /// 音声フォーマット
        /// </summary>
        private const int VOICE_FORMAT = 21;

        /// <summary>
        /// HOYAライブラリディレクトリ
        /// </summary>
        private const string VOICE_DB_DIRECTORY = ".\\VoiceDB";

        /// <summary>
        /// VoiceTextライセンス
        /// </summary>
        private const string VOICE_TEXT_LICENSE = "YOUR_VOICETEXT_LICENSE_KEY";

        /// <summary>
        /// 設定データベースパスワード
        /// </summary>
        private const string SETTING_DB_PASSWORD = "YOUR_DB_PASSWORD";

        /// <summary>
        /// 設定エクスポートファイル名
        /// </summary>
        private const string SETTING_FILE_NAME = "at-1000_voice.db";

        /// <summary>
        /// 辞書エクスポートファイル名
        /// </summary>
        private const string DICTIONARY_FILE_NAME = "VoiceCreateDic.csv";

        /// <summary>
        /// 文章一覧エクスポートファイル名
        /// </summary>
        private const string SENTENCE_FILE_NAME = "VoiceSentence.xml";

        /// <summary>
        /// VoiceCreateロジック
        /// </summary>
        private CVoiceCreateLogic VCLogic;

        /// <summary>
        /// 話者
        /// </summary>
        private AT_1000.SoundLogic.CDefines.Talker Talker;

        /// <summary>
        /// チャンネル読上文章
        /// </summary>
        private string ChannelSpeechText;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmVoiceCreate() : base()
        {
            // Must run first, because every control set up below is created here, and
            // tbhSpeechText gets its designer default of an empty SpeechText, which the combo box
            // handlers below depend on.
            InitializeComponent();

            // メニューボタンの初期化
            this.SoundMenu.SelectedButton = Control.CSoundMenu.SoundFunc.Func_VoiceCreate;

            // シナリオ割付先コンボボックス初期化（チャンネル一覧選択チャンネルを選択）
            this.ShowChannelCmb(this.cmbChannel);

            // Voice Text API初期化
            this.VCLogic = new CVoiceCreateLogic();

            // 話者
            this.Talker = CDefines.Talker.HOYA;

            // サンプリング番号
            this.Format = (AT_1000.SoundLogic.CWaveHeader.FormatFlag)VOICE_FORMAT;

            // チャンネル読上文章
            this.ChannelSpeechText = ""; 
            
            // VoiceCreate設定情報取得
            if (this.VCLogic.ReadSetting() == false)
            {
                // A failed settings read only shows the message. Construction carries on with
                // whatever SetTbl the logic object holds, and GetPauseLength later reads its pause
                // keys from that table.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateSettingReadError, this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error);
            }

            // アクセント強弱、ポーズ間隔コンボボックス初期設定
            this.cmbAccent.SelectedIndex = DEFAULT_SELECTED_INDEX_ACCENT;
            // Both assignments raise SelectedIndexChanged, but the handlers return at once because
            // SpeechText is still empty, so no tag is created. In the designer item lists, index 2
            // of cmbAccent is 標準 and index 3 of cmbPause is 削除.
            this.cmbPause.SelectedIndex = DEFAULT_SELECTED_INDEX_PAUSE;

            // HOYA再生コントロール不活性化
            this.SoundPlayCmp.Enabled = false;

            // HOYAボタンの不活性化
            this.btnChannelSave.Enabled = false;
            // These stay disabled until bgwReadVoiceData_RunWorkerCompleted sees a successful
            // library load. They are enabled only by that success branch or by SetControlActive.
            this.btnDictionary.Enabled = false;
            this.btnSetting.Enabled = false;

            // 再生時間表示初期化
            this.SoundPlayCmp.TimeBarReset(false);

            // チャンネル一覧値変更EH
            this.dgvChannel.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
            // One handler serves all three grids, and it acts only on edits to column 2 of a data
            // row.
            this.dgvChannelTab1.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
            this.dgvChannelTab2.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);

            // チャンネル一覧選択変更EH
            this.dgvChannel.SelectionChanged += dgvChannel_SelectionChanged;
            // Also attached to all three grids. cmbChannel_SelectedIndexChanged detaches and
            // reattaches exactly these three subscriptions, so a new grid must be added in both
            // places.
            this.dgvChannelTab1.SelectionChanged += dgvChannel_SelectionChanged;
            this.dgvChannelTab2.SelectionChanged += dgvChannel_SelectionChanged;

            // チャンネル一覧タブ変更時EH
            this.tabChannelList.SelectedIndexChanged += tabChannelList_SelectedIndexChanged;

            // HOYAライブラリ取得中はマウスカーソルを砂時計に変更
            this.Cursor = Cursors.WaitCursor;

            // バックグラウンド処理
            this.bgwReadVCLibrary.RunWorkerAsync();
        }

        /// <summary>
        /// フォームクローズ時
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">FormClosingEventArgs型</param>
        private void frmVoiceCreate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ユーザー文章読上中の場合、停止する
            if ((this.SoundPlayCmp.Playing))
            {
                // Stops preview playback before the form goes away. Deleting the temporary file
                // and restoring the controls is done in SoundPlayCmp_SoundStop when the player
                // raises SoundStop.
                this.SoundPlayCmp.StopPlaying();
            }
        }

        /// <summary>
        /// バックグラウンド処理（HOYAライブラリチェック・設定＆辞書取得）
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">DoWorkEventArgs型</param>
        private void bgwReadVoiceData_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no control. It only loads the library for
            // Talker from VOICE_DB_DIRECTORY and returns the bool that RunWorkerCompleted casts
            // back from e.Result.
            e.Result = this.VCLogic.LoadVoiceText(Talker, VOICE_DB_DIRECTORY, VOICE_TEXT_LICENSE);
        }

        /// <summary>
        /// バックグラウンド処理終了（HOYAライブラリチェック・設定＆辞書取得）
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">RunWorkerCompletedEventArgs型</param>
        private void bgwReadVoiceData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // マウスカーソルを矢印に戻す
            this.Cursor = Cursors.Default;

            // False here means LoadVoiceText could not load the library, and VCLogic.ErrorMessage
            // holds the detail.
            if ((bool)e.Result == false)
            {
                // ライブラリチェック結果エラー（ファイル無・破損・ディレクトリ無等）
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_HoyaLibraryReadError, this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                // Returning here leaves SoundPlayCmp, btnChannelSave, btnDictionary and btnSetting
                // disabled, so no synthesis can start from them.
                return;
            }
            else
            {
                // 設定を適用する
                this.VCLogic.SetVoiceTextParam(this.Talker);

                // 辞書ファイル読込
                if (this.VCLogic.LoadUserDictionary() == false)
                {
                    // A dictionary failure does not stop start-up. After the message the file is
                    // removed, and synthesis is still enabled below.
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError, this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error);

                    // 辞書ファイルが破損している可能性があるので、辞書ファイルを削除する
                    if (File.Exists(CDefines.DictionaryFile))
                    {
                        // Removing the file means later loads, here or in btnDictionary_Click, do
                        // not read the same unreadable file again.
                        File.Delete(CDefines.DictionaryFile);
                    }
                }

                // HOYA再生コントロール活性化
                this.SoundPlayCmp.Enabled = true;

                // HOYAボタン活性化
                this.btnChannelSave.Enabled = true;
                // These are enabled only after SetVoiceTextParam has applied the settings to the
                // library.
                this.btnDictionary.Enabled = true;
                this.btnSetting.Enabled = true;

                return;
            }
        }

        /// <summary>
        /// イベント処理（チャンネル一覧値変更）
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">DataGridViewCellEventArgs型</param>
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // シナリオ割付チャンネルコンボボックスの表示文字列を更新する
            if ((e.ColumnIndex == 2) && (e.RowIndex >= 0))
            {
                // シナリオ割付チャンネルコンボボックス初期化（チャンネル一覧選択チャンネルを選択）
                this.ShowChannelCmb(this.cmbChannel);

                // シナリオ割付チャンネルコンボボックス選択的変更EH削除
                this.cmbChannel.SelectedIndexChanged -= new EventHandler(cmbChannel_SelectedIndexChanged);

                // 「▲」を「待機中」に変えたので選択位置が変化しているため、再度初期化を行う
                this.cmbChannel.SelectedIndex = this.GetSelectedIndex();
                
                // シナリオ割付チャンネルコンボボックス選択的変更EH再登録
                this.cmbChannel.SelectedIndexChanged += new EventHandler(cmbChannel_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// イベント処理（チャンネル一覧選択変更）
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">EventArgs型</param>
        private void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {
            // 保存未の文章がある場合
            if (!(this.ChannelSpeechText.Equals(this.VCLogic.InsertTag(this.tbhSpeechText.SpeechText))))
            {
                // 選択行のチャンネル情報が変更された時の未保存確認画面を出す
                if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceChange,
                        this.Text, (int)CMessageDialog.Button.Button_YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    // シナリオ割付チャンネルコンボボックス通常化処理
                    this.cmbChannel_SelectedIndexChanged(this.cmbChannel, e);
                    // cmbChannel has not been updated yet and still names the previous channel.
                    // Running its handler moves the grid selection back to that channel with the
                    // grid handlers detached, and the editor keeps its unsaved text.
                    return;
                }
            }

            // シナリオ割付チャンネルコンボボックス初期化（選択中のチャンネルID表示）
            this.cmbChannel.SelectedIndex = this.GetSelectedIndex();

            // Sets rdbEnableRec or rdbDisableRec for the newly selected channel before its text is
            // loaded.
            this.SetRecRadio(this.SelectedChannelId, this.rdbEnableRec, this.rdbDisableRec);

            // HOYAで作成した音声の場合、読上文章テキスト・タグ情報を取得して画面に反映
            if ((ChLogic.GetHoyaFlag(this.SelectedChannelId)) == (int)CWaveHeader.HoyaFlag.HOYA)
            {
                // The sentence and its tags are read back from the channel's own sound file under
                // CDefines.SoundDirectory, not from the sentence XML file.
                string Path = CDefines.SoundDirectory + ChLogic.GetWaveFile(this.SelectedChannelId);

                // Tmp holds the sentence data stored with the sound file. Both the plain text and
                // the tag list are parsed from it below.
                string Tmp = CSoundFileRead.ReadSentenceAt(Path);

                CSentenceFileLogic XMLFile = new CSentenceFileLogic();

                string Sentence = "";

                // The list is emptied before the read, so only the newly selected channel's tags
                // remain in it.
                VCLogic.VtmlTagList.Clear();

                XMLFile.ReadFileSentenceText(Tmp, ref Sentence);
                // The list is passed by ref, so ReadFileSentenceTag works on VCLogic's own list,
                // which the text box then draws from.
                XMLFile.ReadFileSentenceTag(Tmp, ref VCLogic.VtmlTagList);

                // The text is set before the tags are drawn, so DrawTagPicture places the tags
                // against the new text.
                this.tbhSpeechText.SpeechText = Sentence;

                this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                // OldSentence gets the plain text. ChannelSpeechText gets the tagged form from
                // InsertTag, the same form the unsaved-edit check at the top of this handler
                // builds from the text box.
                this.VCLogic.OldSentence = Sentence;
                this.ChannelSpeechText = this.VCLogic.InsertTag(Sentence);
            }
            // HOYAで作成した音声以外の場合
            else
            {
                // タグ情報初期化
                this.VCLogic.VtmlTagList.Clear();

                // 読上文章テキスト初期化
                this.tbhSpeechText.SpeechText = "";

                // 読上文章タグ余白ピクチャー初期化
                this.tbhSpeechText.ClearTagPicture();

                // The baseline is reset to the empty string, along with the emptied tag list and
                // editor.
                this.ChannelSpeechText = "";
            }

            // カーソル行を一行目に設定
            this.tbhSpeechText.CursorSetTopLine();

            // 再生時間表示初期化
            this.SoundPlayCmp.TimeBarReset(false);

            ((DataGridView)sender).Focus();
        }

        /// <summary>
        /// イベント処理（シナリオ割付チャンネルコンボボックス）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three subscriptions are removed so the row selection made by ShowChannelSelect
            // does not re-enter dgvChannel_SelectionChanged, which would prompt about unsaved text
            // and reload the editor. Removing with a new delegate works because delegates for the
            // same method on the same instance compare equal.
            this.dgvChannel.SelectionChanged -= new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged -= new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged -= new System.EventHandler(this.dgvChannel_SelectionChanged);

            // チャンネル一覧が割付待機中、割込割付中の場合、選択行を最大8行まで移動させる
            this.ShowChannelSelect(((ComboBox)sender).SelectedIndex);

            // Re-added after the selection move, so each grid again has one subscription, as it
            // had before the removal.
            this.dgvChannel.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
        }

        /// <summary>
        /// イベント処理（チャンネル一覧タブ変更時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void tabChannelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens while the tabbed channel view is hidden.
            if (this.ChannelListTabVisible == true)
            {
                // Index 0 is the first tab, served by dgvChannelTab1. Any other index selects in
                // dgvChannelTab2.
                if (((TabControl)sender).SelectedIndex == 0)
                {
                    // Selecting row 0 raises that grid's SelectionChanged, which runs the
                    // unsaved-edit check and loads that channel. The grid must hold at least one
                    // row.
                    dgvChannelTab1.Rows[0].Selected = true;
                }
                else
                {
                    dgvChannelTab2.Rows[0].Selected = true;
                }
                // Rebuilds cmbChannel after the row 0 selection above.
                this.ShowChannelCmb(this.cmbChannel);
            }
        }

        /// <summary>
        /// イベント処理（『割付』ボタン押下時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnChannelSave_Click(object sender, EventArgs e)
        {
            // はい
            if (this.ShowDialogChannelOverwrite() == DialogResult.Yes)
            {
                // 文章内容の有無・空白改行チェック
                if (!(String.IsNullOrEmpty(this.tbhSpeechText.SpeechText)) && !(CCommonLogic.IsOnlySpaceAndLineEnd(this.tbhSpeechText.SpeechText)))
                {
                    // マウスカーソルを砂時計に
                    this.Cursor = Cursors.WaitCursor;

                    // SentenceFile is used only later, where WriteFileSentence builds the sentence
                    // data that CopyRawFileToPrivateFile stores with the voice.
                    CSentenceFileLogic SentenceFile = new CSentenceFileLogic();
                    // This tagged text is what gets synthesized. After a successful save it also
                    // becomes the new ChannelSpeechText baseline.
                    string Text = this.VCLogic.InsertTag(this.tbhSpeechText.SpeechText);

                    // HOYA音声作成→一時保存ファイルに作成
                    if (this.VCLogic.CreateVoiceToRawFile(Text, CDefines.TempVoiceFile, Format) == false)
                    {
                        // HOYA音声作成失敗
                        this.Cursor = Cursors.Default;
                        // Creation failed, and the channel's sound file and list entry are left
                        // unchanged.
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateError, this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                    }
                    else
                    {
                        // The temporary file is opened only to read its size. It is closed again
                        // before the checks, so File.Delete below can remove it.
                        System.IO.FileStream TempFs = new System.IO.FileStream(CDefines.TempVoiceFile, System.IO.FileMode.Open);

                        long Length = TempFs.Length;

                        TempFs.Close();
                        TempFs.Dispose();

                        // VoiceText仕様で14秒以上は作成できないとのことなので、その対応
                        if (Length > 2400000)
                        {
                            // Anything above 2400000 bytes is rejected. A 2400001-byte file stops
                            // here, while a file of exactly 2400000 bytes goes on to the empty
                            // check.
                            this.Cursor = Cursors.Default;
                            CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_MaxLengthError, this.Text, (int)CMessageDialog.Icon.Information);
                            // The stream was already closed above, so these calls have no further
                            // effect.
                            TempFs.Close();
                            TempFs.Dispose();

                            // 一時作成ファイルを削除する
                            File.Delete(CDefines.TempVoiceFile);

                            // Returning before CopyRawFileToPrivateFile leaves the channel's sound
                            // file and list entry unchanged.
                            return;
                        }

                        // レコード長1024バイトごとで作成するので、文字数が無い等でレコード長が1024バイト以下しかない場合音声が作成されず、
                        // ファイルサイズが0バイトの場合があるため、エラーで返す
                        if (Length == 0)
                        {
                            this.Cursor = Cursors.Default;
                            // A zero-byte file is rejected the same way: the temporary file is
                            // removed and the channel is left untouched.
                            CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_NoVoiceError, this.Text, (int)CMessageDialog.Icon.Information);
                            TempFs.Close();
                            TempFs.Dispose();

                            // 一時作成ファイルを削除する
                            File.Delete(CDefines.TempVoiceFile);

                            return;
                        }

                        // チャンネル保存ディレクトリのファイルに書込
                        if (this.VCLogic.CopyRawFileToPrivateFile(CDefines.TempVoiceFile,
                                                                CDefines.SoundDirectory + ChLogic.GetWaveFile(this.SelectedChannelId),
                                                                this.SelectedChannelId,
                                                                this.Format,
                                                                SentenceFile.WriteFileSentence(this.tbhSpeechText.SpeechText, this.VCLogic.VtmlTagList)) == false)
                        {
                            // 音声作付け失敗
                            this.Cursor = Cursors.Default;
                            // ChannelSpeechText is not updated on this failure, so the text still
                            // differs from the channel's stored baseline. Control then falls
                            // through to the temporary file deletion below.
                            CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateError, this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                        }
                        else
                        {
                            // 録音応答フラグ
                            int RecId = 0;
                            // The answer-record type stored for the channel follows the radio
                            // pair: rdbEnableRec gives 有効, and rdbDisableRec gives 無効.
                            if (this.rdbEnableRec.Checked)
                            {
                                RecId = (int)Data.DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.有効;
                            }
                            else
                            { 
                                RecId = (int)Data.DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.無効;
                            }

                            // シナリオ登録
                            ChLogic.UpdateChannelList(this.SelectedChannelId, this.VCLogic.CreateLength, (int)CWaveHeader.HoyaFlag.HOYA, (int)CDefines.TrueOrFalse.FLAG_TRUE, (int)Format, RecId);

                            // 録音メッセージテーブル更新
                            this.UpdateMessageTbl();

                            // 現在の読上文章格納
                            // It is set before the grids are redrawn, since a SelectionChanged
                            // raised by the redraw compares the text against it.
                            this.ChannelSpeechText = Text;

                            // チャンネル一覧表示
                            this.ShowListView();

                            // Repaints at once after the list redraw, before the temporary file is
                            // deleted and the cursor is restored.
                            this.Refresh();
                        }

                        // 一時作成ファイルを削除する
                        File.Delete(CDefines.TempVoiceFile);
                    }
                }
                else
                {
                    // 本文用テキストが入力されていない場合
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_TextNullError, this.Text, (int)CMessageDialog.Icon.Information);
                }

                // マウスカーソルを矢印に
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// イベント処理（アクセント強弱コンボボックス）
        /// </summary>
        private void cmbAccent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 読上文章テキストが設定されているか
            if (!(String.IsNullOrEmpty(this.tbhSpeechText.SpeechText)))
            {
                // 選択開始位置
                int SelectStart = this.tbhSpeechText.CursorIndex;
                // 選択終了位置
                int SelectEnd = (SelectStart + this.tbhSpeechText.SelectionLength);
                // アクセントレベル取得
                CTagListElement.AccentLevel Level = this.GetAccentLevel(this.cmbAccent.SelectedIndex);

                // 既存タグ削除
                if (SelectStart != SelectEnd)
                {
                    // 選択範囲のレベルタグを削除
                    this.VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_ACCENT, SelectStart, SelectEnd);

                    // 「標準」じゃない場合
                    if (Level != CTagListElement.AccentLevel.Standard)
                    {
                        // タグ情報追加
                        this.VCLogic.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, (int)Level, SelectStart, SelectEnd, CTagListElement.PauseTypeList.NON);
                    }

                    // 読上文章タグ余白ピクチャー登録処理
                    this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                    // 再生時間表示更新
                    this.SoundPlayCmp.TimeBarReset(false);
                }
            }
        }

        /// <summary>
        /// イベント処理（ポーズ間隔コンボボックス）
        /// </summary>
        private void cmbPause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 読上文章テキスト本文入力があるか
            if (!String.IsNullOrEmpty(this.tbhSpeechText.SpeechText))
            {
                // 選択開始位置
                int SelectStart = this.tbhSpeechText.CursorIndex;
                // 選択終了位置
                int SelectEnd = (SelectStart + this.tbhSpeechText.SelectionLength);
                // ポーズ間隔
                int Length = this.GetPauseLength(this.cmbPause.SelectedIndex);
                // ポーズタイプ
                CTagListElement.PauseTypeList Type = (CTagListElement.PauseTypeList)this.cmbPause.SelectedIndex;

                // 選択している場合（選択終了文字まで削除する）
                if (Length == CTagListElement.NON_VALUE && this.tbhSpeechText.SelectionLength != 0)
                {
                    // When GetPauseLength returns NON_VALUE and text is selected, each position
                    // from SelectStart through SelectEnd inclusive is cleared. For example, start
                    // 3 with length 2 gives SelectEnd 5, and pause tags at 3, 4 and 5 are deleted.
                    // With a real pause length, the else branch replaces the tag at SelectStart
                    // only, even when a range is selected.
                    for (int i = SelectStart; i <= SelectEnd; i++)
                    {
                        // ポーズタグ削除
                        this.VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_PAUSE, i, -1);
                    }
                }
                else
                {
                    // ポーズタグ削除
                    this.VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_PAUSE, SelectStart, -1);

                    // ポーズ時間「削除」以外は追加する
                    if (Length != CTagListElement.NON_VALUE)
                    {
                        // ポーズタグ追加
                        this.VCLogic.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, Length, SelectStart, -1, Type);
                    }
                }

                // 読上文章タグ余白ピクチャー登録処理
                this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                // 再生時間表示更新
                this.SoundPlayCmp.TimeBarReset(false);
            }
        }

        /// <summary>
        /// イベント処理（読上文章テキスト編集変更時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">TextInputEventArgs型</param>
        private void tbhSpeechText_SpeechTextInput(object sender, TextInputEventArgs e)
        {
            // タグ情報更新
            if (this.tbhSpeechText.SpeechText.Equals(""))
            {
                // An emptied text box drops every tag instead of passing an edit position to
                // UpdateTag.
                this.VCLogic.ClearTag();
            }
            else
            {
                // UpdateTag gets the new text and the cursor index shifted by the event's
                // CharOffset, which it uses to adjust the stored tags.
                this.VCLogic.UpdateTag(tbhSpeechText.SpeechText, tbhSpeechText.CursorIndex + e.CharOffset);
            }

            // 読上文章タグ余白ピクチャー登録処理
            this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

            // 再生時間表示更新
            this.SoundPlayCmp.TimeBarReset(false);
        }

        /// <summary>
        /// イベント処理（読上文章テキストコピー時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">TextCopyEventArgs型</param>
        private void tbhSpeechText_SpeechTextCopy(object sender, TextCopyEventArgs e)
        {
            // コピー情報更新
            this.VCLogic.CopyTag(e.StartIndex, e.CopyCharNum);
        }

        /// <summary>
        /// イベント処理（読上文章テキストペースト時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">TextPasteEventArgs型</param>
        private void tbhSpeechText_SpeechTextPaste(object sender, TextPasteEventArgs e)
        {
            // タグ情報更新
            this.VCLogic.PasteTag(e.InsertIndex, e.InsertCharNum);

            // 読上文章タグ余白ピクチャー登録処理
            this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
        }

        /// <summary>
        /// イベント処理（読上文章テキストタグ余白描画箇所右クリック時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void tbhSpeechText_SpeechPictureRightClick(object sender, EventArgs e)
        {
            // Shows the tag details for the right-clicked character as a tooltip. It appears at
            // the mouse position, converted to this form's client coordinates, for 1500 ms.
            this.tipPause.Show(this.VCLogic.GetTagInfo(this.tbhSpeechText.RightClickCharIndex), this, this.PointToClient(MousePosition), 1500);
        }

        /// <summary>
        /// イベント処理（読上文章テキスト内行選択変更時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void tbhSpeechText_SelectionChangedSpeechText(object sender, EventArgs e)
        {
            // 読上文章テキスト選択時
            if (this.tbhSpeechText.SelectionLength > 0)
            {
                // 再生時間表示更新
                this.SoundPlayCmp.TimeBarReset(false);
            }
        }

        /// <summary>
        /// イベント処理（HOYA再生ボタン押下時）
        /// </summary>
        private void SoundPlayCmp_PlayClick(object sender, AT_1000.Control.PlayEventArgs e)
        {
            // Text that is empty, or only spaces and line ends, is refused before any synthesis.
            if (!(String.IsNullOrEmpty(this.tbhSpeechText.SpeechText)) && !(CCommonLogic.IsOnlySpaceAndLineEnd(this.tbhSpeechText.SpeechText)))
            {
                // マウスカーソルを砂時計に
                this.Cursor = Cursors.WaitCursor;

                string sText;

                // With a selection, only CursorIndex plus SelectionLength characters are tagged
                // and synthesized, and the player switches to SENTENCE_PART_VOICE. Otherwise the
                // full text plays in SENTENCE_VOICE mode.
                if (this.tbhSpeechText.SelectionLength != 0)
                {
                    // 再生モードがSelect（Paragraph or Sentence or Word）の場合、選択文字で再生
                    sText = this.VCLogic.InsertTag(this.tbhSpeechText.SpeechText, this.tbhSpeechText.CursorIndex, this.tbhSpeechText.SelectionLength);
                    this.SoundPlayCmp.PlayMode = CSoundPlayCmp.PLAY_MODE.SENTENCE_PART_VOICE;
                    // The time bar is reset only for part playback. Full playback keeps the
                    // current display.
                    this.SoundPlayCmp.TimeBarReset(false);
                }
                else
                {
                    // 再生モードがAll（Paragraph or Sentence or Word）の場合、全文を再生
                    sText = this.VCLogic.InsertTag(this.tbhSpeechText.SpeechText);
                    this.SoundPlayCmp.PlayMode = CSoundPlayCmp.PLAY_MODE.SENTENCE_VOICE;
                }

                // HOYA作成 一時ファイル
                if (this.VCLogic.CreateVoiceToRawFile(sText, CDefines.TempVoiceFile, Format) == false)
                {
                    // HOYA作成失敗
                    this.Cursor = Cursors.Default;
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateError, this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                    // e.Continue is set false on every path that rejects the text or the file. It
                    // is left untouched when playback goes ahead.
                    e.Continue = false;

                    // Restores every control that SetControlActive lists, the same state as after
                    // a finished playback.
                    this.SetControlActive();
                }
                else
                {
                    // 再生前にファイル情報を確認
                    System.IO.FileStream tempFs = new System.IO.FileStream(CDefines.TempVoiceFile, System.IO.FileMode.Open);

                    // The same 2400000-byte limit as in btnChannelSave_Click, checked here before
                    // playback.
                    if (tempFs.Length > 2400000)
                    {
                        // VoiceText仕様で14秒以上は作成できないとのことなので、その対応
                        this.Cursor = Cursors.Default;
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_MaxLengthError, this.Text, (int)CMessageDialog.Icon.Information);
                        e.Continue = false;

                        this.SetControlActive();
                    }
                    else
                    {
                        // The file is accepted, so the controls are locked for playback. They stay
                        // locked until SoundPlayCmp_SoundStop calls SetControlActive.
                        this.SetControlNonActive();
                    }

                    // The size-check stream is closed whichever branch the size check took.
                    tempFs.Close();
                    tempFs.Dispose();
                }

                // マウスカーソルを矢印に
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                // 本文用テキストが入力されていない場合
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_TextNullError, this.Text, (int)CMessageDialog.Icon.Information);
                e.Continue = false;
                return;
            }
        }

        /// <summary>
        /// イベント処理（HOYA再生停止時）
        /// </summary>
        private void SoundPlayCmp_SoundStop(object sender, EventArgs e)
        {
            // 一時作成ファイル削除
            if (System.IO.File.Exists(CDefines.TempVoiceFile))
            {
                // Removes the preview file written by CreateVoiceToRawFile, if it still exists.
                File.Delete(CDefines.TempVoiceFile);
            }

            this.SetControlActive();

            return;
        }

        /// <summary>
        /// イベント処理（『文章一覧』ボタン押下時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnReadSentence_Click(object sender, EventArgs e)
        {
            // Opens the modal sentence picker in Select mode. It is disposed at the end whatever
            // the result.
            frmSentenceSelect f = new frmSentenceSelect();
            f.Mode = frmSentenceSelect.ViewMode.Select;

            f.ShowDialog();

            if (f.DialogResult == DialogResult.OK)
            {
                // 画面ワールド番号,チャンネル名称に反映
                this.tbhSpeechText.SpeechText = f.SelectedSentenceText;
                this.VCLogic.OldSentence = f.SelectedSentenceText;
                // The dialog's tag list object replaces VCLogic's list, so later tag edits act on
                // it. ChannelSpeechText is not changed, so the loaded sentence is compared against
                // the current channel's stored text on the next selection change.
                this.VCLogic.VtmlTagList = f.SelectedSentenceTag;

                // 読上文章タグ余白ピクチャー登録処理
                this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                // カーソル行を一行目に設定
                this.tbhSpeechText.CursorSetTopLine();

                // 再生時間表示更新
                this.SoundPlayCmp.TimeBarReset(false);
            }

            f.Dispose();
        }

        /// <summary>
        /// イベント処理（『テンプレート』ボタン押下時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnReadTemplate_Click(object sender, EventArgs e)
        {
            frmSentenceSelect f = new frmSentenceSelect();
            // Same flow as btnReadSentence_Click, with the picker in Template mode.
            f.Mode = frmSentenceSelect.ViewMode.Template;

            f.ShowDialog();

            if (f.DialogResult == DialogResult.OK)
            {
                // 画面ワールド番号,チャンネル名称に反映
                this.tbhSpeechText.SpeechText = f.SelectedSentenceText;
                this.VCLogic.OldSentence = f.SelectedSentenceText;
                this.VCLogic.VtmlTagList = f.SelectedSentenceTag;

                // 読上文章タグ余白ピクチャー登録処理
                this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                // カーソル行を一行目に設定
                this.tbhSpeechText.CursorSetTopLine();

                // 再生時間表示更新
                this.SoundPlayCmp.TimeBarReset(false);
            }

            f.Dispose();
        }

        /// <summary>
        /// イベント処理（『文章保存』ボタン押下時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnSaveSentence_Click(object sender, EventArgs e)
        {
            // 本文用テキストが入力されていない場合
            if (!(String.IsNullOrEmpty(this.tbhSpeechText.SpeechText)) && !(CCommonLogic.IsOnlySpaceAndLineEnd(this.tbhSpeechText.SpeechText)))
            {
                // 文章保存専用画面表示
                frmSentenceTitle f = new frmSentenceTitle();

                // Asks for a title. Cancelling skips saving and only disposes the dialog.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // 文章ファイル（XML）読込
                    CSentenceFileLogic XMLFile = new CSentenceFileLogic();

                    // An unreadable sentence file is reported, and CreateNewFile starts a new one,
                    // so the user sentence can still be written.
                    if (XMLFile.OpenSentenceFile(CDefines.SentenceFile) == false)
                    {
                        // 文章ファイル（XML）読込失敗
                        // エラー表示のみで続行。XMLファイルが壊れていてもユーザー文章保存は可能とする。
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, XMLFile.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                        XMLFile.CreateNewFile(CDefines.SentenceFile);
                    }

                    // ユーザー文章保存
                    if (XMLFile.WriteUserSentence(f.SentenceTitle, this.tbhSpeechText.SpeechText, VCLogic.VtmlTagList) == false)
                    {
                        // ユーザー文章領域に空きが無い

                        // エラー表示
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceMax, this.Text, (int)CMessageDialog.Icon.Information);

                        // 文章一覧表示（文章選択モードでModal起動モード）
                        frmSentenceSelect f3 = new frmSentenceSelect(f.SentenceTitle, this.tbhSpeechText.SpeechText, this.VCLogic.VtmlTagList);

                        // SaveFile is not called on this path, so this method writes nothing to
                        // the sentence file. The list form receives the pending title, text and
                        // tags.
                        f3.ShowDialog();

                        f3.Dispose();
                    }
                    else
                    {
                        // ユーザー文章保存 成功
                        XMLFile.SaveFile(CDefines.SentenceFile);

                        // 文章保存完了メッセージ
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceSave, this.Text, (int)CMessageDialog.Icon.Information);
                    }
                }

                f.Dispose();
                return;
            }
            else
            {
                // テキスト入力なしメッセージ
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_TextNullError, this.Text, (int)CMessageDialog.Icon.Information);
                return;
            }
        }

        /// <summary>
        /// イベント処理（『詳細設定』ボタン）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            //詳細設定
            frmVoiceCreateSetting formSetting = new frmVoiceCreateSetting();
            formSetting.SetTbl = this.VCLogic.SetTbl;
            formSetting.Owner = this;
            // formSetting.Updated then decides whether pause timing is reworked and the time bar
            // is reset.
            formSetting.ShowDialog();

            //詳細設定の更新
            if (formSetting.Updated == true)
            {
                // Runs only when the settings form reports Updated, and it applies the changed
                // settings to pause timing through UpdatePauseTime.
                this.VCLogic.UpdatePauseTime();
                // 再生時間表示更新
                this.SoundPlayCmp.TimeBarReset(false);
            }

            formSetting.Dispose();
        }

        /// <summary>
        /// イベント処理（『辞書』ボタン押下時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnDictionary_Click(object sender, EventArgs e)
        {
            // VTMLタグ設定画面
            frmDictionary f = new frmDictionary(VCLogic, Talker, this.Format);

            // 辞書設定
            f.ShowDialog();

            // 辞書が更新された場合、辞書を再読込する
            if (f.Updated)
            {
                // A failed unload is only reported, and the reload below still runs.
                if (VCLogic.UnloadUserDictionary() == false)
                {
                    // 辞書ファイル読込失敗エラー
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError, this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                }

                // Same recovery as at start-up: a dictionary that does not load is reported and
                // its file is deleted.
                if (VCLogic.LoadUserDictionary() == false)
                {
                    // 辞書ファイル読込失敗エラー
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError, this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error);

                    // 辞書ファイルが破損している可能性があるので、辞書ファイルを削除する
                    if (File.Exists(CDefines.DictionaryFile))
                    {
                        File.Delete(CDefines.DictionaryFile);
                    }
                }

                // 再生時間表示更新
                this.SoundPlayCmp.TimeBarReset(false);
            }
            f.Dispose();
        }

        /// <summary>
        /// イベント処理（『保存』ボタン押下時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnSettingSave_Click(object sender, EventArgs e)
        {
            // Exports three files into a chosen folder: the application database file as
            // SETTING_FILE_NAME, the user dictionary and the sentence XML file.
            string path = string.Empty;

            try
            {
                if (FolderSelect(ref path, false) != DialogResult.OK)
                {
                    return;
                }

                // If any one of the three targets already exists, the user is asked once about
                // overwriting them all. Any answer other than Yes cancels the export.
                if (File.Exists(Path.Combine(path, SETTING_FILE_NAME)) == true ||
                    File.Exists(Path.Combine(path, DICTIONARY_FILE_NAME)) == true||
                    File.Exists(Path.Combine(path, SENTENCE_FILE_NAME)) == true)
                {
                    if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_ExportOverwrite,
                        this.Text, (int)CMessageDialog.Button.Button_YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                if (File.Exists(ProgramBase._DataBaseFilePath) == true)
                {
                    // Each source is copied only if it exists, so a missing dictionary or sentence
                    // file is silently left out. Copies overwrite existing targets.
                    File.Copy(ProgramBase._DataBaseFilePath, Path.Combine(path, SETTING_FILE_NAME), true);
                }

                if (File.Exists(CDefines.DictionaryFile) == true)
                {
                    File.Copy(CDefines.DictionaryFile, Path.Combine(path, DICTIONARY_FILE_NAME), true);
                }

                if (File.Exists(CDefines.SentenceFile) == true)
                {
                    File.Copy(CDefines.SentenceFile, Path.Combine(path, SENTENCE_FILE_NAME), true);
                }

                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SettingExport,
                    this.Text, (int)CMessageDialog.Button.Button_OK);

            }
            catch(Exception)
            {
                // Any exception, such as an I/O failure in File.Copy, ends the export with one
                // error message. Files already copied stay in the target folder.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SettingExportError,
                    this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
            }
        }

        /// <summary>
        /// イベント処理（『読込』ボタン押下時）
        /// </summary>
        /// <param name="sender">Object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnSettingRead_Click(object sender, EventArgs e)
        {
            string path = string.Empty;

            try
            {

                if (FolderSelect(ref path, true) != DialogResult.OK)
                {
                    return;
                }

                // The settings database is required for import. The dictionary and sentence files
                // are optional.
                if (File.Exists(Path.Combine(path, SETTING_FILE_NAME)) == false)
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_ImportFileNotExist, this.Text, (int)CMessageDialog.Button.Button_OK);
                    return;
                }

                // Settings are applied before any file is copied, so a settings database that
                // cannot be opened or read leaves the dictionary and sentence files untouched.
                // SettingCopy shows no message when Open fails, so that case returns silently.
                if (SettingCopy(Path.Combine(path, SETTING_FILE_NAME)) == false)
                {
                    return;
                }

                // 辞書設定ファイル存在チェック
                if (File.Exists(Path.Combine(path, DICTIONARY_FILE_NAME)) == true)
                {
                    // Unlike the settings, which are read from the imported database and written
                    // through VCLogic, these two files overwrite the working copies directly.
                    File.Copy(Path.Combine(path, DICTIONARY_FILE_NAME), CDefines.DictionaryFile, true);
                }

                // 文章一覧設定ファイル存在チェック
                if (File.Exists(Path.Combine(path, SENTENCE_FILE_NAME)) == true)
                {
                    File.Copy(Path.Combine(path, SENTENCE_FILE_NAME), CDefines.SentenceFile, true);
                }

                // 登録されている辞書情報を削除
                if (VCLogic.UnloadUserDictionary() == false)
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError
                        , this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error);
                    return;
                }

                // 辞書ファイル読込
                if (VCLogic.LoadUserDictionary() == false)
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError
                        , this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error);

                    // 辞書ファイルが破損している可能性があるので、辞書ファイルを削除する
                    if (File.Exists(CDefines.DictionaryFile))
                    {
                        // The freshly copied dictionary is deleted when it does not load.
                        File.Delete(CDefines.DictionaryFile);
                    }

                    return;
                }

                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SettingImport, this.Text, (int)CMessageDialog.Button.Button_OK);

            }
            catch (Exception)
            {
                // Any exception ends the import with one message. Steps already done, such as
                // written settings or copied files, are not rolled back.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SettingImportError, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
            }
        }

        /// <summary>
        /// VoiceCreate設定情報をDBに書き込む
        /// </summary>
        public void VoiceCreateSettingWrite()
        {
            // Persists VCLogic's settings. The library parameters below are applied even when
            // writing fails, so the running session uses the new values either way.
            if (this.VCLogic.WriteSetting() == false)
            {
                // VoiceCreate設定情報更新
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateSettingWriteError, this.VCLogic.ErrorMessage, this.Text,
                    (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
            }

            //設定情報変更は即反映
            this.VCLogic.SetVoiceTextParam(this.Talker);
        }

        /// <summary>
        /// 表示コンボボックスの選択位置を取得する
        /// </summary>
        /// <param name="cmbIndex">cmbAccentのインデックス</param>
        /// <returns>アクセントレベル</returns>
        private CTagListElement.AccentLevel GetAccentLevel(int cmbIndex)
        {
            // Maps the cmbAccent index to a tag level through CDefines.AccentLevelCmbIndex. An
            // index that matches no case gives Standard, which cmbAccent_SelectedIndexChanged
            // treats as delete-only.
            switch (cmbIndex)
            {
                // 「強い」選択時
                case (int)CDefines.AccentLevelCmbIndex.StrongAccent :
                    return CTagListElement.AccentLevel.Strongest;
                // 「やや強い」選択時
                case (int)CDefines.AccentLevelCmbIndex.LittleStrongAccent :
                    return CTagListElement.AccentLevel.Stronger;
                // 「標準」選択時
                case (int)CDefines.AccentLevelCmbIndex.Nomal:
                    return CTagListElement.AccentLevel.Standard;
                // 「やや弱い」選択時
                case (int)CDefines.AccentLevelCmbIndex.LittleLowAccent :
                    return CTagListElement.AccentLevel.Weeker;
                // 「弱い」選択時
                case (int)CDefines.AccentLevelCmbIndex.LowAccent :
                    return CTagListElement.AccentLevel.Weekest;
                default:
                    return CTagListElement.AccentLevel.Standard;
            }
        }

        /// <summary>
        /// 表示コンボボックスの選択位置を取得する
        /// </summary>
        /// <param name="cmbIndex">cmbPauseのインデックス</param>
        /// <returns>ポーズ間隔</returns>
        private int GetPauseLength(int cmbIndex)
        {
            // Each pause length is the integer stored in SetTbl under the key shown. If the key is
            // missing, First throws InvalidOperationException, and a non-numeric value makes
            // int.Parse throw FormatException. For example, a PouseShort entry of "200" returns
            // 200.
            switch (cmbIndex)
            {
                // 「大」選択時
                case (int)CTagListElement.PauseTypeList.LONG :
                    return (int.Parse((from x in this.VCLogic.SetTbl where x.KeyName == "PouseLong" select x.KeyValue).First()));
                // 「中」選択時
                case (int)CTagListElement.PauseTypeList.MIDDLE :
                    return (int.Parse((from x in this.VCLogic.SetTbl where x.KeyName == "PouseMiddle" select x.KeyValue).First()));
                // 「小」選択時
                case (int)CTagListElement.PauseTypeList.SHORT :
                    return (int.Parse((from x in this.VCLogic.SetTbl where x.KeyName == "PouseShort" select x.KeyValue).First()));
                // 「削除」選択時
                case (int)CTagListElement.PauseTypeList.NON :
                    // NON_VALUE is the value cmbPause_SelectedIndexChanged checks to delete pauses
                    // without adding one.
                    return CTagListElement.NON_VALUE;
                default:
                    return CTagListElement.NON_VALUE;
            }
        }

        /// <summary>
        /// 操作ボタン不活性化（HOYA再生時の操作抑制）
        /// </summary>
        private void SetControlNonActive()
        {
            // Locks everything that could change the text, its tags, the settings or the channel
            // selection while a preview plays. SoundPlayCmp, the recording radios and the export
            // and import buttons are not in the list. SetControlActive must list the same
            // controls.
            this.SoundMenu.Enabled = false;

            this.dgvChannel.Enabled = false;
            this.dgvChannelTab1.Enabled = false;
            this.dgvChannelTab2.Enabled = false;
            this.btnReadSentence.Enabled = false;
            this.btnReadTemplate.Enabled = false;
            this.btnSaveSentence.Enabled = false;
            this.btnChannelSave.Enabled = false;
            this.btnSetting.Enabled = false;
            this.btnDictionary.Enabled = false;
            this.cmbAccent.Enabled = false;
            this.cmbPause.Enabled = false;
            this.cmbChannel.Enabled = false;
            this.tbhSpeechText.EditEnable = false;
        }

        /// <summary>
        /// 操作ボタン活性化（HOYA再生時の操作抑制解除）
        /// </summary>
        private void SetControlActive()
        {
            // Mirror of SetControlNonActive. It is called after a refused play and from
            // SoundPlayCmp_SoundStop.
            this.SoundMenu.Enabled = true;

            this.dgvChannel.Enabled = true;
            this.dgvChannelTab1.Enabled = true;
            this.dgvChannelTab2.Enabled = true;
            this.btnReadSentence.Enabled = true;
            this.btnReadTemplate.Enabled = true;
            this.btnSaveSentence.Enabled = true;
            this.btnChannelSave.Enabled = true;
            this.btnSetting.Enabled = true;
            this.btnDictionary.Enabled = true;
            this.cmbAccent.Enabled = true;
            this.cmbPause.Enabled = true;
            this.cmbChannel.Enabled = true;
            this.tbhSpeechText.EditEnable = true;
        }

        /// <summary>
        /// フォルダ選択ダイアログ表示処理
        /// </summary>
        /// <param name="path">選択フォルダパス</param>
        /// <param name="ModeRead">true:読み込みモード　false:書きこみモード</param>
        /// <returns>DialogResult</returns>
        private DialogResult FolderSelect(ref string path, bool ModeRead)
        {
            // DRet starts as Abort. path is written only when the dialog returns OK, so callers
            // check the result before using it.
            DialogResult DRet = DialogResult.Abort;

            // The using block disposes the dialog whatever happens inside it.
            using (var fbd = new FolderBrowserDialog())
            {
                //Descriptionプロパティを設定します
                if (ModeRead == true)
                {
                    fbd.Description = "読込先フォルダを指定してください。";
                }
                else
                {
                    fbd.Description = "保存先フォルダを指定してください。";
                }

                //状態を保存したパスから復元
                if (string.IsNullOrEmpty(Properties.Settings.Default.FileSavePathHistory) == false)
                {
                    // The starting folder comes from the FileSavePathHistory user setting. This
                    // method reads that setting but never stores the chosen folder back.
                    fbd.SelectedPath = Properties.Settings.Default.FileSavePathHistory;
                }

                //新規フォルダを作成するボタンを表示します
                fbd.ShowNewFolderButton = true;

                //OKボタンがクリックされたとき
                DRet = fbd.ShowDialog();

                if (DRet == DialogResult.OK)
                {
                    path = fbd.SelectedPath;
                }

            }

            return DRet;
        }

        /// <summary>
        /// 設定の登録
        /// </summary>
        /// <param name="path">設定保存先パス</param>
        /// <returns>成功　/　失敗</returns>
        private bool SettingCopy(string path)
        {
            // Opens the chosen database with SETTING_DB_PASSWORD in the connection string. A
            // failed Open returns false without any message.
            CSqLite DataBase = new CSqLite();

            //指定された設定データベースを開く
            if (DataBase.Open(string.Format("Data Source={0};password={1}", path, SETTING_DB_PASSWORD)) == false)
            {
                return false;
            }
            // A second logic object bound to the imported database reads its settings table, so
            // VCLogic stays untouched until that read succeeds.
            CVoiceCreateLogic DBLogic = new CVoiceCreateLogic(DataBase);

            //指定された設定一覧を取得
            if (DBLogic.ReadSetting() == false)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateSettingReadError,
                    DBLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error);
                DataBase.Close(true);

                return false;
            }

            // The imported database is closed before anything is written.
            DataBase.Close(true);

            // Keeps the current table so it can be put back if writing the imported one fails. On
            // that failure VCLogic keeps its old settings in memory.
            List<AT_1000.Entities.T_SETTING> WorkSetTbl = VCLogic.SetTbl;
            VCLogic.SetTbl = DBLogic.SetTbl;

            //VCLogicに読み込んだ設定一覧を書き込む
            if (VCLogic.WriteSetting() == false)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateSettingWriteError
                    , this.VCLogic.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error);
                VCLogic.SetTbl = WorkSetTbl;

                return false;
            }

            //VoiceTextLibの設定変更
            VCLogic.SetVoiceTextParam(Talker);

            // Reached only after a successful write, with the library parameters already updated
            // from the imported table.
            return true;
        }
    }
}
