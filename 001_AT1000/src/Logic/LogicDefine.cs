namespace AT_1000.Logic
{
    /// <summary>
    /// 通報先の定義
    /// </summary>
    public static class CallDescriptor
    {
        /// <summary>通報先種別（frmAutoCallSettingの種別の並び）</summary>
        public enum CALLTYPE
        {
            /// <summary>電話</summary>
            T_CALLTYPE_TEL = 0,
            /// <summary>SMS</summary>
            T_CALLTYPE_SMS = 1,
        }
    }

    /// <summary>
    /// 回線・スケジュールファイルの定義
    /// </summary>
    public enum EN_LINE
    {
        /// <summary>スケジュールファイル(TIM\Sxx.ATD)の数（グループ数）</summary>
        ENDIT_SCHE_FILE_NUM = AT_1000.Base.ProgramBase.MAX_GROUP_COUNT,
    }

    /// <summary>
    /// ログ出力機能の区分
    /// </summary>
    public enum FUNC_LIST
    {
        /// <summary>通信管理ロジック</summary>
        COM_MGR_LOGIC = AT_1000.Base.ProgramBase.LOG_CODE_NETWORK,
    }
}
