/*
 * Names the fixed choices used for the device's settings, statuses and logging as enums, plus one
 * static class of integer log-category constants. Most enums number their members from zero in
 * declaration order. The enums ending in Index hold positions, not amounts:
 * BellDetectTimeIndex.Time500ms is 2, not 500. SetTimeMin, SetTimeMs, SetTimeSec and JudgeCount
 * carry the amount itself, so SetTimeMs.Time500ms is 500. LoginUserMode puts its not-logged-in
 * member at 255, apart from the accounts at 0 to 2, and ModeStatus begins at 1.
 */
namespace AT_1000.Base
{
    /// <summary>動作モード</summary>
    public enum ActionMode
    {
        /// <summary>AT1000</summary>
        AT_Basic = 0,
        /// <summary>ネットワーク機能付きAT1000</summary>
        AT_Network
    }

    /// <summary>自動開始モード</summary>
    public enum AutoAccountMode
    {
        /// <summary>時刻</summary>
        Time = 0,
        /// <summary>日</summary>
        Day,
        /// <summary>曜日</summary>
        Week
    }

    /// <summary>アカウントモード</summary>
    public enum LoginUserMode
    {
        /// <summary>マスター</summary>
        Master = 0,
        /// <summary>ユーザ１</summary>
        User1,
        /// <summary>ユーザ２</summary>
        User2,
        /// <summary>非ログイン</summary>
        Non = 255
    }

    /// <summary>自動コール回数  index</summary>
    public enum AutoCallIntervalIndex
    {
        /// <summary>5m</summary>
        Interval5m = 0,
        /// <summary>10m</summary>
        Interval10m,
        /// <summary>15m</summary>
        Interval15m
    }

    /// <summary>ベル検出時間 index</summary>
    public enum BellDetectTimeIndex
    {
        /// <summary>100ms</summary>
        Time100ms = 0,
        /// <summary>300ms</summary>
        Time300ms,
        /// <summary>500ms</summary>
        Time500ms,
        /// <summary>700ms</summary>
        Time700ms
    }

    /// <summary>ビジー判定遅延 index</summary>
    public enum BusyDelayIndex
    {
        /// <summary>6ms</summary>
        Time6ms = 0,
        /// <summary>60ms</summary>
        Time60ms,
        /// <summary>200ms</summary>
        Time200ms
    }

    /// <summary>コール種別</summary>
    public enum CallType
    {
        /// <summary>TEL</summary>
        TEL = 0,
        /// <summary>SMS</summary>
        SMS
    }

    /// <summary>接続タイプ index</summary>
    public enum ConnectionTypeIndex
    {
        /// <summary>パラレル</summary>
        Pallarel = 0,
        /// <summary>カスケード</summary>
        Cascade
    }

    /// <summary>ビジートーン判定手法 index</summary>
    public enum DetectMethodIndex
    {
        /// <summary>1秒判定</summary>
        Detect1s = 0,
        /// <summary>パターン判定</summary>
        DetectPattern
    }

    /// <summary>電話断検出 OFF 遅延</summary>
    public enum DtOffDelayIndex
    {
        /// <summary>200ｍｓ</summary>
        Time200ms = 0,
        /// <summary>300ｍｓ</summary>
        Time300ms,
        /// <summary>400ｍｓ</summary>
        Time400ms,
        /// <summary>500ｍｓ</summary>
        Time500ms
    }

    /// <summary>ファイル動作モード</summary>
    public enum FileOperatMode
    {
        /// <summary>
        /// Read and write alternate for each target, file then USB then machine, so reads get the
        /// even values 0, 2 and 4 and writes get the odd values 1, 3 and 5; inserting a member
        /// shifts every later value.
        /// </summary>
        FileRead = 0,
        FileWrite,
        UsbRead,
        /// <summary>
        /// UsbWrite is 3, one above UsbRead, which keeps the read-before-write pairing.
        /// </summary>
        UsbWrite,
        MachineRead,
        MachineWrite
    }

    /// <summary>グループ応答動作状態</summary>
    public enum GroupResStatus
    {
        /// <summary>
        /// The implicit values run Response 0, Stop 1 and MoveUp 2, so the zero-initialized default
        /// of this type is Response.
        /// </summary>
        Response = 0,
        Stop,
        MoveUp
    }

    /// <summary>
    /// The values are the counts themselves, not positions, so an int cast yields the count
    /// directly: (int)JudgeCount.Count8 is 8. There is no zero member, so default(JudgeCount)
    /// matches no name.
    /// </summary>
    public enum JudgeCount
    {
        /// <summary>
        /// Count2 has no counterpart in JudgeCountIndex, which offers only 4 and 8.
        /// </summary>
        Count2 = 2,
        Count4 = 4,
        /// <summary>
        /// Each value doubles the one before (2, 4, 8), but the enum lists them rather than
        /// computing them, so a count of 16 would need its own member.
        /// </summary>
        Count8 = 8
    }

