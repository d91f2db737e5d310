/*
 * Handles speech synthesis: it reads and writes six settings, drives the engine and builds the
 * output file. It also keeps the sentence's tag list in step with text edits. The editor is
 * expected to call UpdateTag after each text change, with OldSentence holding the last text the
 * tags were matched to. It calls CopyTag on copy, and calls PasteTag after the UpdateTag for a
 * paste. InsertTag turns text and tags into markup for the engine. CreateVoiceToRawFile writes raw
 * audio, and CopyRawFileToPrivateFile wraps it with a header, padding and the sentence text.
 * Failures return false and leave the reason in ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.SoundLogic;
using VoiceText;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声合成（VoiceText）ロジック
    /// 設定（t_Setting の "Hoya" セクション）、読上文章のタグ編集、ユーザー辞書、音声ファイル作成を扱う。
    /// </summary>
    public class CVoiceCreateLogic
    {
        #region フィールド

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// 読上文章のタグリスト（呼び出し側が ref で渡すのでフィールド）
        /// </summary>
        public CTagList VtmlTagList;

        /// <summary>
        /// タグ位置を最後に合わせた読上文章（UpdateTag で今回の文章との差分を求める）
        /// </summary>
        public string OldSentence;

        /// <summary>
        /// 作成した音声データ長（バイト）
        /// </summary>
        public int CreateLength;

        /// <summary>
        /// 設定を読み書きするデータベース（null は既定のデータベース）
        /// </summary>
        private CSqLite DataBase;

        /// <summary>
        /// 音声合成設定
        /// </summary>
        private List<T_SETTING> _SetTbl;

        /// <summary>
        /// 話者
        /// </summary>
        private CDefines.Talker Talker;

        /// <summary>
        /// コピーしたタグ（コピー範囲の先頭を0とする位置）
        /// </summary>
        private CTagList CopyTagList;

        /// <summary>
        /// コピーした文字数
        /// </summary>
        private int CopyCharNum;

        /// <summary>
        /// 音声合成設定のキー名称
        /// </summary>
        private static readonly string[] SETTING_KEYS = new string[]
        {
            CDbTable_Setting.KEYNAME_VOLUME,
            CDbTable_Setting.KEYNAME_SPEED,
            CDbTable_Setting.KEYNAME_PITCH,
            CDbTable_Setting.KEYNAME_PAUSE_SHORT,
            CDbTable_Setting.KEYNAME_PAUSE_MIDDLE,
            CDbTable_Setting.KEYNAME_PAUSE_LONG,
        };

        #endregion

        #region プロパティ

        /// <summary>
        /// 音声合成設定（Section "Hoya" の Volume/Speed/Pitch/PouseShort/PouseMiddle/PouseLong）
        /// </summary>
        public List<T_SETTING> SetTbl
        {
            // The table's rows follow the order of SETTING_KEYS; ReadSetting relies on that order
            // to name a missing key.
            get { return this._SetTbl; }
            set { this._SetTbl = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ（既定のデータベースを使う）
        /// </summary>
        public CVoiceCreateLogic()
        {
            this.ErrorMessage = "";
            this.VtmlTagList = new CTagList();
            this.OldSentence = "";
            this.CreateLength = 0;
            this.DataBase = null;
            // The starting table has Section and KeyName but no values, so GetSettingValue returns
            // its defaults until ReadSetting succeeds.
            this._SetTbl = NewSettingTable();
            // CreateVoiceToRawFile uses this talker until LoadVoiceText or SetVoiceTextParam
            // changes it.
            this.Talker = CDefines.Talker.HOYA;
            this.CopyTagList = new CTagList();
            this.CopyCharNum = 0;
        }

        /// <summary>
        /// コンストラクタ（接続済みの別データベースから設定を読む）
        /// </summary>
        /// <param name="db">接続済みのデータベース</param>
        public CVoiceCreateLogic(CSqLite db) : this()
        {
            // this() has already set every default, so only the database differs from the
            // parameterless constructor.
            this.DataBase = db;
        }

        #endregion

        #region 設定

        /// <summary>
        /// 音声合成設定を読み込む
        /// </summary>
        /// <returns>正常(True), 異常(False)</returns>
        public bool ReadSetting()
        {
            List<T_SETTING> Tbl = NewSettingTable();
            // A null database selects the setting table's parameterless constructor.
            CDbTable_Setting DbSetting = (this.DataBase == null) ? new CDbTable_Setting() : new CDbTable_Setting(this.DataBase);

            if (DbSetting.ReadSystemSetting(ref Tbl) == false)
            {
                this.ErrorMessage = DbSetting.ErrorMessage;
                return false;
            }

            // 無いキーは null になる
            for (int i = 0; i < Tbl.Count; i++)
            {
                // A null row means its key was not found; the index i names the key because the
                // rows follow SETTING_KEYS.
                if (Tbl[i] == null)
                {
                    this.ErrorMessage = string.Format("設定項目がありません。({0} {1})", CDbTable_Setting.SECTION_HOYA, SETTING_KEYS[i]);
                    return false;
                }
            }

            // The table is replaced only after every key is found, so a failed read keeps the
            // earlier settings.
            this._SetTbl = Tbl;
            return true;
        }

        /// <summary>
        /// 音声合成設定を書き込む
        /// </summary>
        /// <returns>正常(True), 異常(False)</returns>
        public bool WriteSetting()
        {
            CDbTable_Setting DbSetting = (this.DataBase == null) ? new CDbTable_Setting() : new CDbTable_Setting(this.DataBase);

            if (DbSetting.WriteSystemSetting(this._SetTbl) == false)
            {
                this.ErrorMessage = DbSetting.ErrorMessage;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定値を取得する（無い、数値でない時は既定値）
        /// </summary>
        private int GetSettingValue(string key, int defaultValue)
        {
            int Value;
            // Null rows are skipped and the first row with the key wins; a missing key or a null
            // value fails TryParse, so "120" gives 120 while "abc" or no row gives defaultValue.
            string KeyValue = this._SetTbl.Where(x => x != null && x.KeyName == key).Select(x => x.KeyValue).FirstOrDefault();

            if (int.TryParse(KeyValue, out Value) == false)
            {
                return defaultValue;
            }
            return Value;
        }

        /// <summary>
        /// 照会用の設定表（Section と KeyName のみ）を作る
        /// </summary>
        private static List<T_SETTING> NewSettingTable()
        {
            return SETTING_KEYS.Select(x => new T_SETTING() { Section = CDbTable_Setting.SECTION_HOYA, KeyName = x }).ToList();
        }

        #endregion

        #region 音声合成エンジン

        /// <summary>
        /// 音声合成ライブラリを読み込む
        /// </summary>
        /// <param name="talker">話者</param>
        /// <param name="dbDir">音声データベースフォルダ</param>
        /// <param name="license">ライセンス</param>
        /// <returns>成功(True), 失敗(False)</returns>
        public bool LoadVoiceText(CDefines.Talker talker, string dbDir, string license)
        {
            try
            {
                this.Talker = talker;

                // Talker is stored before the load, so it keeps the new value even when the load
                // fails.
                int Result = VoiceTextEngine.LoadTTS((int)talker, dbDir, license);

                if (Result != (int)CDefines.VT_LOADTTS_RESULT.VT_LOADTTS_SUCCESS)
                {
                    // The result code is shown by its enum name in the message.
                    this.ErrorMessage = string.Format("音声合成ライブラリを読み込めませんでした。({0})", (CDefines.VT_LOADTTS_RESULT)Result);
                    return false;
                }
            }
            catch (Exception e)
            {
                // DLL が無い・壊れている場合
                this.ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 音量・話速・高さを音声合成ライブラリに設定する
        /// </summary>
        /// <param name="talker">話者</param>
        public void SetVoiceTextParam(CDefines.Talker talker)
        {
            this.Talker = talker;

            // Volume, speed and pitch each fall back to 100 when the setting is missing or not a
            // number.
            VoiceTextEngine.SetParam((int)talker,
                                     this.GetSettingValue(CDbTable_Setting.KEYNAME_VOLUME, 100),
                                     this.GetSettingValue(CDbTable_Setting.KEYNAME_SPEED, 100),
                                     this.GetSettingValue(CDbTable_Setting.KEYNAME_PITCH, 100));
        }

        /// <summary>
        /// ユーザー辞書を読み込む（辞書ファイルが無い時は何もしない）
        /// </summary>
        /// <returns>成功(True), 失敗(False)</returns>
        public bool LoadUserDictionary()
        {
            if (File.Exists(CDefines.DictionaryFile) == false)
            {
                // A missing dictionary file counts as success.
                return true;
            }

            int Result = VoiceTextEngine.LoadUserDictionary(CDefines.DictionaryIndex, CDefines.DictionaryFile);

            if (Result != (int)CDefines.VT_LOADDIC_RESULT.VT_LOADDIC_SUCCESS)
            {
                this.ErrorMessage = string.Format("ユーザー辞書を読み込めませんでした。({0})", (CDefines.VT_LOADDIC_RESULT)Result);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ユーザー辞書を解放する
        /// </summary>
        /// <returns>成功(True), 失敗(False)</returns>
        public bool UnloadUserDictionary()
        {
            int Result = VoiceTextEngine.UnloadUserDictionary(CDefines.DictionaryIndex);

            if (Result != (int)CDefines.VT_UNLOADDIC_RESULT.VT_UNLOADDIC_SUCCESS)
            {
                this.ErrorMessage = string.Format("ユーザー辞書を解放できませんでした。({0})", (CDefines.VT_UNLOADDIC_RESULT)Result);
                return false;
            }
            return true;
        }

        /// <summary>
        /// VTMLテキストから音声（ヘッダー無し）のファイルを作成する
        /// </summary>
        /// <param name="text">VTMLテキスト</param>
        /// <param name="file">作成するファイル</param>
        /// <param name="format">音声フォーマット</param>
        /// <returns>成功(True), 失敗(False)</returns>
        public bool CreateVoiceToRawFile(string text, string file, CWaveHeader.FormatFlag format)
        {
            try
            {
                // The talker is the one set by the last LoadVoiceText or SetVoiceTextParam call.
                int Result = VoiceTextEngine.TextToFile((int)this.Talker, (int)format, text, file);

                if (Result != (int)CDefines.VT_FILEAPI_RESULT.VT_FILEAPI_SUCCESS)
                {
                    this.ErrorMessage = string.Format("合成音を作成できませんでした。({0})", (CDefines.VT_FILEAPI_RESULT)Result);
                    return false;
                }
            }
            catch (Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 音声（ヘッダー無し）ファイルをAT-1000形式のファイルにする
        /// ヘッダー64バイト＋音声データ（8000バイトに満たない時は無音を付ける）＋読上文章（Shift-JISのXML）
        /// </summary>
        /// <param name="raw">音声（ヘッダー無し）ファイル</param>
        /// <param name="file">作成するファイル</param>
        /// <param name="ch">チャンネルID</param>
        /// <param name="format">音声フォーマット</param>
        /// <param name="sentence">読上文章（CSentenceFileLogic.WriteFileSentence の文字列）</param>
        /// <returns>成功(True), 失敗(False)</returns>
        public bool CopyRawFileToPrivateFile(string raw, string file, int ch, CWaveHeader.FormatFlag format, string sentence)
        {
            try
            {
                byte[] Data = File.ReadAllBytes(raw);
                // The padding size is worked out from the data length and the format's rate and
                // bits.
                byte[] Pad = CCommonLogic.NonSoundAlignment((uint)Data.Length,
                                                             CWaveHeader.FormatFlagToFormatId(format),
                                                             CWaveHeader.ChannelNum.MONORAL,
                                                             CWaveHeader.FormatFlagToFs(format),
                                                             CWaveHeader.FormatFlagToBPS(format));
                // Length covers audio plus padding only; the sentence bytes after them are not
                // counted in the header or in CreateLength.
                uint Length = (uint)(Data.Length + Pad.Length);

                CWaveHeader Header = new CWaveHeader(Length, format, CWaveHeader.ChannelNum.MONORAL, CWaveHeader.HoyaFlag.HOYA, CWaveHeader.CreateFlag.PC_SOFTWARE);
                byte[] HeaderAt = Header.GetPrivateFileHeaderAt();
                byte[] Text = Encoding.GetEncoding("Shift_JIS").GetBytes(sentence ?? "");

                // FileMode.Create overwrites an existing file. The parts are written in this
                // order: header, audio, padding, sentence.
                using (FileStream Stream = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    Stream.Write(HeaderAt, 0, HeaderAt.Length);
                    Stream.Write(Data, 0, Data.Length);
                    Stream.Write(Pad, 0, Pad.Length);
                    Stream.Write(Text, 0, Text.Length);
                }

                // CreateLength changes only after the whole file has been written.
                this.CreateLength = (int)Length;
            }
            catch (Exception e)
            {
                this.ErrorMessage = string.Format("チャンネル{0}の音声ファイルを書き込めませんでした。({1})\r\n{2}", ch, file, e.Message);
                return false;
            }
            return true;
        }

        #endregion

        #region タグ編集

        /// <summary>
        /// 読上文章にタグを挿入したVTMLテキストを作る（全文）
        /// </summary>
        /// <param name="text">読上文章</param>
        /// <returns>VTMLテキスト</returns>
        public string InsertTag(string text)
        {
            // A null text is treated as empty.
            return BuildVtml(text ?? "", this.VtmlTagList);
        }

        /// <summary>
        /// 読上文章にタグを挿入したVTMLテキストを作る（選択範囲）
        /// </summary>
        /// <param name="text">読上文章</param>
        /// <param name="start">選択開始位置</param>
        /// <param name="length">選択文字数</param>
        /// <returns>VTMLテキスト</returns>
        public string InsertTag(string text, int start, int length)
        {
            text = text ?? "";
            // Clamps the selection to the text, e.g. length 10 with start 8 and length 5 gives
            // start 8, length 2, End 10.
            start = Math.Max(0, Math.Min(start, text.Length));
            length = Math.Max(0, Math.Min(length, text.Length - start));
            int End = start + length;

            // 選択範囲内のタグを選択範囲の先頭からの位置にする
            CTagList Part = new CTagList();
            foreach (CTagListElement Tag in this.VtmlTagList)
            {
                if (Tag.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
                {
                    // Only pauses strictly inside the selection are kept; one at the selection's
                    // start or end is left out. Its position is made relative to start.
                    if (start < Tag.InsertIndex && Tag.InsertIndex < End)
                    {
                        Part.AddTag(Tag.Tag, Tag.Type, Tag.Value, Tag.InsertIndex - start, Tag.EndIndex, Tag.PauseType);
                    }
                }
                else
                {
                    // Clips each range to the selection and makes it relative, e.g. a tag 2..7
                    // with a selection 4..10 becomes 0..3.
                    int s = Math.Max(Tag.InsertIndex, start);
                    int e = Math.Min(Tag.EndIndex, End);
                    if (s < e)
                    {
                        Part.AddTag(Tag.Tag, Tag.Type, Tag.Value, s - start, e - start, Tag.PauseType);
                    }
                }
            }

            return BuildVtml(text.Substring(start, length), Part);
        }

        /// <summary>
        /// タグを追加する
        /// </summary>
        /// <param name="tag">タグ種別（VTML_ACCENT：範囲、VTML_PAUSE：位置）</param>
        /// <param name="value">アクセントレベル、またはポーズ時間（ミリ秒）</param>
        /// <param name="start">開始位置</param>
        /// <param name="end">終了位置（ポーズは-1）</param>
        /// <param name="pause">ポーズの種類</param>
        public void AddTag(CTagListElement.VTML_TagSet tag, int value, int start, int end, CTagListElement.PauseTypeList pause)
        {
            if (tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
            {
                // Pauses are stored as INSERT with their own pause type; every other tag is stored
                // as OPEN with no pause type.
                this.VtmlTagList.AddTag(tag, CTagListElement.VTML_TagType.INSERT, value, start, end, pause);
            }
            else
            {
                this.VtmlTagList.AddTag(tag, CTagListElement.VTML_TagType.OPEN, value, start, end, CTagListElement.PauseTypeList.NON);
            }
        }

        /// <summary>
        /// タグを削除する
        /// ポーズは位置 start のものを、範囲タグは start～end にかかる部分を削除する（範囲外の部分は残す）
        /// </summary>
        /// <param name="tag">タグ種別</param>
        /// <param name="start">開始位置</param>
        /// <param name="end">終了位置（ポーズは-1）</param>
        public void DeleteTag(CTagListElement.VTML_TagSet tag, int start, int end)
        {
            if (tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
            {
                // Every pause at that position is removed, not just the first one.
                this.VtmlTagList.RemoveAll(x => x.Tag == tag && x.InsertIndex == start);
                return;
            }

            // ToList takes a snapshot because the list is changed inside the loop; pieces added
            // back are not in the snapshot and are not visited again.
            foreach (CTagListElement Tag in this.VtmlTagList.Where(x => x.Tag == tag && x.InsertIndex < end && start < x.EndIndex).ToList())
            {
                this.VtmlTagList.Remove(Tag);

                // 範囲の前後に残る部分
                if (Tag.InsertIndex < start)
                {
                    // Splits a range around the deleted span, e.g. a tag 2..10 with a deletion of
                    // 4..6 leaves 2..4 and 6..10.
                    this.VtmlTagList.AddTag(Tag.Tag, Tag.Type, Tag.Value, Tag.InsertIndex, start, Tag.PauseType);
                }
                if (end < Tag.EndIndex)
                {
                    this.VtmlTagList.AddTag(Tag.Tag, Tag.Type, Tag.Value, end, Tag.EndIndex, Tag.PauseType);
                }
            }
        }

        /// <summary>
        /// タグを全て削除する
        /// </summary>
        public void ClearTag()
        {
            this.VtmlTagList.Clear();
            // With OldSentence empty, the next UpdateTag treats the whole text as inserted at 0.
            this.OldSentence = "";
        }

        /// <summary>
        /// 読上文章の編集に合わせてタグの位置を更新する
        /// </summary>
        /// <param name="text">編集後の読上文章</param>
        /// <param name="index">編集した位置（編集後の文章で変わった部分の先頭）</param>
        public void UpdateTag(string text, int index)
        {
            string Old = this.OldSentence ?? "";
            text = text ?? "";

            // 前後の一致部分から、削除した範囲と挿入した文字数を求める
            int Prefix = Math.Max(0, Math.Min(index, Math.Min(Old.Length, text.Length)));
            while (Prefix > 0 && Old.Substring(0, Prefix) != text.Substring(0, Prefix))
            {
                Prefix--;
            }
            int Suffix = 0;
            // The suffix is not allowed to overlap the prefix in either text.
            while (Suffix < Old.Length - Prefix && Suffix < text.Length - Prefix
                   && Old[Old.Length - 1 - Suffix] == text[text.Length - 1 - Suffix])
            {
                Suffix++;
            }
            // For old "あいうえ" and new "あかうえ" with index 1: Prefix 1, Suffix 2, DeleteEnd 2,
            // Inserted 1, so one character is removed at 1 and one is inserted there.
            int DeleteEnd = Old.Length - Suffix;
            int Inserted = text.Length - Suffix - Prefix;

            // 削除：削除範囲内のポーズは削除、範囲タグは縮める
            if (DeleteEnd > Prefix)
            {
                int Deleted = DeleteEnd - Prefix;
                // ToList allows removing tags while looping.
                foreach (CTagListElement Tag in this.VtmlTagList.ToList())
                {
                    if (Tag.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
                    {
                        // A pause on either edge of the deleted span is kept; one at DeleteEnd
                        // moves back to Prefix.
                        if (Prefix < Tag.InsertIndex && Tag.InsertIndex < DeleteEnd)
                        {
                            this.VtmlTagList.Remove(Tag);
                        }
                        else if (Tag.InsertIndex >= DeleteEnd)
                        {
                            Tag.InsertIndex -= Deleted;
                            // Where a pause has an end, it is kept equal to its position.
                            if (Tag.EndIndex != CTagListElement.NON_VALUE)
                            {
                                Tag.EndIndex = Tag.InsertIndex;
                            }
                        }
                    }
                    else
                    {
                        // Both ends go through ShiftForDelete, so any part inside the deleted span
                        // collapses to Prefix.
                        Tag.InsertIndex = ShiftForDelete(Tag.InsertIndex, Prefix, DeleteEnd);
                        Tag.EndIndex = ShiftForDelete(Tag.EndIndex, Prefix, DeleteEnd);
                        // A range left with no characters is dropped.
                        if (Tag.EndIndex <= Tag.InsertIndex)
                        {
                            this.VtmlTagList.Remove(Tag);
                        }
                    }
                }
            }

            // 挿入：挿入位置以降のタグをずらす（範囲の途中に挿入した時は範囲を広げる）
            if (Inserted > 0)
            {
                foreach (CTagListElement Tag in this.VtmlTagList)
                {
                    if (Tag.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
                    {
                        // A pause at the insertion point moves after the inserted text.
                        if (Tag.InsertIndex >= Prefix)
                        {
                            Tag.InsertIndex += Inserted;
                            if (Tag.EndIndex != CTagListElement.NON_VALUE)
                            {
                                Tag.EndIndex = Tag.InsertIndex;
                            }
                        }
                    }
                    else
                    {
                        // A range that starts at the insertion point moves; one that spans it
                        // grows. Accent 0..3 in the example above becomes 0..2 after the deletion
                        // and 0..3 after the insertion. A range that ends exactly at Prefix is not
                        // extended.
                        if (Tag.InsertIndex >= Prefix)
                        {
                            Tag.InsertIndex += Inserted;
                        }
                        if (Tag.EndIndex > Prefix)
                        {
                            Tag.EndIndex += Inserted;
                        }
                    }
                }
            }

            // 同じ位置のポーズは1つにする
            foreach (var Same in this.VtmlTagList.Where(x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE).GroupBy(x => x.InsertIndex).Where(x => x.Count() > 1).ToList())
            {
                // The first pause in list order is kept at each position.
                foreach (CTagListElement Tag in Same.Skip(1))
                {
                    this.VtmlTagList.Remove(Tag);
                }
            }

            // Later calls compare against this text.
            this.OldSentence = text;
        }

        /// <summary>
        /// 選択範囲のタグをコピーする
        /// </summary>
        /// <param name="start">コピー開始位置</param>
        /// <param name="count">コピー文字数</param>
        public void CopyTag(int start, int count)
        {
            int End = start + count;

            this.CopyTagList = new CTagList();
            this.CopyCharNum = count;

            foreach (CTagListElement Tag in this.VtmlTagList)
            {
                if (Tag.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
                {
                    // A pause at the copy start is included, but one at the copy end is not.
                    if (start <= Tag.InsertIndex && Tag.InsertIndex < End)
                    {
                        // Stored positions are relative to the copy start, and a missing end stays
                        // NON_VALUE.
                        this.CopyTagList.AddTag(Tag.Tag, Tag.Type, Tag.Value, Tag.InsertIndex - start,
                            (Tag.EndIndex == CTagListElement.NON_VALUE) ? Tag.EndIndex : Tag.EndIndex - start, Tag.PauseType);
                    }
                }
                else
                {
                    // Ranges are clipped to the copied span, like in InsertTag.
                    int s = Math.Max(Tag.InsertIndex, start);
                    int e = Math.Min(Tag.EndIndex, End);
                    if (s < e)
                    {
                        this.CopyTagList.AddTag(Tag.Tag, Tag.Type, Tag.Value, s - start, e - start, Tag.PauseType);
                    }
                }
            }
        }

        /// <summary>
        /// コピーしたタグを貼り付ける（貼り付けた文字数がコピーした文字数と同じ時のみ）
        /// 貼り付けた文字によるタグ位置の移動は UpdateTag で済んでいること。
        /// </summary>
        /// <param name="insertIndex">貼り付け位置</param>
        /// <param name="count">貼り付けた文字数</param>
        public void PasteTag(int insertIndex, int count)
        {
            // Pasted text of a different length gets no tags. PasteText swaps characters
            // one-for-one, so its replacements keep the length the same.
            if (count != this.CopyCharNum)
            {
                return;
            }

            foreach (CTagListElement Tag in this.CopyTagList)
            {
                if (Tag.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
                {
                    // A pause already at the target position is replaced.
                    this.VtmlTagList.RemoveAll(x => x.Tag == Tag.Tag && x.InsertIndex == Tag.InsertIndex + insertIndex);
                    this.VtmlTagList.AddTag(Tag.Tag, Tag.Type, Tag.Value, Tag.InsertIndex + insertIndex,
                        (Tag.EndIndex == CTagListElement.NON_VALUE) ? Tag.EndIndex : Tag.EndIndex + insertIndex, Tag.PauseType);
                }
                else
                {
                    // The overlapping parts of same-type ranges are removed first, so the pasted
                    // range replaces them instead of overlapping them. The copy buffer is kept, so
                    // the same tags can be pasted again.
                    this.DeleteTag(Tag.Tag, Tag.InsertIndex + insertIndex, Tag.EndIndex + insertIndex);
                    this.VtmlTagList.AddTag(Tag.Tag, Tag.Type, Tag.Value, Tag.InsertIndex + insertIndex, Tag.EndIndex + insertIndex, Tag.PauseType);
                }
            }
        }

        /// <summary>
        /// 文字位置のタグ情報（ツールチップ表示用）
        /// </summary>
        /// <param name="index">文字位置</param>
        /// <returns>タグ情報（タグが無い時は空文字）</returns>
        public string GetTagInfo(int index)
        {
            List<string> Info = new List<string>();

            // Lines come out in order of tag start; only pause and accent tags are described.
            foreach (CTagListElement Tag in this.VtmlTagList.OrderBy(x => x.InsertIndex))
            {
                if (Tag.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
                {
                    if (Tag.InsertIndex == index)
                    {
                        Info.Add(string.Format("ポーズ間隔：{0}（{1}ms）", GetPauseName(Tag.PauseType), Tag.Value));
                    }
                }
                else if (Tag.Tag == CTagListElement.VTML_TagSet.VTML_ACCENT)
                {
                    if (Tag.InsertIndex <= index && index < Tag.EndIndex)
                    {
                        Info.Add(string.Format("アクセント強弱：{0}", GetAccentName(Tag.Value)));
                    }
                }
            }

            // Several matching tags give one line each; no tags give an empty string.
            return string.Join("\r\n", Info);
        }

        /// <summary>
        /// ポーズタグの時間を現在の設定値に更新する
        /// </summary>
        public void UpdatePauseTime()
        {
            foreach (CTagListElement Tag in this.VtmlTagList.Where(x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE))
            {
                switch (Tag.PauseType)
                {
                    case CTagListElement.PauseTypeList.LONG:
                        // A missing or non-numeric setting keeps the tag's current time.
                        Tag.Value = this.GetSettingValue(CDbTable_Setting.KEYNAME_PAUSE_LONG, Tag.Value);
                        break;
                    case CTagListElement.PauseTypeList.MIDDLE:
                        Tag.Value = this.GetSettingValue(CDbTable_Setting.KEYNAME_PAUSE_MIDDLE, Tag.Value);
                        break;
                    case CTagListElement.PauseTypeList.SHORT:
                        Tag.Value = this.GetSettingValue(CDbTable_Setting.KEYNAME_PAUSE_SHORT, Tag.Value);
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 文章とタグリストからVTMLテキストを作る
        /// 同じ位置では 範囲の終了 → ポーズ → 範囲の開始 の順に置く
        /// </summary>
        private static string BuildVtml(string text, CTagList tags)
        {
            StringBuilder Vtml = new StringBuilder();

            // The loop also runs at i == text.Length, so tags at the end of the text are still
            // written.
            for (int i = 0; i <= text.Length; i++)
            {
                // Ranges that start later close first, so nested ranges close inner before outer.
                foreach (CTagListElement Tag in tags.Where(x => x.Tag != CTagListElement.VTML_TagSet.VTML_PAUSE && x.EndIndex == i).OrderByDescending(x => x.InsertIndex))
                {
                    Vtml.Append(string.Format("</{0}>", GetTagName(Tag.Tag)));
                }
                foreach (CTagListElement Tag in tags.Where(x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE && x.InsertIndex == i))
                {
                    // Pauses are written in list order, as self-closing tags carrying their time
                    // value.
                    Vtml.Append(string.Format("<{0} time=\"{1}\"/>", GetTagName(Tag.Tag), Tag.Value));
                }
                // Ranges that end later open first (outer before inner); ranges with no characters
                // are left out. Text "あい" with an accent 0..2 at level 1 and a pause at 1 of 500
                // gives <vtml_accent level="1">あ<vtml_pause time="500"/>い</vtml_accent>.
                foreach (CTagListElement Tag in tags.Where(x => x.Tag != CTagListElement.VTML_TagSet.VTML_PAUSE && x.InsertIndex == i && x.EndIndex > i).OrderByDescending(x => x.EndIndex))
                {
                    Vtml.Append(string.Format("<{0} level=\"{1}\">", GetTagName(Tag.Tag), Tag.Value));
                }
                if (i < text.Length)
                {
                    Vtml.Append(text[i]);
                }
            }

            return Vtml.ToString();
        }

        /// <summary>
        /// タグ名（VTML_ACCENT → vtml_accent）
        /// </summary>
        private static string GetTagName(CTagListElement.VTML_TagSet tag)
        {
            // The tag name is the enum name in lower case, so the enum's names decide the markup.
            return tag.ToString().ToLowerInvariant();
        }

        /// <summary>
        /// 削除範囲 start～end による位置の移動
        /// </summary>
        private static int ShiftForDelete(int index, int start, int end)
        {
            // With a deletion from 2 to 5: index 1 stays 1, index 3 becomes 2 and index 7 becomes
            // 4.
            if (index <= start)
            {
                return index;
            }
            if (index >= end)
            {
                return index - (end - start);
            }
            return start;
        }

        /// <summary>
        /// ポーズの種類の表示名（ポーズ間隔コンボボックスの表示）
        /// </summary>
        private static string GetPauseName(CTagListElement.PauseTypeList type)
        {
            switch (type)
            {
                case CTagListElement.PauseTypeList.LONG: return "大";
                case CTagListElement.PauseTypeList.MIDDLE: return "中";
                case CTagListElement.PauseTypeList.SHORT: return "小";
                // Any other type gives an empty name.
                default: return "";
            }
        }

        /// <summary>
        /// アクセントレベルの表示名（アクセント強弱コンボボックスの表示）
        /// </summary>
        private static string GetAccentName(int level)
        {
            switch ((CTagListElement.AccentLevel)level)
            {
                case CTagListElement.AccentLevel.Strongest: return "強い";
                case CTagListElement.AccentLevel.Stronger: return "やや強い";
                case CTagListElement.AccentLevel.Standard: return "標準";
                case CTagListElement.AccentLevel.Weeker: return "やや弱い";
                case CTagListElement.AccentLevel.Weekest: return "弱い";
                // A level outside the named values is shown as its number.
                default: return level.ToString();
            }
        }

        #endregion
    }
}
