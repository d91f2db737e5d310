/*
 * Maps each DialogMessage value to one Windows Forms message box and returns the button the user
 * chose. The three-argument overload shows fixed texts; the four-argument overload folds a
 * caller-supplied string into the text. Each case either calls MessageBox.Show directly with a
 * fixed caption, icon, buttons and default button, or passes a message number, SubCode, title and
 * composed text to AT_1000.Logic.CMessageDlg.ShowMessageDialog. A few cases first write a text log
 * through AT_1000.Base.ProgramBase.WriteTextLog. The class keeps no state, so calls need no order;
 * a member passed to the overload without its case shows nothing and returns DialogResult.Cancel.
 */
using System.Media;
using System.Windows.Forms;

namespace SoundApp.SoundLogic
{
	/// <summary>
	/// 各メッセージボックス処理クラス
	/// </summary>
	public static class CMessageDialog
	{
		/// <summary>
		/// Values start at 0 and follow declaration order, so inserting a member shifts the number
		/// of every member after it. Each member is handled by only one overload, except
		/// VoiceCreate_InputTextSpecialCharError, which both handle with different text.
		/// </summary>
		/// <summary>
		/// ダイアログのアイコン指定（Button と OR してサブコードとして渡す。値はログ・表示のサブコードになる）
		/// </summary>
		public enum Icon
		{
			/// <summary>
			/// Each member takes the number of the matching MessageBoxIcon (Error is 16,
			/// Information is 64), so a member casts straight back to MessageBoxIcon. Combined with
			/// Button, Error | Button_YesNo gives 16 | 4 = 20. Neither ShowMessageDialog overload
			/// reads this enum; every case chooses its own icon.
			/// </summary>
			Error = (int)MessageBoxIcon.Error,
			Information = (int)MessageBoxIcon.Information
		};

		/// <summary>
		/// ダイアログのボタン指定（Icon と OR してサブコードとして渡す）
		/// </summary>
		public enum Button
		{
			/// <summary>
			/// Button_OK equals MessageBoxButtons.OK, which is 0, and Button_YesNo is 4. Because OK
			/// is 0, OR-ing it adds nothing: Information | Button_OK is 64, the same as Information
			/// alone, so a combined value cannot tell OK apart from no button at all.
			/// </summary>
			Button_OK = (int)MessageBoxButtons.OK,
			Button_YesNo = (int)MessageBoxButtons.YesNo
		};

		public enum DialogMessage
		{
			/// <summary>
			/// The overload to call depends on the member. Members whose text needs a caller string
			/// (error detail, a file name, a character or a count) have their case in the
			/// four-argument overload. The others have theirs in the three-argument one.
			/// </summary>
			ChannelSettingReadError = 0,
			ChannelSettingWriteError,
			SoundDataSetError,
			SoundPlayError,
			MessageNameTextInputError,
			Record_SoundRecordError,
			Record_RecordStopError,
			Record_RecordMonitorError,
			Record_MaxLengthError,
			VoiceCreate_VoiceCreateSettingReadError,
			VoiceCreate_VoiceCreateSettingWriteError,
			VoiceCreate_HoyaLibraryReadError,
			VoiceCreate_InputTextError,
			VoiceCreate_InputTextSpecialCharError,
			VoiceCreate_InputTextCharNumOverError,
			VoiceCreate_TextNullError,
			VoiceCreate_DictionaryFileReadError,
			VoiceCreate_DictionaryFileWriteError,
			VoiceCreate_VoiceCreateError,
			VoiceCreate_SentenceTitleInputError,
			VoiceCreate_SentenceMax,
			VoiceCreate_SentenceSave,
			VoiceCreate_SentenceChange,
			VoiceCreate_MaxLengthError,
			VoiceCreate_NoVoiceError,
			VoiceCreate_ExportOverwrite,
			VoiceCreate_SettingExport,
			VoiceCreate_SettingExportError,
			VoiceCreate_ImportFileNotExist,
			VoiceCreate_SettingImport,
			VoiceCreate_SettingImportError,
			VoiceCreateSetting_Init,
			VoiceCreateSetting_Change,
			SentenceSelect_NotSelected,
			SentenceSelect_SentenceFileReadError,
			Dictionary_InputWordNullError,
			Dictionary_InputWordTextError,
			Dictionary_InputWordSpecialCharError,
			Dictionary_InputWordSpaceError,
			Dictionary_InputPronunNullError,
			Dictionary_InputPronunTextError,
			Dictionary_InputPronunTextBlockError,
			Dictionary_InputPronunTextEndError,
			Dictionary_InputPronunTextEmptyBlockError,
			Dictionary_InputPronunTextAccentError,
			Dictionary_InputPronunTextTopError,
			Dictionary_InputPronunTextBlockTopError,
			Dictionary_ExistSameWord,
			Dictionary_OverWrite,
			Dictionary_NotSelected,
			Dictionary_Delete,
			SoundImport_ConvertCancel,
			SoundImport_WaveFileFormatError,
			SoundImport_WaveFileLengthError,
			OverwriteChannel_SoundFileExist,
			OverwriteChannel_ChannelUsed,
			OverwriteChannel_SoundFileExistAndChannelUsed,
			DeleteChannel_SoundFileExist,
			DeleteChannel_ChannelUsed,
			DeleteChannel_NotSelected,
			EndApplication
		};