    /// <summary>判定回数 index</summary>
    public enum JudgeCountIndex
    {
        /// <summary>
        /// These are positions, not counts: Count4 is 0 and Count8 is 1, while the same names in
        /// JudgeCount are 4 and 8. Converting one enum to the other by int value therefore
        /// mismatches; for example, index 1 read as a JudgeCount names nothing.
        /// </summary>
        Count4 = 0,
        Count8
    }

    /// <summary>回線種別</summary>
    public enum LineType
    {
        /// <summary>ダイヤル</summary>
        DIAL = 0,
        /// <summary>プッシュ</summary>
        PUSH
    }

    /// <summary>ログ種類名</summary>
    public enum LogType
    {
        /// <summary>通知</summary>
        INFO = 0,
        /// <summary>復帰</summary>
        RECOVERY,
        /// <summary>異常</summary>
        WARNING,
        /// <summary>注意喚起</summary>
        CAUTION,
        /// <summary>不明</summary>
        UNKNOWN,
        /// <summary>処理エラー</summary>
        ProcessError
    }

    /// <summary>本体状態</summary>
    public enum MachineStatus
    {
        /// <summary>(0)なし</summary>
        Status0 = 0,
        /// <summary>(1)パターン作成</summary>
        Status1,
        /// <summary>(2)メッセージ登録</summary>
        Status2,
        /// <summary>(3)正常応答中</summary>
        Status3,
        /// <summary>(4)メッセージ応答中</summary>
        Status4,
        /// <summary>(5)メッセージ番号指定応答中</summary>
        Status5,
        /// <summary>(6)ベルチェック中</summary>
        Status6,
        /// <summary>(7)ポーリングトーンチェック中</summary>
        Status7,
        /// <summary>(8)電話機サーチ中</summary>
        Status8,
        /// <summary>(9)回線モード強制用</summary>
        Status9,
        /// <summary>(10)緊急停止中</summary>
        Status10,
        /// <summary>(11)入力チャネル設定中</summary>
        Status11,
        /// <summary>(12)オートコール中</summary>
        Status12,
        /// <summary>(13)グループ応答中</summary>
        Status13,
        /// <summary>(14)原稿読込中</summary>
        Status14,
        /// <summary>(15)グループプログラム書込</summary>
        Status15,
        /// <summary>(16)伝言再生</summary>
        Status16,
        /// <summary>(17)伝言消去</summary>
        Status17,
        /// <summary>(18)原稿消去</summary>
        Status18,
        /// <summary>(19)伝言記録中</summary>
        Status19,
        /// <summary>(20)原稿記録中</summary>
        Status20,
        /// <summary>(21)先着応答中</summary>
        Status21,
        /// <summary>(22)本体回線状態変更中</summary>
        Status22,
        /// <summary>(23)停電補償中</summary>
        Status23,
        /// <summary>(24)装置初期化中</summary>
        Status24,
        /// <summary>(25)ダウンロード中</summary>
        Status25,
        /// <summary>(26)伝言転送中</summary>
        Status26,
        /// <summary>(27)伝言転送中</summary>
        Status27,
        /// <summary>(28)グループ応答中</summary>
        Status28,
        /// <summary>(29)遠隔解除応答中</summary>
        Status29,
        /// <summary>(30)遠隔解除応答中</summary>
        Status30,
        /// <summary>(31)遠隔解除応答中</summary>
        Status31,
        /// <summary>(32)メッセージ削除中</summary>
        Status32,
        /// <summary>(33)SDカード読込中</summary>
        Status33,
        /// <summary>(34)SDカード書込中</summary>
        Status34,
        /// <summary>(35)フォルダ消去中</summary>
        Status35,
        /// <summary>(36)フォルダ書込中</summary>
        Status36
    }

    /// <summary>モードステータス</summary>
    public enum ModeStatus
    {
        /// <summary>
        /// Starting at 1 leaves 0 unnamed, so default(ModeStatus) matches no member, and the rest
        /// follow consecutively up to 8. The values are plain numbers, not bit flags:
        /// ModeResponceOn (2) | ModeTimerOn (3) gives 3, not ModeTimerOnResponceOn (4), so a
        /// combined state must be chosen as its own member.
        /// </summary>
        ModeOff = 1,
        ModeResponceOn,
        ModeTimerOn,
        /// <summary>
        /// This is value 4; the first four members cover response and timer states only, with no
        /// Emer part in their names.
        /// </summary>
        ModeTimerOnResponceOn,
        /// <summary>
        /// From here, values 5 to 8 each pair an Emer state with a Responce state, Off before On
        /// for both, so the two Emer On states are 7 and 8.
        /// </summary>
        ModeEmerOffResponceOff,
        ModeEmerOffResponceOn,
        ModeEmerOnResponceOff,
        ModeEmerOnResponceOn
    }

