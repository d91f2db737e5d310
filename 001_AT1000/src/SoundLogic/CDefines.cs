using System;

namespace AT_1000.SoundLogic
{
	/// <summary>
	/// Shared constants for the announcement unit. Message numbers and channel IDs are separate
	/// tables: several groups restart their channel IDs at 1 (normal, info), so always pair a
	/// channel ID with its group before using it.
	/// </summary>
	public static class CDefines
	{
		// チャンネル番号
		public const Int32 StopId = 0;  // チャンネル番号
		public const Int32 MessageStartId = 1;  // 待受メッセージ（１〜１００）
		public const Int32 GreetMessageId = 300;  // 挨拶メッセージ
		/// <summary>
		/// Normal messages occupy 101 to 110, matching MessageChannelNum_B, so the tenth normal
		/// message is 101 + 9 = 110.
		/// </summary>
		public const Int32 MessageStartId_B = 101;  // 通常メッセージ（１０１～１１０）
		public const Int32 BosaiMessageStartId = 201;  // 防災メッセージ（２０１～２２０）
		public const Int32 EmerMessageId = 330; // 緊急メッセージ１（非常通報時）
		public const Int32 NonMessageId = 340;  // 緊急メッセージ２（無し）
		public const Int32 SelectMessageId = 341;    // 緊急メッセージ３（選択）
		public const Int32 AlartMessageId = 342;    // 緊急メッセージ４（アラーム）
		public const Int32 OperateMessageId = 343;  // 緊急メッセージ５（操作）
		/// <summary>
		/// Info messages occupy 151 to 180, which is InfoMessageStartId plus InfoMessageChannelNum
		/// minus one.
		/// </summary>
		public const Int32 InfoMessageStartId = 151;  // 情報メッセージ（１５１～１８０）
		public const Int32 MessageId_F = 310;              // 応答メッセージ
		public const Int32 EndMessageId = 320;            // 終了メッセージ
		public const Int32 ExternalSoundId = 350;        // 外部音源
		public const Int32 NewBosaiMessageId = 200;      // 新規防災メッセージ

		// チャンネルID
		public const Int32 StopChannelId = 0;  // チャンネルID
		public const Int32 MessageStartChannelId = 1;  // 待受メッセージ（１〜１０）
		public const Int32 MessageChannelNum = 10;  // 待受メッセージ数
		public const Int32 GreetMessageChannelId = 300;  // 挨拶メッセージ
		/// <summary>
		/// Channel IDs for normal messages restart at 1, unlike their message numbers, so channel 1
		/// of this group is message 101.
		/// </summary>
		public const Int32 MessageStartChannelId_B = 1;  // 通常メッセージ（１０１～１１０）
		public const Int32 MessageChannelNum_B = 10;  // 通常メッセージ数
		public const Int32 BosaiMessageStartChannelId = 201;  // 防災メッセージ（２０１～２２０）
		public const Int32 BosaiMessageChannelNum = 20;   // 防災メッセージ数
		public const Int32 EmerMessageChannelId = 330; // 緊急メッセージ１（非常通報時）
		public const Int32 NonMessageChannelId = 340;  // 防災案内なし
		public const Int32 SelectMessageChannelId = 341;    // 緊急メッセージ３（選択）
		public const Int32 AlartMessageChannelId = 342;    // 緊急メッセージ４（アラーム）
		public const Int32 OperateMessageChannelId = 343;  // 緊急メッセージ５（操作）
		/// <summary>
		/// Info channel IDs also restart at 1; channel 30 corresponds to message 180.
		/// </summary>
		public const Int32 InfoMessageStartChannelId = 1;  // 情報メッセージ（１５１～１８０）
		public const Int32 InfoMessageChannelNum = 30;   // 情報メッセージ数
		/// <summary>
		/// Response and end messages use channel IDs 80 and 90, not their message numbers 310 and
		/// 320.
		/// </summary>
		public const Int32 MessageChannelId_F = 80;              // 応答メッセージ
		public const Int32 EndMessageChannelId = 90;          // 終了メッセージ
		public const Int32 ExternalSoundChannelId = 350;        // 外部音源
		public const Int32 NewBosaiMessageChannelId = 200;      // 防災メッセージ