		/// <summary>
		/// メッセージダイアログ表示処理
		/// </summary>
		/// <param name="message">表示するメッセージ</param>
		/// <param name="title">タイトル</param>
		/// <param name="SubCode">サブコード</param>
		/// <returns>何れかのボタンをクリックされたか</returns>
		public static DialogResult ShowMessageDialog(DialogMessage message, string title, int SubCode = 0)
		{
			// Every case, including default, assigns Result before break. A new case that skips
			// the assignment fails to compile at the return below.
			DialogResult Result;

			// A member whose case is only in the other overload, or an int cast to DialogMessage
			// outside the declared range, falls to default and shows no box.
			switch (message)
			{
				//メッセージ名の入力に使用できない文字が含まれているため設定できない
				case DialogMessage.MessageNameTextInputError:
					// The caption is a literal in every direct MessageBox.Show case. The title
					// parameter reaches the screen only through the two CMessageDlg cases below.
					Result = MessageBox.Show(@"メッセージ名に使用できない文字が含まれています。",
											 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
											 MessageBoxIcon.Warning,
											 MessageBoxDefaultButton.Button1);
					break;

				//録音処理:録音時間が1チャネル当りの録音長を超えた
				case DialogMessage.Record_MaxLengthError:
					// The log is written before the dialog opens, so the entry exists however the
					// user dismisses it. The ProcessError entries here use 512 and the INFO
					// entries use 256.
					AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.ProcessError, 512, 0, @"1チャネル当りの録音長を超えたため、録音を停止しました。");
					// The box repeats the logged text word for word, so a log entry can be matched
					// to what the user saw.
					Result = MessageBox.Show(@"1チャネル当りの録音長を超えたため、録音を停止しました。",
											 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
											 MessageBoxIcon.Warning,
											 MessageBoxDefaultButton.Button1);
					break;

			//文章の入力が全角文字以外
			case DialogMessage.VoiceCreate_InputTextError:
				// MessageBoxIcon.Stop has the same value as MessageBoxIcon.Error (16), so this box
				// looks like an error, while the neighbouring input checks use Warning.
				Result = MessageBox.Show("文章の入力が正しくありません。\r\n使用できる文字は、全角文字のみです。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Stop,
										 MessageBoxDefaultButton.Button1);
				break;

			//文章の入力に使用できない文字が含まれている
			case DialogMessage.VoiceCreate_InputTextSpecialCharError:
				// This overload only announces the replacement with 「？」; no text is changed here.
				// The four-argument overload shows a different text for this member, with the
				// offending character in it.
				Result = MessageBox.Show("文章の入力に使用できない文字が含まれています。\r\n使用できない文字は「？」で置き換えて貼り付けられます。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			//文章が未入力
			case DialogMessage.VoiceCreate_TextNullError:
				Result = MessageBox.Show("文章が入力されていません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			//文章タイトルに使用できない文字が含まれている
			case DialogMessage.VoiceCreate_SentenceTitleInputError:
				Result = MessageBox.Show("文章タイトルに使用できない文字が含まれています。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			//文章の保存件数が上限
			case DialogMessage.VoiceCreate_SentenceMax:
				// The limit of 100 is fixed in the text. Nothing here reads a limit value, so
				// changing the limit also means editing this string.
				Result = MessageBox.Show("文章が既に100件保存されています。\r\n上書きする文章を選択してください。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Information,
										 MessageBoxDefaultButton.Button1);
				break;

			//文章保存完了
			case DialogMessage.VoiceCreate_SentenceSave:
				Result = MessageBox.Show("文章を保存しました。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Information,
										 MessageBoxDefaultButton.Button1);
				break;

			//文章入力破棄確認
			case DialogMessage.VoiceCreate_SentenceChange:
				// With MessageBoxDefaultButton.Button2 on a YesNo box, Enter answers No. A caller
				// gets DialogResult.Yes only when the user clicks Yes.
				Result = MessageBox.Show("入力された文章の音声は割付られていません。\r\n文章入力を破棄してもよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

			//合成音が1チャネル当りの録音長を超えた
			case DialogMessage.VoiceCreate_MaxLengthError:
				// This case logs the length overflow as WARNING, while the recording overflow
				// above logs it as ProcessError. Both logs are written before the box opens.
				AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.WARNING, 512, 0, "1チャネル当りの録音長を超えたため、合成音を作成できませんでした。");
				Result = MessageBox.Show("1チャネル当りの録音長を超えたため、合成音を作成できませんでした。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			//発音できない文章
			case DialogMessage.VoiceCreate_NoVoiceError:
				// The log text equals the displayed text, and the log is written even if the box
				// is dismissed at once.
				AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.WARNING, 512, 0, "発音できない文章のため、合成音を作成できませんでした。");
				Result = MessageBox.Show("発音できない文章のため、合成音を作成できませんでした。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			//設定保存の上書き確認
			case DialogMessage.VoiceCreate_ExportOverwrite:
				// The text names no target, so the caller has to make clear from context what will
				// be overwritten.
				Result = MessageBox.Show("上書きしてよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

			//設定保存完了
			case DialogMessage.VoiceCreate_SettingExport:
				// Only the two success messages, export and import, write an INFO log; the other
				// Information boxes write none.
				AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.INFO, 256, 0, "保存に成功しました。");
				Result = MessageBox.Show("保存に成功しました。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Information,
										 MessageBoxDefaultButton.Button1);
				break;

			//設定保存エラー
			case DialogMessage.VoiceCreate_SettingExportError:
				// This delegates to CMessageDlg with message number NO73, the caller's SubCode and
				// title, and an empty extra text. This method adds no detail string of its own to
				// that call.
				Result = AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
					AT_1000.Logic.CMessageDlg.MessageNo.NO73, SubCode, title, "");
				break;

			//読込対象ファイル不足
			case DialogMessage.VoiceCreate_ImportFileNotExist:
				Result = MessageBox.Show("読込対象のファイルが不足しています。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			//設定読込完了
			case DialogMessage.VoiceCreate_SettingImport:
				AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.INFO, 256, 0, "読込に成功しました。");
				Result = MessageBox.Show("読込に成功しました。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Information,
										 MessageBoxDefaultButton.Button1);
				break;

			//設定読込エラー
			case DialogMessage.VoiceCreate_SettingImportError:
				// Same pattern as the export error case, with message number NO76.
				Result = AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
					AT_1000.Logic.CMessageDlg.MessageNo.NO76, SubCode, title, "");
				break;

			//設定初期化確認
			case DialogMessage.VoiceCreateSetting_Init:
				Result = MessageBox.Show("設定を初期値に戻してよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

			//設定変更破棄確認
			case DialogMessage.VoiceCreateSetting_Change:
				Result = MessageBox.Show("設定は登録されていません。\r\n変更を破棄してよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

		 //文章が選択されていません 
		 //アラートを表示
			case DialogMessage.SentenceSelect_NotSelected:
				// Each of the not-selected alerts (sentence, word list, message) is a single OK
				// box with Warning and needs no caller data.
				Result = MessageBox.Show("文章が選択されていません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// 単語が未入力
			case DialogMessage.Dictionary_InputWordNullError:
				Result = MessageBox.Show(@"単語が入力されていません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// 単語が全角文字以外
			case DialogMessage.Dictionary_InputWordTextError:
				// In a verbatim @"" string, the line break comes from the source file itself, so
				// the break shown depends on the file's line endings. The regular strings above
				// spell it out as \r\n.
				Result = MessageBox.Show(@"単語の入力が正しくありません。
使用できる文字は、全角文字のみです。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;
			
			// 単語にスペースが含まれている
			case DialogMessage.Dictionary_InputWordSpaceError:
				Result = MessageBox.Show(@"単語の入力が正しくありません。
スペースは使用できません。",
										@"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										MessageBoxIcon.Warning,
										MessageBoxDefaultButton.Button1);
				break;

			// 読み方が未入力
			case DialogMessage.Dictionary_InputPronunNullError:
				Result = MessageBox.Show(@"読み方が入力されていません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// 読み方に使用できない文字
			case DialogMessage.Dictionary_InputPronunTextError:
				Result = MessageBox.Show(@"読み方の入力が正しくありません。
使用できる文字は、全角カタカナ、「^」、「/」のみです。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// 区切り数超過
			case DialogMessage.Dictionary_InputPronunTextBlockError:
				// The limit of 9 separators is text only; no count is checked here, so the figure
				// must match whatever check the caller runs.
				Result = MessageBox.Show(@"読み方の入力が正しくありません。
「/」は1単語に9個までです。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// 区切りの連続
			case DialogMessage.Dictionary_InputPronunTextEmptyBlockError:
				Result = MessageBox.Show(@"読み方の入力が正しくありません。
「/」は連続して入力できません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// 末尾の区切り
			case DialogMessage.Dictionary_InputPronunTextEndError:
				Result = MessageBox.Show(@"読み方の入力が正しくありません。
「/」は末尾に入力できません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// アクセント数超過
			case DialogMessage.Dictionary_InputPronunTextAccentError:
				Result = MessageBox.Show(@"読み方の入力が正しくありません。
「^」は区切りごとに1個までです。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// 先頭の記号
			case DialogMessage.Dictionary_InputPronunTextTopError:
				// Like the other reading-input errors, this box only reports the problem; each
				// rule it names is enforced before this call, not here.
				Result = MessageBox.Show(@"読み方の入力が正しくありません。
先頭に「^」、「/」は使用できません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

			// 区切り直後のアクセント
			case DialogMessage.Dictionary_InputPronunTextBlockTopError:
				Result = MessageBox.Show(@"読み方の入力が正しくありません。
「/」の直後に「^」は使用できません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;

		//単語上書き確認
				case DialogMessage.Dictionary_OverWrite:
					// Default Button2 makes No the Enter answer, the same as every YesNo
					// confirmation in this class.
					Result = MessageBox.Show(@"単語を上書きしてよろしいですか？",
											 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
											 MessageBoxIcon.Question,
											 MessageBoxDefaultButton.Button2);
					break;

		//単語リストが選択されていません。
		//アラートを表示
				case DialogMessage.Dictionary_NotSelected:
					Result = MessageBox.Show(@"単語リストが選択されていません。",
											 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
											 MessageBoxIcon.Warning,
											 MessageBoxDefaultButton.Button1);
					break;

			// 単語削除確認
			case DialogMessage.Dictionary_Delete:
				Result = MessageBox.Show(@"単語を削除してよろしいですか？",
										@"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										MessageBoxIcon.Question,
										MessageBoxDefaultButton.Button2);
				break;

		//音声変換停止
				case DialogMessage.SoundImport_ConvertCancel:
					// string.Format is called without arguments, so the text is still parsed for
					// format items. Any literal brace added to it must be doubled, or a
					// FormatException is thrown.
					Result = MessageBox.Show(string.Format(@"変換を停止しました。
割付けられていた音声は削除されました。"),
											 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
											 MessageBoxIcon.Warning,
											 MessageBoxDefaultButton.Button1);
					break;

			//音声が割付られているメッセージの上書き確認
			case DialogMessage.OverwriteChannel_SoundFileExist:
				// The three overwrite cases differ only in text. The caller picks the member that
				// matches whether sound is assigned, the message is used by a schedule, or both.
				Result = MessageBox.Show(@"選択されたメッセージには音声が割付られています。
上書きしてよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

			//スケジュールで使用されているメッセージの上書き確認
			case DialogMessage.OverwriteChannel_ChannelUsed:
				Result = MessageBox.Show(@"選択されたメッセージはスケジュールで使用されています。
上書きしてよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

			//音声が割付られ、スケジュールで使用されているメッセージの上書き確認
			case DialogMessage.OverwriteChannel_SoundFileExistAndChannelUsed:
				Result = MessageBox.Show(@"選択されたメッセージは音声が割付られており、スケジュールで使用されています。
上書きしてよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

		//メッセージ削除確認
				case DialogMessage.DeleteChannel_SoundFileExist:
					// Despite its member name, this text is a plain delete confirmation and does
					// not mention assigned sound.
					Result = MessageBox.Show(@"選択されたメッセージを削除してよろしいですか？",
											 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
											 MessageBoxIcon.Question,
											 MessageBoxDefaultButton.Button2);
					break;

			//スケジュールで使用されています
			//削除してよろしいですか？
			case DialogMessage.DeleteChannel_ChannelUsed:
				Result = MessageBox.Show(@"選択されたメッセージはスケジュールで使用されています。
削除してよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

		//削除するメッセージが選択されていません
		//アラートを表示
			case DialogMessage.DeleteChannel_NotSelected:
				Result = MessageBox.Show(@"メッセージが選択されていません。",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										 MessageBoxIcon.Warning,
										 MessageBoxDefaultButton.Button1);
				break;


			//アプリケーションを終了しますか
			case DialogMessage.EndApplication:
				// The text names the application, and default Button2 makes No the Enter answer.
				Result = MessageBox.Show(@"AT-1000データ入力ソフトを終了してよろしいですか？",
										 @"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2);
				break;

			// No directly shown OK or YesNo box in this class returns Cancel, so from these cases
			// Cancel means no box was shown.
			default:
				Result = DialogResult.Cancel;
				break;
			}

			// The result from CMessageDlg is passed through unchanged for the two delegating
			// cases.
			return Result;
		}

		/// <summary>
		/// メッセージダイアログ表示処理
		/// </summary>
		/// <param name="message">表示するメッセージ</param>
		/// <param name="str">表示する追加文字列</param>
		/// <param name="title">タイトル</param>
		/// <param name="SubCode">サブコード</param>
		/// <returns>何れかのボタンをクリックされたか</returns>
		public static DialogResult ShowMessageDialog(DialogMessage message, string str, string title, int SubCode = 0)
		{
			// Every case returns directly, so there are no break statements. Control reaches the
			// final return only for members this switch does not handle.
			switch (message)
			{
				//データベース読込エラー処理
				case DialogMessage.ChannelSettingReadError:
					// The caller's str goes on the line after the fixed text. For example, str
					// "timeout" gives "データベースの読み込みに失敗しました。\r\ntimeout". A null str is formatted as
					// empty text, leaving the detail line blank.
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO3, SubCode, title,
						string.Format("データベースの読み込みに失敗しました。\r\n{0}", str));

				//データベース書込エラー処理
				case DialogMessage.ChannelSettingWriteError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO47, SubCode, title,
						string.Format("データベースの書き込みに失敗しました。\r\n{0}", str));

				//音声情報取得エラー処理
				case DialogMessage.SoundDataSetError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO78, SubCode, title,
						string.Format("音声情報を読み込めませんでした。\r\nファイルが見つからないか、ファイル形式が認識できませんでした。\r\n{0}", str));

				//サウンド再生処理エラー
				case DialogMessage.SoundPlayError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO77, SubCode, title,
						string.Format("再生に失敗しました。\r\nスピーカーの接続、再生デバイスを確認してください。\r\n{0}", str));


				//録音処理:録音デバイスでエラー
				case DialogMessage.Record_SoundRecordError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO79, SubCode, title,
						string.Format("録音に失敗しました。\r\nマイクの接続、録音デバイスを確認してください。\r\n{0}", str));

				//録音処理:録音停止時エラー
				case DialogMessage.Record_RecordStopError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO80, SubCode, title,
						string.Format("音声ファイルの作成に失敗しました。\r\n{0}", str));

				//録音処理:録音時モニター処理でエラーが発生
				case DialogMessage.Record_RecordMonitorError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO81, SubCode, title,
						string.Format("録音モニターに失敗しました。\r\nマイクの接続、録音デバイスを確認してください。\r\n{0}", str));

				//音声合成設定の読込エラー
				case DialogMessage.VoiceCreate_VoiceCreateSettingReadError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO83, SubCode, title,
						string.Format("音声合成の設定読み込みに失敗しました。\r\n{0}", str));

				//音声合成設定の書込エラー
				case DialogMessage.VoiceCreate_VoiceCreateSettingWriteError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO84, SubCode, title,
						string.Format("音声合成の設定書き込みに失敗しました。\r\n{0}", str));

				//HOYAライブラリ読込不可の例外
				case DialogMessage.VoiceCreate_HoyaLibraryReadError:
					// The delegating error cases differ only in message number and leading text.
					// SubCode and title go to CMessageDlg unchanged.
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO85, SubCode, title,
						string.Format("音声合成ライブラリの読み込みに失敗しました。\r\n再インストールしてください。\r\n{0}", str));

				//HOYA禁止文字
				case DialogMessage.VoiceCreate_InputTextSpecialCharError:
					// str is shown inside 「」. For example, str "＠" gives 「＠」は文章の入力には使用できません。 The
					// three-argument overload shows a different, generic text for this same
					// member.
					return MessageBox.Show(string.Format(@"「{0}」は文章の入力には使用できません。", str),
											 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
											 MessageBoxIcon.Warning,
											 MessageBoxDefaultButton.Button1);

				//入力できる文字数をオーバーしています。
				case DialogMessage.VoiceCreate_InputTextCharNumOverError:
					// str is used as the count, so the caller passes the excess as text. For
					// example, "12" reads 入力できる文字数を12文字オーバーしています。
					return MessageBox.Show(string.Format(@"入力できる文字数を{0}文字オーバーしています。", str),
											 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
											 MessageBoxIcon.Warning,
											 MessageBoxDefaultButton.Button1);

				//辞書ファイルの読み込みに失敗しました。
				case DialogMessage.VoiceCreate_DictionaryFileReadError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO90, SubCode, title,
						string.Format("ユーザー辞書の読み込みに失敗しました。\r\n辞書ファイルを初期化しました。\r\n{0}", str));

				//辞書ファイルの書き込みに失敗しました。
				case DialogMessage.VoiceCreate_DictionaryFileWriteError:
					// Unlike the dictionary read error, which goes through CMessageDlg with NO90,
					// this write error is a direct box with the Stop icon and ignores title and
					// SubCode.
					return MessageBox.Show(string.Format("ユーザー辞書の書き込みに失敗しました。\r\n{0}", str),
											 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
											 MessageBoxIcon.Stop,
											 MessageBoxDefaultButton.Button1);

				//合成音の作成に失敗しました。
				case DialogMessage.VoiceCreate_VoiceCreateError:
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO91, SubCode, title,
						string.Format("合成音の作成に失敗しました。\r\n{0}", str));


				//文章ファイルの読み込みに失敗しました。
				case DialogMessage.SentenceSelect_SentenceFileReadError:
					// The text tells the user the sentence file was reset. That reset is not done
					// here, so this message should only be shown after it has happened.
					return AT_1000.Logic.CMessageDlg.ShowMessageDialog(null,
						AT_1000.Logic.CMessageDlg.MessageNo.NO99, SubCode, title,
						string.Format("文章ファイルの読み込みに失敗しました。\r\n文章ファイルは初期化されました。\r\n{0}", str));

				//HOYA禁止文字
				case DialogMessage.Dictionary_InputWordSpecialCharError:
					return MessageBox.Show(string.Format(@"「{0}」は単語の入力には使用できません。", str),
											 @"AT-1000データ入力ソフト", MessageBoxButtons.OK,
											 MessageBoxIcon.Warning,
											 MessageBoxDefaultButton.Button1);

				// 同じ単語が登録済み
				case DialogMessage.Dictionary_ExistSameWord:
					// str is the word already registered. The YesNo box with Button2 default
					// returns Yes only when the user agrees to overwrite the reading and part of
					// speech.
					return MessageBox.Show(string.Format(@"「{0}」は既に登録されています。
読みと品詞を上書きしてよろしいですか？", str),
											@"AT-1000データ入力ソフト", MessageBoxButtons.YesNo,
											MessageBoxIcon.Question,
											MessageBoxDefaultButton.Button2);

				//取込ファイルの形式エラー
			case DialogMessage.SoundImport_WaveFileFormatError:
				// The verbatim string breaks right after {0}, so str (the file name) sits alone on
				// the first line. The listed formats are text only; no format is checked here.
				return MessageBox.Show(string.Format(@"{0}
はファイル形式が違うので取込みできません。
有効なファイル形式：
u-Law 8,000Hz 8ビット モノラル
PCM 44,100Hz 16ビット モノラル、ステレオ", str),
										@"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										MessageBoxIcon.Warning,
										MessageBoxDefaultButton.Button1);

			// As in the format error above, str is the file name on its own first line, followed
			// by the length message.
			case DialogMessage.SoundImport_WaveFileLengthError:
				return MessageBox.Show(string.Format(@"{0}
は1チャネル当りの録音長を超えているため取り込めません。", str),
										@"AT-1000データ入力ソフト", MessageBoxButtons.OK,
										MessageBoxIcon.Warning,
										MessageBoxDefaultButton.Button1);
			}
			// This return is reached only by members without a case in this overload, including
			// every member cased in the three-argument one.
			return DialogResult.Cancel;
		}
	}
}
