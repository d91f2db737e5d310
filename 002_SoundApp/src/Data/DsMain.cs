namespace SoundApp.Data
{
    /// <summary>
    /// メッセージ編集のデータ定義
    /// </summary>
    public partial class DsMain
    {
        /// <summary>
        /// チャネルリスト（t_Message）の値
        /// </summary>
        public class TAT_CHANNEL_LIST
        {
            /// <summary>応答録音の種別（TelRecord）</summary>
            public enum ANSWER_RECORD_TYPE
            {
                /// <summary>応答録音</summary>
                有効 = 1,
                /// <summary>応答専用</summary>
                無効 = 2
            }

            /// <summary>電話番号の状態（HoyaFlag）</summary>
            public enum TEL_NUM_STATE
            {
                /// <summary>対象外（音声合成以外）</summary>
                対象外 = 0
            }

            /// <summary>チャネルの種類（ExistFlag）</summary>
            public enum CHANNEL_KIND
            {
                /// <summary>音声</summary>
                音声 = 1
            }

            /// <summary>音声の有無（ExistFlag）</summary>
            public enum EXIST_FLAG
            {
                /// <summary>音声あり</summary>
                有効 = 1
            }
        }
    }
}
