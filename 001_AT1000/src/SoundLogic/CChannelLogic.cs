/*
 * Keeps an in-memory list of message channel rows and passes it to and from the message table
 * class. The ReadChannel overloads and the mode-based loaders fill or extend MesTbl from the
 * database. The getters and UpdateChannelList overloads read or change single entries by
 * MessageChannelId, and WriteChannel sends the whole list back. Edits and deletions change only
 * the list, plus the sound file on deletion, until WriteChannel is called. A database failure is
 * reported as false, with its text copied into ErrorMessage.
 */
using AT_1000.Base;
using AT_1000.Database;
using AT_1000.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AT_1000.SoundLogic
{
    public class CChannelLogic
    {
        /// <summary>
        /// Every method here shares this list. The lookups assume each MessageChannelId occurs
        /// once, and the mode-based loaders check that before returning true.
        /// </summary>
        public List<T_MESSAGE> MesTbl;

        /// <summary>
        /// メッセージデーターベースクラス
        /// </summary>
        private CDbTable_Message DBMessage;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage;

        public int[] PaletColor = new int[]
        {
            0x98A5E2, 
            0x98D2E2, 
            0x98E2C6, 
            0xA5E298, 
            0xE1E298, 
            0xE2A898, 
            0xE298D2, 
            0xC698E2, 
            0x5571ED, 
            0x55CCED, 
            0x55EDB2, 
            0xADED55,
            0xED9455, 
            0xED558F, 
            0xD155ED, 
            0x7655ED,
        };

        /// <summary>
		/// デフォルトコンストラクター
		/// </summary>
        public CChannelLogic()
        {
            this.DBMessage = new CDbTable_Message();
            // Starting with an empty list lets the ReadChannel overloads that append through
            // Concat run before any full read.
            this.MesTbl = new List<T_MESSAGE>();
        }

        // ***********************************************************************
        // T_MESSAGE Read/Get/Update
        // ***********************************************************************
        /// <summary>
        /// チャンネル名称を取得する
        /// </summary>
        /// <param name="ch">チャンネル番号</param>
        /// <returns>チャンネル名称</returns>
        public string GetChannelName(int ch)
        {
            // Takes the first row whose MessageChannelId equals ch. First throws
            // InvalidOperationException when no row matches, so ch must already be loaded. The
            // getters below use the same lookup for other fields.
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.MessageChannelName).First();
        }

        public int GetViewColor(int ch)
        {
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.ViewColor).First();
        }

        public string GetWaveFile(int ch)
        {
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.WaveFile).First();
        }

        public int GetRecordLength(int ch)
        {
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.RecordLength).First();
        }

        public int GetHoyaFlag(int ch)
        {
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.HoyaFlag).First();
        }

        public int GetUseFlag(int ch)
        {
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.UseFlag).First();
        }

        public int GetExistFlag(int ch)
        {
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.ExistFlag).First();
        }

        public int GetFormat(int ch)
        {
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.Format).First();
        }

        public int GetTelRecord(int ch)
        {
            return this.MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.TelRecord).First();
        }

        /// <summary>
        ///  チャンネル名を更新する
        /// </summary>
        /// <param name="ch">チャンネルID</param>
        /// <param name="name">チャンネル名称</param>
        public void UpdateChannelList(int ch, string name)
        {
            // Changes only the in-memory entry; nothing reaches the database until WriteChannel.
            var data = this.MesTbl.Where(x => x.MessageChannelId == ch).First();
            data.MessageChannelName = name;
        }

        /// <summary>
        ///  表示色を更新する
        /// </summary>
        /// <param name="ch">チャンネルID</param>
        /// <param name="color">表示色</param>
        public void UpdateChannelList(int ch, int color)
        {
            var data = this.MesTbl.Where(x => x.MessageChannelId == ch).First();
            data.ViewColor = color;
        }

        /// <summary>
        /// メッセージ情報のパラメータを更新する
        /// </summary>
        /// <param name="ch">メッセージ情報のチャンネルID</param>
        /// <param name="rec_length">該当サウンドのレングス</param>
        /// <param name="hoya">放送フラグ</param>
        /// <param name="exist">サウンドの存在フラグ</param>
        /// <param name="format">フォーマット種別</param>
        public void UpdateChannelList(int ch, int rec_length, int hoya, int exist, int format, int record)
        {
            var data = this.MesTbl.Where(x => x.MessageChannelId == ch).First();
            data.RecordLength = rec_length;
            // A channel reset by DeleteChannelList holds 0xFFFFFF, and storing new sound data
            // swaps that for 0xFEFFCE. Any other color chosen earlier is kept.
            if (data.ViewColor == 0xFFFFFF)
            {
                data.ViewColor = 0xFEFFCE;
            }
            data.HoyaFlag = hoya;
            data.ExistFlag = exist;
            data.Format = format;
            data.TelRecord = record;
        }

        /// <summary>
        ///  メッセージ情報を削除する
        /// </summary>
        /// <param name="ch">メッセージ情報のチャンネルID</param>
        public bool DeleteChannelList(int ch)
        {
            // Throws if ch is not loaded, before any file is touched.
            var data = this.MesTbl.Where(x => x.MessageChannelId == ch).First();
            //ファイルが存在していたら、削除
            if (System.IO.File.Exists(CDefines.SoundDirectory + data.WaveFile))
            {
                // The log entry is written before the delete, so it is recorded even if
                // File.Delete then throws.
                ProgramBase.WriteTextLog(LogType.INFO, 256, 0, string.Format("FileDelete:{0}", data.WaveFile), 0);
                System.IO.File.Delete(CDefines.SoundDirectory + data.WaveFile);
            }
            //デフォルトに戻す
            data.RecordLength = 0;
            // MessageChannelName and WaveFile keep their values and only the sound-related fields
            // return to defaults. The method returns true whenever it gets past the delete.
            data.ViewColor = 0xFFFFFF;
            data.HoyaFlag = 0;
            data.ExistFlag = 0;
            data.Format = 0;
            data.TelRecord = 0;

            return true;
        }

        /// <summary>
        /// メッセージテーブルを読み込む
        /// </summary>
        /// <returns>読み込み結果</returns>
        public bool ReadChannel()
        {
            // MesTbl is passed by ref, so the database class may replace the list that the rest of
            // this class works on.
            if (!this.DBMessage.ReadMessageTbl(ref this.MesTbl, false))
            {
                this.ErrorMessage = this.DBMessage.ErrorMessage;
                return false;
            }

            return true;
        }

        /// <summary>
        /// メッセージテーブルを読み込む
        /// </summary>
        /// <param name="id">メッセージ/メロディID</param>
        /// <returns>読み込み結果</returns>
        public bool ReadChannel(int id)
        {
            List<T_MESSAGE> Tbl = new List<T_MESSAGE>();
            if (!this.DBMessage.ReadMessageTbl(ref Tbl, id))
            {
                this.ErrorMessage = this.DBMessage.ErrorMessage;
                return false;
            }
            // Appends rather than replaces, so calling this twice with the same id adds the rows
            // twice. The mode-based loaders then reject that as duplicates.
            this.MesTbl = this.MesTbl.Concat(Tbl).ToList();

            return true;
        }

        /// <summary>
        /// メッセージテーブルを読み込む
        /// </summary>
        /// <param name="start_id">開始位置</param>
        /// <param name="channel_num">取得するデータ数</param>
        /// <returns>読み込み結果</returns>
        public bool ReadChannel(int start_id, int channel_num)
        {
            List<T_MESSAGE> Tbl = new List<T_MESSAGE>();
            // start_id and channel_num are passed through unchanged; the AT_Basic loaders use 1
            // and 10.
            if (!this.DBMessage.ReadMessageTbl(ref Tbl, start_id, channel_num))
            {
                this.ErrorMessage = this.DBMessage.ErrorMessage;
                return false;
            }
            this.MesTbl = this.MesTbl.Concat(Tbl).ToList();

            return true;
        }

        /// <summary>
        /// チャンネルの読み込み
        /// </summary>
        public bool ReadChannel(ActionMode mode)
        {
            switch (mode)
            {
                case ActionMode.AT_Basic:
                    // Rows are appended to whatever MesTbl already holds. If this read fails,
                    // false is returned without the duplicate check.
                    if (!this.ReadChannel(1, 10)) return false;
                    // Falls through to the shared duplicate check.
                    goto case ActionMode.AT_Network;

                case ActionMode.AT_Network:
                    // Returns false when any MessageChannelId repeats: rows with ids 1, 2, 2 form
                    // 2 groups against 3 rows. AT_Network itself reads nothing and only checks the
                    // current list.
                    if (this.MesTbl.GroupBy(x => x.MessageChannelId).Count() != this.MesTbl.Count()) return false;
                    break;

                default:
                    // Any other mode returns false without reading.
                    return false;
            }

            return true;
        }

        /// <summary>
        /// チャンネルの読み込み
        /// </summary>
        public bool ReadChannelByProduct(ActionMode mode)
        {
            switch (mode)
            {
                case ActionMode.AT_Basic:
                    // The read order (0, 300, 1 to 10, 350) fixes the order of rows in MesTbl. A
                    // failure partway through leaves the rows already appended in place.
                    if (!this.ReadChannel(0)) return false;
                    if (!this.ReadChannel(300)) return false;
                    if (!this.ReadChannel(1, 10)) return false;
                    if (!this.ReadChannel(350)) return false;
                    goto case ActionMode.AT_Network;

                case ActionMode.AT_Network:
                    if (this.MesTbl.GroupBy(x => x.MessageChannelId).Count() != this.MesTbl.Count()) return false;
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// チャンネルの読み込み
        /// </summary>
        public bool ReadChannelForSchedule(ActionMode mode)
        {
            switch (mode)
            {
                case ActionMode.AT_Basic:
                    // Same sequence as ReadChannelByProduct, minus the reads for 300 and 350.
                    if (!this.ReadChannel(0)) return false;
                    if (!this.ReadChannel(1, 10)) return false;
                    goto case ActionMode.AT_Network;

                case ActionMode.AT_Network:
                    if (this.MesTbl.GroupBy(x => x.MessageChannelId).Count() != this.MesTbl.Count()) return false;
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// チャンネルの読み込み
        /// </summary>
        public bool ReadChannelList(List<T_MESSAGE> Tbl, ActionMode mode)
        {
            switch (mode)
            {
                case ActionMode.AT_Basic:
                    // Works from a list the caller supplies, not the database. Rows with MessageId
                    // 300 go first, then rows with MessageId 1 to 10 sorted ascending, and all
                    // other rows are dropped.
                    this.MesTbl = this.MesTbl.Concat(Tbl.Where(x => x.MessageId == 300).ToList()).ToList();
                    this.MesTbl = this.MesTbl.Concat(
                        Tbl.Where(x => x.MessageId != 300)
                            .Where(x => 1 <= x.MessageId && x.MessageId <= 10)
                            .OrderBy(x => x.MessageId).ToList()).ToList();
                    goto case ActionMode.AT_Network;

                case ActionMode.AT_Network:
                    if (this.MesTbl.GroupBy(x => x.MessageChannelId).Count() != this.MesTbl.Count()) return false;
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// メッセージテーブルを書き込む
        /// </summary>
        /// <returns>書き込み結果</returns>
        public bool WriteChannel()
        {
            // The whole list is written, including rows changed only through UpdateChannelList or
            // DeleteChannelList.
            if (!this.DBMessage.WriteMessageTbl(this.MesTbl, false))
            {
                this.ErrorMessage = this.DBMessage.ErrorMessage;
                return false;
            }

            return true;
        }
        /// <summary>
        /// デフォルトのチャンネル名を取得する
        /// </summary>
        /// <param name="ch">チャンネルID</param>
        /// <param name="mode">アクションモード</param>
        /// <returns>デフォルトのチャンネル名</returns>
        public string GetDefaultChannelName(int ch, ActionMode mode)
        {
            switch (mode)
            {
                // ATの場合チャンネル1～10
                case ActionMode.AT_Basic:
                    // For example, ch 3 gives メッセージ3. Ch 0, ch 11, or any mode other than AT_Basic
                    // falls through to the empty string.
                    if (1 <= ch && ch <= 10)
                    {
                        return string.Format("{0}{1}", "メッセージ", ch);
                    }
                    break;
            }

            return "";
        }
    }
}