		// チャンネル名
		public const string StopChannelName = "停止";  //  チャンネル名
		public const string MessageChannelName = "メッセージ";  // チャンネル名（１〜１０）
		public const string GreetMessageName = "挨拶メッセージ";  // 挨拶メッセージ（チャンネル名は"待機音メッセージ"）
		public const string MessageChannelName_B = "通常案内";  // 通常案内メッセージ
		public const string BosaiMessageChannelName = "防災案内";  // 防災案内メッセージ
		public const string EmerMessageChannelName = "緊急案内";  // 緊急案内メッセージ
		public const string SelectMessageChannelName = "選択案内";  // 選択案内メッセージ
		public const string AlartMessageChannelName = "選択アラーム";  // アラームメッセージ
		public const string NonMessageChannelName = "防災案内なし";  // 防災案内なし
		public const string OperateMessageChannelName = "操作案内";  // 操作案内メッセージ
		public const string InfoMessageChannelName = "情報メッセージ";  // 情報メッセージ
		public const string MessageChannelName_F = "応答メッセージ";  // 応答メッセージ
		public const string EndMessageChannelName = "終了案内";  // 終了案内メッセージ
		public const string ExternalSoundChannelName = "外部音源";  // 外部音源
		public const string NewBosaiMessageChannelName = "新規メッセージ";   // 新規防災案内メッセージ

		// その他
		public const Int32 UserSentenceNum = 100;    // テンプレート登録文章数
		public const Int32 TemplateSentenceNum = 10;    // 定型文数
		public const Int32 DictionaryWordNum = 300;     // 辞書登録単語数

		// ステータスチェック用定数
		public const Int32 SoundStatusCheckInterval = 100;

		// メッセージバッファサイズ
		public const Int32 SoundBufferLength = 28800000; // メッセージバッファサイズ
		public const Int32 DefaultColor = 0xFEFFCE;         // 登録変更後画面復帰時初期値１
		public const Int32 ExoutDefaultColor = 0xE1E298;    // 登録変更後画面復帰時初期値２（暗め）

		// AT-1000PC規格用定数
		public const Int32 MessageNameLength = 10;  // AT-1000PC規格メッセージ名称数(全角)
		public const Int32 SentenceTitleLength = 10;  // AT-1000PC規格メッセージ名称数(全角)
		/// <summary>
		/// Samples in the longest message: 300 seconds at 8000 samples per second gives 2400000, so
		/// it must change together with MessageMaxTime.
		/// </summary>
		public const Int32 MessageMaxLength = 2400000; // AT-1000PCメッセージ時間最大(300sec * 8000samp)
		/// <summary>
		/// Same limit as MessageMaxLength expressed in milliseconds; 300 s x 1000 = 300000.
		/// </summary>
		public const Int32 MessageMaxTime = 300000; // AT-1000PCメッセージ時間最大(300sec)
		public const Int32 AtSoundPlayBlockSize = 8000;
		public const Int32 DefaultPause = 800;      // 納品時デフォルトポーズ時間(800msec）

		// データベースファイル格納フォルダ
		public const string VoiceDB = ".\\VoiceDB";         // 自然声ＤＢ格納フォルダ
		public const string VoiceDLL = "vt_jpn.dll";        // 音声合成　ＤＬＬファイル

		// サウンドファイル系
		public const string SoundDirectoryName = "OGM";        // クライアントＯＧＭファイル保管フォルダ
		/// <summary>
		/// The static paths are built once at type initialisation from the roaming application data
		/// folder; changing SoundDirectoryName at run time does not rebuild them.
		/// </summary>
		public static string SoundDirectory = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FENTEBEX", "AT-1000PC", "Reg", SoundDirectoryName) + System.IO.Path.DirectorySeparatorChar;// クライアントＯＧＭファイル保管フォルダ
		/// <summary>
		/// The file name constant is used here before it is declared, which is allowed because it
		/// is const and resolved at compile time.
		/// </summary>
		public static string TempVoiceFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + string.Format("\\{0}\\{1}\\{2}\\{3}\\{4}", "FENTEBEX", "AT-1000PC", "Reg", SoundDirectoryName, TempVoiceFilename); //作業用ＨＶＴファイル
		public static string TempRecordFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + string.Format("\\{0}\\{1}\\{2}\\{3}\\{4}", "FENTEBEX", "AT-1000PC", "Reg", SoundDirectoryName, TempRecordFilename); // 作業用検聞ＤＡＴファイル
		public const string TempVoiceFilename = "temp.hvt";             // 作業用ＨＶＴファイル名
		public const string TempRecordFilename = "temp.dat";             // 検聴収録録音ＤＡＴファイル名

