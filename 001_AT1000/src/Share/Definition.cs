/*
 * Value structs shared across the program: an event-log record with helpers that shorten its
 * message, the selected machine and its network addresses, device and PC settings, and security
 * settings. The setSet and setPcs methods copy fields from temporary structs, or from a received
 * byte buffer, into these structs, turning int flags into bool through ProgramBase.IntToBool.
 * Because these are structs, each method changes only the instance it is called on. A call made on
 * a copy, such as a value returned by a property, leaves the original unchanged.
 */
using System;

namespace AT_1000.Base
{
    #region 構造体

    public struct stEventLog
    {
        public UInt64 ID;                   //  0
        public DateTime LogDateTime;        //  1
        public short Type;                  //  2
        public short SubType;               //  3
        public short Show;                  //  4
        public short Operation;             //  5
        public int Code;                    //  6
        public int SubCode;                 //  7
        public short LogRead;               //  8
        public short SendMail;              //  9
        public short Mail_RetryCount;       // 10
        public int ID_Group;                // 11
        public int LogCode;                 // 12
        public string Source;               // 13
        public string UserName;             // 14
        public string HostName;             // 15
        public string Message;              // 16
        public string Notes;                // 17

        /// <summary>
        /// 所定の処理のため、先行して変更が必要な項目
        /// 　・ログ日付
        /// </summary>
        public void SetFixedValue()
        {
            // Stamps the current local time; per the summary, this must happen before the record
            // is processed.
            this.LogDateTime = DateTime.Now;
        }

        /// <summary>
        /// メッセージ（先頭から一行目だけ）を取得する
        /// </summary>
        /// <returns>メッセージ文字列（先頭から一行目だけ）</returns>
        public string GetMessageOneLine()
        {
            var Mess = this.Message;
            // Cuts at the first "。" and keeps it; pos > 0 also treats a stop at index 0 like no
            // stop, so the whole message is kept. Example: "AB。CD" gives pos 2, then Substring(0,
            // 3) returns "AB。". A null Message throws here.
            int pos = this.Message.IndexOf("。");

            if (pos > 0)
            {
                Mess = this.Message.Substring(0, pos + 1);
            }
            // "\r\n" is removed before "\n" so that no stray "\r" is left from Windows line
            // breaks; a lone "\r" still survives.
            Mess = Mess.Replace("\r\n", "");
            Mess = Mess.Replace("\n", "");
            return Mess;
        }

        /// <summary>
        /// メッセージを取得する。ただし、ログ用として改行コードは削除
        /// </summary>
        /// <returns>メッセージ文字列（ログ用として改行コードは削除済み）</returns>
        public string GetMessageCutCR()
        {
            // Applies the same line-break removal as GetMessageOneLine but without cutting at "。";
            // a null Message throws.
            return this.Message.Replace("\r\n", "").Replace("\n", "");
        }
    }

    public struct stInitSelect
    {
        public string MachineName;                  //マシン名
        public string DataName;                     //対象親展データファイル名
        public string IpAdr;
        public string SubNet;
        public string GateWay;
        public int Port;
        public ActionMode ActMode;
        public bool ScheduleUse;
        public bool GroupUse;
        /// <summary>
        /// frmWizardBase checks this flag before asking to confirm exit and clears it once the user
        /// agrees.
        /// </summary>
        public bool NewSet;

        /// <summary>
        /// IPアドレスなどの本体情報を設定する
        /// </summary>
        /// <param name="SetTmp">本体設定テンポラリ構造体</param>
        public void setSet(stSettingTmp SetTmp)
        {
            this.IpAdr = new string(SetTmp.IpAdr);
            this.SubNet = new string(SetTmp.SubNet);
            this.GateWay = new string(SetTmp.GateWay);
        }

        /// <summary>
        /// IPアドレスなどの本体情報を設定する
        /// </summary>
        /// <param name="Data">受信バイトデータ</param>
        public void setSet(byte[] Data)
        {
            // Reads three fixed 16-byte fields at offsets 16, 32 and 48 as Shift_JIS text; Data
            // must hold at least 64 bytes or GetString throws. Bytes 0–15 are not read, and
            // padding bytes inside each field stay in the strings because nothing trims them.
            this.IpAdr = System.Text.Encoding.GetEncoding("Shift_JIS").GetString(Data, 16, 16);
            this.SubNet = System.Text.Encoding.GetEncoding("Shift_JIS").GetString(Data, 32, 16);
            this.GateWay = System.Text.Encoding.GetEncoding("Shift_JIS").GetString(Data, 48, 16);
        }
    }

