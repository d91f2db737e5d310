using System;
using System.Runtime.InteropServices;


namespace AT_1000.Base
{
    /// <summary>自動開始情報構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct stAutoAccount
    {
        /// <summary>自動開始 0:OFF, 1:ON</summary>
        public bool AutoAccount;

        /// <summary>自動開始モード</summary>
        public AutoAccountMode AutoStartMode;

        /// <summary>自動開始曜日 ( 0:月曜～ 6:日曜 )</summary>
        public int AutoStartWeek;

        /// <summary>自動開始時 ( 0～23 )</summary>
        public int AutoStartTimeHour;

        /// <summary>自動開始分 ( 0～59 )</summary>
        public int AutoStartTimeMinute;
    }

    /// <summary>設定ファイル共通構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct cPcSettingTmp
    {
        /// <summary>コール種別  1 Ch</summary>
        public byte CallType1;

        /// <summary>コール種別  2 Ch</summary>
        public byte CallType2;

        /// <summary>コール種別  3 Ch</summary>
        public byte CallType3;

        /// <summary>Primary自動コールch選択</summary>
        public byte PtellAutoCall;

        /// <summary>コール番号 1 Ch</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public byte[] CallNumber1;

        /// <summary>コール番号 2 Ch</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public byte[] CallNumber2;

        /// <summary>コール番号 3 Ch</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public byte[] CallNumber3;

        /// <summary>着信通話保護</summary>
        public byte TollSaver;

        /// <summary>自動コール時間選択</summary>
        public byte AutoCallTime;

        /// <summary>自動コール 待ち時間設定</summary>
        public byte AutoCallInterval;

        /// <summary>タイムスタンプ付加方法</summary>
        public byte TimeStampUse;

        /// <summary>遠隔解除設定</summary>
        public byte RemoteSet;

        /// <summary>応答時間([秒]</summary>
        public byte RemoteResponseTime;

        /// <summary>回線抜時鳴動</summary>
        public byte RemoteReduce;

        /// <summary>R-ON禁止状態判定</summary>
        public byte RemoteDenied;

        /// <summary>メッセージフル時削除機能</summary>
        public byte MessageFullDelete;

        /// <summary>メッセージフル応答</summary>
        public byte MessageFullResponse;

        /// <summary>メッセージフル応答　設定時間([秒]</summary>
        public byte MessageFullResponseTime;

        /// <summary>無効メッセージ削除機能</summary>
        public byte InvalidMessageDelete;

        /// <summary>予備</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Reserve2;

        /// <summary>PARAL-LEL応答</summary>
        public byte ParaTel;

        /// <summary>PARAL-LEL応答遅延</summary>
        public byte ParaTelDeley;

        /// <summary>ビジートーン判定回数</summary>
        public byte BusyJudgCount;

        /// <summary>ビジートーン判定手法</summary>
        public byte BusyDetectMethod;

        /// <summary>ベル検出時間</summary>
        public short BellOnTime;

        /// <summary>ノーベル検出時間</summary>
        public short BellOffTime;

        /// <summary>ノーベル検出フィルター</summary>
        public short BellNoFixTime;

        /// <summary>伝言留守プログラムオン遅延時間</summary>
        public byte MessageDeley;

        /// <summary>伝言留守プログラム遅延時間</summary>
        public byte MessageDeleyTime;

        /// <summary>呼出し番号表示</summary>
        public byte NumberDisplay;

        /// <summary>プライマリーレスポンス</summary>
        public byte PrimaryResponse;

        /// <summary>予備</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] Reserve3;

        /// <summary>ビジートーンチェック機能</summary>
        public byte BusyToneCheck;

        /// <summary>逆接続チェック監視時間</summary>
        public byte ReverseCheck;

        /// <summary>無音放棄時間</summary>
        public byte SilentTime;

        /// <summary>Cpc認識モード 
        /// 0b11110000: Reseve
        /// 0b00001000: CH 4
        /// 0b00000100: CH 3
        /// 0b00000010: CH 2
        /// 0b00000001: CH 1</summary>
        public byte Cpc;

        /// <summary>Cpcモード 検出ディレー時間</summary>
        public short CpcDeley;

        /// <summary>接続タイプ</summary>
        public byte ConnectionType;

        /// <summary>起動時に留守番モード</summary>
        public byte StartupAutoSet;

        /// <summary>busy-to-off-hook Delay Setting (SW1-1)</summary>
        public short BusyOnDeley;

        /// <summary>busy-to-off-hook Delay Setting Off time(SW1-2)</summary>
        public short BusyOffDeley;

        /// <summary>話中終話ディレー時間</summary>
        public byte TalkEndDeley;

        /// <summary>回線レベル</summary>
        public byte LineLevel;

        /// <summary>ベルレベルチェック機能</summary>
        public byte BellLevelCheck;

        /// <summary>電源断検出選択</summary>
        public byte DtCheck;

        /// <summary>電話断検出 ON時間</summary>
        public short DtOnTime;

        /// <summary>電話断検出 OFF時間</summary>
        public short DtOffTime;

        /// <summary>予備</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Reserve4;
    }