		// テキスト入力系
		public const int DictionaryIndex = 1; // 辞書１を指定
		public const string DictionaryFilename = "VoiceCreateDic.csv";
		public static string DictionaryFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + string.Format("\\{0}\\{1}\\{2}\\{3}", "FENTEBEX", "AT-1000PC", "Reg", DictionaryFilename);
		public const string SentenceFilename = "VoiceSentence.xml";
		public static string SentenceFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + string.Format("\\{0}\\{1}\\{2}\\{3}", "FENTEBEX", "AT-1000PC", "Reg", SentenceFilename);

		// データベースファイル名
		public const string SaveDatabaseFilename = "at-1000_voice.db";     // 音声ＤＢファイル名

		public const string License = "<VOICETEXT_LICENSE>";
		public const string VoiceCreateVersion = "3.11.15.0";

		// ＣＳＶデータ固有定数
		public const string StrHoyaFlagTrue = "○";             // 放送ファイルあり
		public const string StrHoyaFlagFalse = "－";            // 放送ファイル無し
		/// <summary>
		/// The recording flags are inverted relative to the broadcast flags: "－" means a recording
		/// file exists and "○" means none, so do not share one mapping for both columns.
		/// </summary>
		public const string StrTelRecordTrue = "－";           // 検聴収録ファイルあり
		public const string StrTelRecordFalse = "○";            // 検聴収録ファイル無し

		/// <summary>
		/// Upper bound on the number of characters in a text to be read aloud.
		/// </summary>
		public const int PronunTextMaxLength = 29; // 読み上げ文章最大文字数

		// チャンネルタブ
		public const string ChannelTabTitle1 = "通常案内";
		public const string ChannelTabTitle2 = "防災案内";

		// 音声登録
		public enum VT_LOADTTS_RESULT
		{
			VT_LOADTTS_SUCCESS = 0,         /* データベース読込成功  */
			VT_LOADTTS_ERROR_CONFLICT_DBPATH,   /* DBPATH重複エラー      */
			VT_LOADTTS_ERROR_TTS_STRUCTURE,     /* VT初期化エラー        */
			VT_LOADTTS_ERROR_TAGGER,        /* TAGGER DB読込エラー   */
			VT_LOADTTS_ERROR_BREAK_INDEX,       /* 文節チューニングDB読込エラー */
			VT_LOADTTS_ERROR_TPP_DICT,      /* ユーザ辞書DB読込エラー    */
			VT_LOADTTS_ERROR_TABLE,         /* 文字コード変換テーブルDB読込エラー    */
			VT_LOADTTS_ERROR_UNIT_INDEX,        /* 音声素片索引DB読込エラー      */
			VT_LOADTTS_ERROR_PROSODY_DB,        /* 音声素片韻律DB読込エラー  */
			VT_LOADTTS_ERROR_PCM_DB,        /* 音声素片PCM DB読込エラー  */
			VT_LOADTTS_ERROR_PM_DB,         /* 音声素片ピッチマーク DB読込エラー */
			VT_LOADTTS_ERROR_UNKNOWN        /* 未定義エラー          */
		}