    public struct stSetting
    {
        public int RecordMaxTime;           //録音 最大時間
        public bool MessageSave;            //録音 メッセージ保存
        public int AutoTimerReset;          //録音 自動タイマリセット
        public int AutoCallTime;            //自動ダイヤル 発呼抑制時間
        public int AutoCallInterval;        //自動ダイヤル インターバル
        public int PtellAutoCall;           //pTell 自動発呼数
        public bool TimeStampUse;           //タイムスタンプ
        public string PassNumber;           //暗証番号
        public bool RemoteSet;              //外部遠隔認証
        public int RemoteResponseTime;      //外部遠隔 応答時間
        public bool RemoteReduce;           //呼出音量
        public bool RemoteDenied;           //無通告録音
        public bool MessageFullDelete;      //メッセージ一杯時 最古受信メッセージを削除
        public bool MessageFullResponse;    //メッセージ一杯時 応答
        public int MessageFullResponseTime; //メッセージ一杯時 応答時間
        public bool InvalidMessageDelete;   //メッセージ削除確認
        public bool StartupAutoSet;         //タスクトレイの起動

        /// <summary>
        /// 本体設定情報を設定する
        /// </summary>
        /// <param name="SetTmp">本体設定テンポラリ構造体</param>
        /// <param name="PassNumber">暗証番号</param>
        public void setSet(stSettingTmp SetTmp, string PassNumber)
        {
            // Copies only the password and the three recording fields; every other field keeps its
            // earlier value, so setPcs is needed to fill the rest.
            this.PassNumber = PassNumber;

            this.RecordMaxTime = SetTmp.RecordMaxTime;
            this.MessageSave = ProgramBase.IntToBool(SetTmp.MessageSave);
            this.AutoTimerReset = SetTmp.AutoTimerReset;
        }

        /// <summary>
        /// ＰＣ設定情報を設定する
        /// </summary>
        /// <param name="PcSetTmp">ＰＣ設定情報テンポラリ構造体</param>
        public void setPcs(cPcSettingTmp PcSetTmp)
        {
            // Together with setSet this fills every field of the struct; setPcs never touches the
            // password or the recording fields.
            this.AutoCallTime = PcSetTmp.AutoCallTime;
            this.AutoCallInterval = PcSetTmp.AutoCallInterval;
            // Any nonzero count collapses to 1, so 3 becomes 1; the int only ever holds 0 or 1.
            this.PtellAutoCall = (PcSetTmp.PtellAutoCall == 0) ? 0 : 1;//0：自動発呼をしない　1：自動発呼をする
            this.TimeStampUse = ProgramBase.IntToBool(PcSetTmp.TimeStampUse);

            this.RemoteSet = ProgramBase.IntToBool(PcSetTmp.RemoteSet);
            this.RemoteResponseTime = PcSetTmp.RemoteResponseTime;
            this.RemoteReduce = ProgramBase.IntToBool(PcSetTmp.RemoteReduce);
            this.RemoteDenied = ProgramBase.IntToBool(PcSetTmp.RemoteDenied);
            this.MessageFullDelete = ProgramBase.IntToBool(PcSetTmp.MessageFullDelete);
            this.MessageFullResponse = ProgramBase.IntToBool(PcSetTmp.MessageFullResponse);
            this.MessageFullResponseTime = PcSetTmp.MessageFullResponseTime;

            this.InvalidMessageDelete = ProgramBase.IntToBool(PcSetTmp.InvalidMessageDelete);
            this.StartupAutoSet = ProgramBase.IntToBool(PcSetTmp.StartupAutoSet);
        }
    }
    public struct stSequrity
    {
        /// <summary>
        /// The flags here are stored as the strings "0" and "1", not as bool values.
        /// </summary>
        public string PassUse;                                          //0:認証なし　1:認証あり

        public string Pass;                                             //【音声ボックス】　認証パスワード

        public string PassCheck;                                        //獲得認証 0:認証なし 1:認証あり 
        public string PassPeriodStartTime;                              //獲得認証時間制限 開始時間
        public string PassPeriodEndTime;                                //獲得認証時間制限 終了時間
        public string LogoffTime;                                       //ログオフ時間
        public string PassLimit;                                        //パスワードの使用期限 0:制限なし 1:制限あり
        public string PassPeriod;                                       //パスワードの使用期限（経過日数）

        public stSequrityUser[] stUser;                                 //ユーザ情報

        /// <summary>
        /// 構造体フィールドを初期化
        /// </summary>
        /// <param name="m_ScreanTranpara">セキュリティ情報</param>
        public void init(ref stSequrity m_ScreanTranpara)
        {
            // Allocates a fixed two-element user array on the struct passed by ref, not on this
            // instance; calling a.init(ref b) changes b only, and both elements start with default
            // field values.
            m_ScreanTranpara.stUser = new stSequrityUser[2];

        }
    }


    #endregion
}