    /// <summary>移動応答 設定状態</summary>
    public enum MoveUpStatus
    {
        /// <summary>
        /// Non is 0, so a new field or array element of this type starts as Non; Set is 1 and
        /// Already is 2.
        /// </summary>
        Non = 0,
        Set,
        /// <summary>
        /// Already is 2, the highest value; because the members are ordered, a comparison such as
        /// status &gt; Set holds for Already only.
        /// </summary>
        Already
    }

    /// <summary>ナーベル検出 index</summary>
    public enum NoBellDetectTimeIndex
    {
        /// <summary>2500m</summary>
        Time2500ms = 0,
        /// <summary>3000ms</summary>
        Time3000ms,
        /// <summary>3500ms</summary>
        Time3500ms,
        /// <summary>4000ms</summary>
        Time4000ms
    }

    /// <summary>出力レベル index</summary>
    public enum OutputLevelIndex
    {
        /// <summary>ノーマル</summary>
        Normal = 0,
        /// <summary>マックス</summary>
        Max,
        /// <summary>最大</summary>
        Biggest
    }

    /// <summary>PCPリレー動作 検出時間 index</summary>
    public enum PcpDetectTimeIndex
    {
        /// <summary>6ms</summary>
        Time6ms = 0,
        /// <summary>600ms</summary>
        Time600ms
    }

    /// <summary>応答時間 index</summary>
    public enum ResponseTimeIndex
    {
        /// <summary>44.8s</summary>
        Time45s = 0,
        /// <summary>89.6s</summary>
        Time90s
    }

    /// <summary>設定時間(分)</summary>
    public enum SetTimeMin
    {
        /// <summary>0m</summary>
        TimeNon = 0,
        /// <summary>5m</summary>
        Time5m = 5,
        /// <summary>10m</summary>
        Time10m = 10,
        /// <summary>15m</summary>
        Time15m = 15,
    }

    /// <summary>設定時間(ms)</summary>
    public enum SetTimeMs
    {
        /// <summary>0ms</summary>
        TimeNon = 0,
        /// <summary>6ms</summary>
        Time6ms = 6,
        /// <summary>60ms</summary>
        Time60ms = 60,
        /// <summary>100ms</summary>
        Time100ms = 100,
        /// <summary>200ms</summary>
        Time200ms = 200,
        /// <summary>300ms</summary>
        Time300ms = 300,
        /// <summary>400ms</summary>
        Time400ms = 400,
        /// <summary>500ms</summary>
        Time500ms = 500,
        /// <summary>600ms</summary>
        Time600ms = 600,
        /// <summary>700ms</summary>
        Time700ms = 700,
        /// <summary>1000ms</summary>
        Time1000ms = 1000,
        /// <summary>2000ms</summary>
        Time2000ms = 2000,
        /// <summary>2500ms</summary>
        Time2500ms = 2500,
        /// <summary>3000ms</summary>
        Time3000ms = 3000,
        /// <summary>3500ms</summary>
        Time3500ms = 3500,
        /// <summary>4000ms</summary>
        Time4000ms = 4000,
    }

    /// <summary>設定時間(秒)</summary>
    public enum SetTimeSec
    {
        /// <summary>0s</summary>
        TimeNon = 0,
        /// <summary>1s</summary>
        Time1s = 1,
        /// <summary>2s</summary>
        Time2s = 2,
        /// <summary>3s</summary>
        Time3s = 3,
        /// <summary>45s</summary>
        Time45s = 45,
        /// <summary>90s</summary>
        Time90s = 90,
    }

    /// <summary>タイマーリセット index</summary>
    public enum TimerResetIndex
    {
        /// <summary>
        /// Manual is 0 and Auto is 1, so an unset value reads as Manual.
        /// </summary>
        Manual = 0,
        Auto
    }

    /// <summary>ログの処理区分（WriteTextLogのcodeに渡す）</summary>
    public static class LogClassification
    {
        /// <summary>照会</summary>
        public const int SELECT = 1;
        /// <summary>登録・更新</summary>
        public const int INSERTORUPDATE = 2;
        /// <summary>システム</summary>
        public const int SYSTEM = 3;
    }
}