		/// <summary>
		/// Buffer API results: 0 means still processing and 1 means done, so callers must poll
		/// until the value leaves 0; negative values are errors.
		/// </summary>
		public enum VT_BUFFAPI_RESULT
		{
			VT_BUFFAPI_PROCESSING = 0,      /* 処理中            */
			VT_BUFFAPI_DONE = 1,            /* 正常終了          */
			VT_BUFFAPI_ERROR_INVALID_FORMAT = -1,   /* 出力形式指定エラー    */
			VT_BUFFAPI_ERROR_CREATE_THREAD = -2,    /* スレッド生成エラー    */
			VT_BUFFAPI_ERROR_NULL_TEXT = -3,        /* NULLポインタ渡しエラー    */
			VT_BUFFAPI_ERROR_EMPTY_TEXT = -4,       /* 空文字列渡しエラー    */
			VT_BUFFAPI_ERROR_NULL_BUFFER = -5,      /* バッファ渡しエラー    */
			VT_BUFFAPI_ERROR_DB_NOT_LOADED = -6,    /* データベース未ロードエラー    */
			VT_BUFFAPI_ERROR_THREAD_BUSY = -7,      /* スレッドビジーエラー      */
			VT_BUFFAPI_ERROR_ABNORMAL_CONDITION = -8    /* 異常状態エラー      */
		}

		/// <summary>
		/// Dictionary load results use 1 for success, unlike VT_LOADTTS_RESULT where success is 0.
		/// </summary>
		public enum VT_LOADDIC_RESULT
		{
			VT_LOADDIC_SUCCESS = 1,         /* 正常終了                  */
			VT_LOADDIC_ERROR_INVALID_INDEX = -1,    /* 辞書インデックスの範囲外  */
			VT_LOADDIC_ERROR_INDEX_BUSY = -2,       /* 使用中の辞書へのロードエラー  */
			VT_LOADDIC_ERROR_LOAD_FAIL = -3,        /* 辞書のロード失敗          */
			VT_LOADDIC_ERROR_UNKNOWN = -4       /* 未知のエラー              */
		}

		public enum VT_UNLOADDIC_RESULT
		{
			VT_UNLOADDIC_SUCCESS = 1,       /* 正常終了                      */
			VT_UNLOADDIC_ERROR_INVALID_INDEX = -1,  /* 辞書インデックスの範囲外      */
			VT_UNLOADDIC_ERROR_INDEX_BUSY = -2,     /* 使用中の辞書へのロードエラー  */
			VT_UNLOADDIC_ERROR_LOAD_FAIL = -3       /* 辞書のアンロード失敗          */
		}

		public enum VT_FILEAPI_RESULT
		{
			VT_FILEAPI_SUCCESS = 1,     /* 正常終了              */
			VT_FILE_API_ERROR_INVALID_FORMAT = -1,  /* 出力形式指定エラー    */
			VT_FILE_API_ERROR_CREATE_THREAD = -2,   /* スレッド生成エラー    */
			VT_FILE_API_ERROR_NULL_TEXT = -3,       /* NULLポインタ渡しエラー    */
			VT_FILE_API_ERROR_EMPTY_TEXT = -4,      /* 空文字列渡しエラー        */
			VT_FILE_API_ERROR_DB_NOT_LOADED = -5,   /* データベース未ロードエラー    */
			VT_FILE_API_ERROR_OUT_FILE_OPEN=-6,     /* ファイルオープンエラー        */
			VT_FILE_API_ERROR_UNKNOWN = -7			/* 未定義エラー          */
		}

		public enum Talker
		{
			HARUKA = (int)3,    /* 話者選択：ハルカ  */
			RISA = (int)8,      /* 話者選択：リサ    */
			HOYA = HARUKA       /* 話者選択：音声作成画面の既定話者（ハルカ）  */
		}

		/// <summary>
		/// 音声作成画面のアクセント強弱コンボボックスの並び（強い・やや強い・標準・やや弱い・弱い）
		/// </summary>
		public enum AccentLevelCmbIndex
		{
			StrongAccent = 0,       /* 強い      */
			LittleStrongAccent,     /* やや強い  */
			Nomal,                  /* 標準      */
			LittleLowAccent,        /* やや弱い  */
			LowAccent               /* 弱い      */
		}