    /// <summary>検査構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct stCheckAllMes
    {
        /// <summary>検査対象メッセージ番号</summary>
        public Int16 MesCh;

        /// <summary>検査グループ番号</summary>
        public Int16 GrpNo;

        /// <summary>検査パターン番号</summary>
        public Int16 PattNo;

        /// <summary>ログ種類名</summary>
        public LogType Type;
    }

    /// <summary>エラー情報構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct stErrorMes
    {
        /// <summary>エラーの種類</summary>
        public string Type;

        /// <summary>エラーメッセージ</summary>
        public string ErrorMes;
    }

    /// <summary>エクスポート情報構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct stExportMes
    {
        /// <summary>エクスポート対象メッセージch</summary>
        public Int32 MesCh;

        /// <summary>エクスポートチェック</summary>
        public bool MesCheck;
    }

    /// <summary>画面表示情報構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct stLocalData
    {
        /// <summary>ログイン状態  true：ログイン済  false：ログアウト済</summary>
        public bool LoginStatus;

        /// <summary>ログインしてるユーザのタイプ</summary>
        public LoginUserMode LoginUser;

        /// <summary>パスワード</summary>
        public string Password;

        /// <summary>最終アクセス時間</summary>
        public DateTime LastAccessTime;

        /// <summary>DEBUGLEVEL（1~4）</summary>
        public int DebugLevel;
    }

    /// <summary>ログ情報構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct stLogData
    {
        /// <summary>送信元の端末を識別するためのジッド</summary>
        public string SourceID;

        /// <summary>送信先の端末を識別するためのジッド</summary>
        public string DestID;

        /// <summary>ログ種類名</summary>
        public string Type;

        /// <summary>ログ到着日時</summary>
        public DateTime LogTime;

        /// <summary>本装置のIPアドレス</summary>
        public string MachineIpAdr;

        /// <summary>PCのIPアドレス</summary>
        public string PcIpAdr;

        /// <summary>アカウントUSER番号（Ｍなし）</summary>
        public string UserId;

        /// <summary>ログ　コード　番号</summary>
        public uint Code;

        /// <summary>ログ　コード　番号　詳細</summary>
        public int Code_Det;

        /// <summary>表示用チャネル番号</summary>
        public int Disp;

        /// <summary>メッセージ（ログ内容）</summary>
        public string Message;

        /// <summary>備考（年-月-日-時-分-秒）　DB上はTIMEに変換する</summary>
        public string Notes;
    }

    /// <summary>ユーザー権限情報構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct stSequrityUser
    {
        /// <summary>使用ユーザー種別</summary>
        public string UserUse;

        /// <summary>パスワード</summary>
        public string Pass;

        /// <summary>パスワード確認</summary>
        public string PassCheck;

        /// <summary>パスワード有効期間開始日</summary>
        public string PassPeriodStartTime;

        /// <summary>パスワード有効期間終了日</summary>
        public string PassPeriodEndTime;

        /// <summary>クリア メッセージ(*)</summary>
        public string Auth1;

        /// <summary>残留 メッセージ(C)</summary>
        public string Auth2;

        /// <summary>再生 メッセージ(P)</summary>
        public string Auth3;

        /// <summary>書込み メッセージ(W)</summary>
        public string Auth4;

        /// <summary>再生 伝言(M)</summary>
        public string Auth5;

        /// <summary>画面基本 設定(A)</summary>
        public string Auth6;

        /// <summary>通信・回線 設定(B)</summary>
        public string Auth7;

        /// <summary>SET T.B△▲△▲△▲△F</summary>
        public string Auth8;

        /// <summary>画面入力 設定(C)</summary>
        public string Auth9;

        /// <summary>画面出力 設定(D)</summary>
        public string Auth10;

        /// <summary>ネットワーク 設定(E)</summary>
        public string Auth11;

        /// <summary>閲覧のみ ファイル操作(F)</summary>
        public string Auth12;

        /// <summary>改訂 ファイル操作(G)</summary>
        public string Auth13;
    }

    /// <summary>設定ファイル共通構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct stSettingTmp
    {
        /// <summary>ID</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] PassNumber;

        /// <summary>ID Length</summary>
        public byte PassNumberLen;

        /// <summary>有効／無効</summary>
        public byte Enable1;

        /// <summary>有効／無効</summary>
        public byte Enable2;

        /// <summary>有効／無効</summary>
        public byte Enable3;

        /// <summary>ID認証を行うか</summary>
        public byte PassNumberEnable1;

        /// <summary>ID認証を行うか</summary>
        public byte PassNumberEnable2;

        /// <summary>ID認証を行うか</summary>
        public byte PassNumberEnable3;

        /// <summary>予備</summary>
        public byte Reserve1;

        /// <summary>IPアドレス</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] IpAdr;

        /// <summary>サブネットマスク</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] SubNet;

        /// <summary>デフォルトゲートウェイ</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] GateWay;

        /// <summary>ベル回数</summary>
        public byte BellCount;

        /// <summary>録音時間(分)</summary>
        public byte RecordMaxTime;

        /// <summary>伝言保持</summary>
        public byte MessageSave;

        /// <summary>タイマーリセット</summary>
        public byte AutoTimerReset;

        /// <summary>予備</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserve2;
    }
}
