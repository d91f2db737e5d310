// ----------------------------------------------------------------------------------------------
// vt_jpn.dll の代用品（スタンドイン）。音声合成は一切行わない。
//
// 本物の音声合成エンジンは市販品でどのパッケージ配布元からも入手できないため、SoundApp の
// CVoiceCreateLogic が呼び出す形だけをここに用意する。エンジン提供元のヘッダーではなく、
// 呼び出し側から書いたもの。
//  - LoadTTS は常にライセンスを拒否し、CDefines.VT_LOADTTS_RESULT の初期化エラー値を返す。
//    音声作成画面はコード自身の「ライブラリ読込エラー」の経路に進み、文章・タグ・文章一覧の
//    編集だけが使える。
//  - 辞書のロード／アンロード、テキストのファイル出力は、呼ばれた場合エンジンの失敗コードを返す。
// ----------------------------------------------------------------------------------------------

namespace VoiceText
{
    /// <summary>
    /// 音声合成エンジン（代用品：ライセンスを常に拒否し、音声は作らない）
    /// </summary>
    public static class VoiceTextEngine
    {
        #region 戻り値（AT_1000.SoundLogic.CDefines の各結果列挙と同じ値）

        /// <summary>データベース読込成功（VT_LOADTTS_SUCCESS）</summary>
        public const int LOADTTS_SUCCESS = 0;

        /// <summary>初期化エラー（VT_LOADTTS_ERROR_TTS_STRUCTURE）：ライセンス拒否</summary>
        public const int LOADTTS_ERROR_LICENSE = 2;

        /// <summary>辞書のロード失敗（VT_LOADDIC_ERROR_LOAD_FAIL）</summary>
        public const int LOADDIC_ERROR_LOAD_FAIL = -3;

        /// <summary>辞書のアンロード失敗（VT_UNLOADDIC_ERROR_LOAD_FAIL）</summary>
        public const int UNLOADDIC_ERROR_LOAD_FAIL = -3;

        /// <summary>データベース未ロードエラー（VT_FILE_API_ERROR_DB_NOT_LOADED）</summary>
        public const int FILEAPI_ERROR_DB_NOT_LOADED = -5;

        #endregion

        #region エンジン操作

        /// <summary>
        /// 話者データベースを読み込む（代用品：ライセンスを常に拒否する）
        /// </summary>
        /// <param name="speaker">話者</param>
        /// <param name="dbPath">音声データベースフォルダ</param>
        /// <param name="license">ライセンスキー</param>
        /// <returns>LOADTTS_ERROR_LICENSE</returns>
        public static int LoadTTS(int speaker, string dbPath, string license)
        {
            return LOADTTS_ERROR_LICENSE;
        }

        /// <summary>
        /// 音量・話速・高さを設定する（代用品：何もしない）
        /// </summary>
        /// <param name="speaker">話者</param>
        /// <param name="volume">音量</param>
        /// <param name="speed">話速</param>
        /// <param name="pitch">高さ</param>
        public static void SetParam(int speaker, int volume, int speed, int pitch)
        {
        }

        /// <summary>
        /// ユーザー辞書を読み込む（代用品：常に失敗する）
        /// </summary>
        /// <param name="index">辞書番号</param>
        /// <param name="file">辞書ファイル</param>
        /// <returns>LOADDIC_ERROR_LOAD_FAIL</returns>
        public static int LoadUserDictionary(int index, string file)
        {
            return LOADDIC_ERROR_LOAD_FAIL;
        }

        /// <summary>
        /// ユーザー辞書を解放する（代用品：常に失敗する）
        /// </summary>
        /// <param name="index">辞書番号</param>
        /// <returns>UNLOADDIC_ERROR_LOAD_FAIL</returns>
        public static int UnloadUserDictionary(int index)
        {
            return UNLOADDIC_ERROR_LOAD_FAIL;
        }

        /// <summary>
        /// VTMLテキストを音声（ヘッダー無し）のファイルに出力する（代用品：常に失敗し、ファイルは作らない）
        /// </summary>
        /// <param name="speaker">話者</param>
        /// <param name="format">出力フォーマット</param>
        /// <param name="text">VTMLテキスト</param>
        /// <param name="file">出力ファイル</param>
        /// <returns>FILEAPI_ERROR_DB_NOT_LOADED</returns>
        public static int TextToFile(int speaker, int format, string text, string file)
        {
            return FILEAPI_ERROR_DB_NOT_LOADED;
        }

        #endregion
    }
}