		/// <summary>
		/// Ascending level boundaries; each value is the threshold between two adjacent display
		/// levels, L0 between 0 and 1 up to L9 between 9 and 10. Keep them in increasing order.
		/// </summary>
		public enum LevelThreshold
		{
			L0 = (int)0x08EF,       /* レベル 0-1 閾値 */
			L1 = (int)0x0E2B,       /* レベル 1-2 閾値 */
			L2 = (int)0x1404,       /* レベル 2-3 閾値 */
			L3 = (int)0x1C46,       /* レベル 3-4 閾値 */
			L4 = (int)0x27F1,       /* レベル 4-5 閾値 */
			L5 = (int)0x3249,       /* レベル 5-6 閾値 */
			L6 = (int)0x3F4E,       /* レベル 6-7 閾値 */
			L7 = (int)0x4FB3,       /* レベル 7-8 閾値 */
			L8 = (int)0x596D,       /* レベル 8-9 閾値 */
			L9 = (int)0x7095        /* レベル 9:9-10 閾値  */
		}

		public enum WINMM_ERROR_CODE
		{
			MMSYSERR_NOERROR = (int)0,      /* エラー無し  */
			MMSYSERR_ERROR = (int)1,        /* 一般的なエラー  */
			MMSYSERR_BADDEVICEID = (int)2,  /* 無効なデバイスを指定した  */
			MMSYSERR_NOTENABLED = (int)3,   /* ドライバが有効にならない  */
			MMSYSERR_ALLOCATED = (int)4,    /* リソースがすでに使用中である  */
			MMSYSERR_INVALHANDLE = (int)5,  /* ハンドルが無効  */
			MMSYSERR_NODRIVER = (int)6,     /* インストールされたドライバが無い  */
			MMSYSERR_NOMEM = (int)7,        /* メモリが不足している  */
			MMSYSERR_NOTSUPPORTED = (int)8, /* サポートされてない関数  */
			MMSYSERR_BADERRNUM = (int)9,    /* エラー番号が無効  */
			MMSYSERR_INVALFLAG = (int)10,   /* 無効なフラグが関数に渡された  */
			MMSYSERR_INVALPARAM = (int)11,  /* 関数に無効なパラメータが渡された  */
			MMSYSERR_HANDLEBUSY = (int)12,  /* ｳﾞｧｰﾁｬﾙﾊｲﾚﾍﾞﾙﾄﾞﾗｲﾊﾞのﾊﾝﾄﾞﾙが既に使用中  */
			MMSYSERR_INVALIDALIAS = (int)13,    /* 名称が無効  */
			MMSYSERR_BADDB = (int)14,       /* レジストリデータベースが破損  */
			MMSYSERR_KEYNOTFOUND = (int)15, /* レジストリのキーが見つからない  */
			MMSYSERR_READERROR = (int)16,   /* レジストリの読み込みエラー  */
			MMSYSERR_WRITEERROR = (int)17,  /* レジストリの書き込みエラー  */
			MMSYSERR_DELETEERROR = (int)18, /* レジストリの削除エラー  */
			MMSYSERR_VALNOTFOUND = (int)19, /* レジストリ値が見つからない  */
			MMSYSERR_NODRIVERCB = (int)20,      /* ドライバがコールバックに入っていない  */
			MMSYSERR_MOREDATA = (int)21,        /* ﾊﾞｯﾌｧより多いﾃﾞｰﾀを取り出そうとした  */
			WAVERR_BADFORMAT = (int)32,     /* サポートされていないフォーマットを試みた  */
			WAVERR_STILLPLAYING = (int)33,  /* バッファはまだ再生キューに入っていた  */
			WAVERR_UNPREPARED = (int)34,    /* バッファは'prepared'でなかった  */
			WAVERR_SYNC = (int)35       /* 波形信号ﾃﾞﾊﾞｲｽは同期で使用中  */
		}

		// wav ファイル系
		public enum TrueOrFalse
		{
			FLAG_FALSE = (int)0,
			FLAG_TRUE = (int)1
		}
		/// <summary>
		/// Format of a sound file as read by CSoundFileRead. HeaderLength is the byte offset where
		/// sample data begins; SoundDataLength is the sample data size in bytes.
		/// </summary>
		public struct FORMAT_INFO
		{
			public CWaveHeader.FormatId FormatId;
			public CWaveHeader.ChannelNum ChannelNum;
			public CWaveHeader.Frequency Frequency;
			public CWaveHeader.BitPerSample BitPerSample;
			public int HeaderLength;
			public UInt32 SoundDataLength;
		};
	}
}
