using AT_1000.Base;

namespace AT_1000
{
    /// <summary>
    /// 画面共通の定義
    /// </summary>
    public static class Common
    {
        /// <summary>休日表の種別（HolidayCategoryに続く値）</summary>
        public enum Holiday
        {
            /// <summary>特別休日</summary>
            Special = 3,
            /// <summary>休日廃止</summary>
            Abolition = 4,
        }

        /// <summary>動作モード</summary>
        public static class MainMode
        {
            /// <summary>PC（このソフトの扱うモデル）</summary>
            public const ActionMode PC = ActionMode.AT_Basic;
        }
    }
}
