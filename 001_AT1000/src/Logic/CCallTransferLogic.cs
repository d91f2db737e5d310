/// <summary>
/// CCallTransferLogic クラス
/// </summary>
/// <remarks>
/// 履歴（伝送）クラスに関する処理を集約したクラス
/// </remarks>
using System;
using System.Collections.Generic;
using System.Linq;
using AT_1000.Entities;

namespace AT_1000.Logic
{
  /// <summary>
  /// Parses the dial string of one T_CALLTRANSFER record into a NumberMessage and turns the SMS
  /// key-code part of it into display text. The constructor does all the parsing once, so
  /// NumberMessageSt is complete as soon as the object exists. ConvertSmsCodeToSmsMessage is public
  /// and keeps no state between calls, so it can also be used on its own for any code string.
  /// </summary>
  public class CCallTransferLogic
  {
    /// <summary>
    /// テンプレートメッセージ10
    /// </summary>
    private const string SMS_TEMPLATE10 = "TELｸﾀﾞｻｲ";
    /// <summary>
    /// テンプレートメッセージ11
    /// </summary>
    private const string SMS_TEMPLATE11 = "ｵｸﾚﾏｽ";
    /// <summary>
    /// テンプレートメッセージ12
    /// </summary>
    private const string SMS_TEMPLATE12 = "ﾍﾝｺｳｼﾏｽ";
    /// <summary>
    /// テンプレートメッセージ13
    /// </summary>
    private const string SMS_TEMPLATE13 = "ﾁｭｳｼﾃﾞｽ";
    /// <summary>
    /// テンプレートメッセージ14
    /// </summary>
    private const string SMS_TEMPLATE14 = "ｻｷﾆｶｴﾘﾏｽ";
    /// <summary>
    /// テンプレートメッセージ15
    /// </summary>
    private const string SMS_TEMPLATE15 = "ﾙｽﾃﾞﾝｱﾘ";
    /// <summary>
    /// テンプレートメッセージ16
    /// </summary>
    private const string SMS_TEMPLATE16 = "ｼﾞｶﾝﾃﾞｽ";
    /// <summary>
    /// テンプレートメッセージ17
    /// </summary>
    private const string SMS_TEMPLATE17 = "ｼﾞﾀｸ";
    /// <summary>
    /// テンプレートメッセージ18
    /// </summary>
    private const string SMS_TEMPLATE18 = "ｶｲｼｬ";
    /// <summary>
    /// テンプレートメッセージ19
    /// </summary>
    private const string SMS_TEMPLATE19 = "ｶﾞｯｺｳ";
    /// <summary>
    /// テンプレートメッセージ20
    /// </summary>
    private const string SMS_TEMPLATE20 = "ｼｷｭｳ!";
    /// <summary>
    /// テンプレートメッセージ21
    /// </summary>
    private const string SMS_TEMPLATE21 = "OKﾃﾞｽ";
    /// <summary>
    /// テンプレートメッセージ22
    /// </summary>
    private const string SMS_TEMPLATE22 = "NGﾃﾞｽ";
    /// <summary>
    /// テンプレートメッセージ23
    /// </summary>
    private const string SMS_TEMPLATE23 = "ｼｭｳｺﾞｳ!";
    /// <summary>
    /// テンプレートメッセージ24
    /// </summary>
    private const string SMS_TEMPLATE24 = "ﾏｯﾃﾃ!";
    /// <summary>
    /// テンプレートメッセージ25
    /// </summary>
    private const string SMS_TEMPLATE25 = "ﾅﾆｼﾃﾙﾉ?";
    /// <summary>
    /// テンプレートメッセージ26
    /// </summary>
    private const string SMS_TEMPLATE26 = "ﾄﾞｺﾆｲﾙﾉ?";
    /// <summary>
    /// テンプレートメッセージ27
    /// </summary>
    private const string SMS_TEMPLATE27 = "ｲﾏｲｿｶﾞｼｲ";
    /// <summary>
    /// テンプレートメッセージ28
    /// </summary>
    private const string SMS_TEMPLATE28 = "ｺﾞﾒﾝﾅｻｲ";
    /// <summary>
    /// テンプレートメッセージ29
    /// </summary>
    private const string SMS_TEMPLATE29 = "ｱﾘｶﾞﾄｳ";
    /// <summary>
    /// テンプレートメッセージ30
    /// </summary>
    private const string SMS_TEMPLATE30 = "FAXｱﾘ";
    /// <summary>
    /// テンプレートメッセージ31
    /// </summary>
    private const string SMS_TEMPLATE31 = "E-mailｱﾘ";
    /// <summary>
    /// 文字列定義(SMS)
    /// </summary>
    private const string SMS_SHARP_SHARP = "(終了記号)";
    /// <summary>
    /// 文字列定義(SMS)
    /// </summary>
    private const string SMS_ASTER_ASTER = "(訂正記号)";
    /// <summary>
    /// 文字列定義(SMS)
    /// </summary>
    private const string SMS_ASTER_SHARP = "(確認記号)";
    /// <summary>
    /// 文字列定義(SMS)
    /// </summary>
    private const string SMS_ASTER_2 = "-";
    /// <summary>
    /// 文字列定義(SMS)
    /// </summary>
    private const string SMS_ASTER_4 = "(";
    /// <summary>
    /// 文字列定義(SMS)
    /// </summary>
    private const string SMS_ASTER_6 = ")";
    /// <summary>
    /// 文字列定義(SMS)
    /// </summary>
    private const string SMS_ASTER_8 = " ";
    /// <summary>
    /// SMS文章に変換できない文字列
    /// </summary>
    private const string SMS_ERROR = "(エラー)";

    /// <summary>
    /// Filled once by the constructor through ConvertEntityToStruct and not reassigned anywhere
    /// else in this class.
    /// </summary>
    private NumberMessage  _NumberMessageSt;
    /// <summary>
    /// NumberMessage is a struct, so this getter returns a copy. Setting fields on the returned
    /// value does not change _NumberMessageSt.
    /// </summary>
    public NumberMessage NumberMessageSt
    {
      get { return (_NumberMessageSt); }
    }

    /// <summary>
    /// 状態定義
    /// </summary>
    enum SmsConvertState
    {
      /// <summary>
      /// 電話番号ありの初期状態
      /// </summary>
      AnalyseNumber,
      /// <summary>
      /// * 入力解析
      /// </summary>
      AnalyseAster,
      /// <summary>
      /// # 入力解析
      /// </summary>
      AnalyseSharp,
      /// <summary>
      /// *から始まる2桁
      /// </summary>
      AnalyseAsterAster,
      /// <summary>
      /// *から始まる2桁
      /// </summary>
      AnalyseAsterSharp,
      /// <summary>
      /// *2詳細状態
      /// </summary>
      AnalyseAster2,
      /// <summary>
      /// *4詳細状態
      /// </summary>
      AnalyseAster4,
      /// <summary>
      /// *6詳細状態
      /// </summary>
      AnalyseAster6,
      /// <summary>
      /// *8詳細状態
      /// </summary>
      AnalyseAster8,
      /// <summary>
      /// *2*
      /// </summary>
      AnalyseAster2Aster,
      /// <summary>
      /// *4*
      /// </summary>
      AnalyseAster4Aster,
      /// <summary>
      /// ##
      /// </summary>
      TemplateInit,
      /// <summary>
      /// ### 
      /// </summary>
      TemplateInitDegit1Number,
      /// <summary>
      /// ##?? 
      /// </summary>
      TemplateDegit1Number,
      /// <summary>
      /// ##?*
      /// </summary>
      TemplateDegit1Aster,
      /// <summary>
      /// ##?*4
      /// </summary>
      TemplateDegit2Aster4,
      /// <summary>
      /// ##
      /// </summary>
      FreeInit,
      /// <summary>
      /// ### 
      /// </summary>
      FreeInitDegit1Number,
      /// <summary>
      /// ##?? 
      /// </summary>
      FreeDegit1Number,
      /// <summary>
      /// ##?*
      /// </summary>
      FreeDegit1Aster,
      /// <summary>
      /// ##??* SMS定型文
      /// </summary>
      FreeDegit2String,
      /// <summary>
      /// ##??*2
      /// </summary>
      FreeDegit2Aster2,
      /// <summary>
      /// 完了
      /// </summary>
      AnalyseEnd,
      /// <summary>
      /// 状態数
      /// </summary>
      Count,
    }

    /// <summary>
    /// The numeric values are the two-digit template codes themselves. GetSmsTemplate builds an int
    /// from two key digits and compares it with these values, so changing a value changes which
    /// digits select which SMS_TEMPLATE constant.
    /// </summary>
    enum SmsTemplate
    {
      TEL         = 10,
      Late        = 11,
      Change      = 12,
      Cancel      = 13,
      GoHome      = 14,
      PhoneMessage= 15,
      JustTime    = 16,
      Home        = 17,
      Work        = 18,
      School      = 19,
      Urgent      = 20,
      OK          = 21,
      NG          = 22,
      Gather      = 23,
      Wait        = 24,
      WhatDoing   = 25,
      Where       = 26,
      Busy        = 27,
      Sorry       = 28,
      Thanks      = 29,
      FAX         = 30,
      Mail        = 31
    }

    /// <summary>
    /// A 10 by 10 lookup used by GetSmsFreeStr. The row is the first digit of a pair and the column
    /// is the second, so every pair of digits 0 to 9 is a valid index. For example, "34" reads
    /// SMS_FREE_MESSAGE_STR[3,4].
    /// </summary>
    private string[,] SMS_FREE_MESSAGE_STR = new string[,]{
    {"0", "ﾜ", "ｦ", "ﾝ", "ﾞ", "ﾟ", "6", "7", "8", "9"},
    {"E", "ｱ", "ｲ", "ｳ", "ｴ", "ｵ", "A", "B", "C", "D"},
    {"J", "ｶ", "ｷ", "ｸ", "ｹ", "ｺ", "F", "G", "H", "I"},
    {"O", "ｻ", "ｼ", "ｽ", "ｾ", "ｿ", "K", "L", "M", "N"},
    {"T", "ﾀ", "ﾁ", "ﾂ", "ﾃ", "ﾄ", "P", "Q", "R", "S"},
    {"Y", "ﾅ", "ﾆ", "ﾇ", "ﾈ", "ﾉ", "U", "V", "W", "X"},
    {"/", "ﾊ", "ﾋ", "ﾌ", "ﾍ", "ﾎ", "Z", "?", "!", "-"},//スペースは「" "」
    {" ", "ﾏ", "ﾐ", "ﾑ", "ﾒ", "ﾓ", "\\", "&", " ", "(ﾃﾞﾝﾜ)"},//pin1は\に見えるが、\が撥音扱いになってしまう。|に見えるが、記号が使えない
    {" ", "ﾔ", "(", "ﾕ", ")", "ﾖ", "*", "#", " ", "(ﾊｰﾄ)"},//スペースは「" "」
    {"5", "ﾗ", "ﾘ", "ﾙ", "ﾚ", "ﾛ", "1", "2", "3", "4"},
     };
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="CallTrans"></param>
    public CCallTransferLogic(T_CALLTRANSFER CallTrans)
    {
      // Keeps the record for the life of the object; ConvertEntityToStruct gets it as an argument
      // rather than reading the field.
      _CallTransfer = CallTrans;
      _NumberMessageSt = new NumberMessage();
      // The field is passed by ref so the struct is filled in place. Without ref the method would
      // fill a copy, and NumberMessageSt would keep the null strings of a default struct.
      ConvertEntityToStruct(_CallTransfer, ref _NumberMessageSt);
    }
    /// <summary>
    /// Which fields get a value depends on the call type and on how many 's'-separated parts the
    /// dial string has. Every field is first reset to empty or false, so fields that a shape does
    /// not supply read as empty strings, never null.
    /// </summary>
    public struct NumberMessage
    {
      public string OuterLineNumber; // 外線番号（空白あり）
      /// <summary>
      /// The ...Pause fields hold the raw segment, including the 'P' and 'L' characters.
      /// OuterLineNumber and SmsCenterNumber are derived from them by DeletePause.
      /// </summary>
      public string OuterLineNumberPause; // 外線番号（空白あり）
      public string SmsCenterNumber; // SMSセンタ番号（空白あり）
      public string SmsCenterNumberPause; // SMSセンタ番号（空白あり）
      public string PhoneNumber; // 宛先番号
      /// <summary>
      /// Holds the code after a trailing "##" and a leading 'n' have been removed. It stays empty
      /// when the segment did not end in "##".
      /// </summary>
      public string SmsMessageInput; // SMSメッセージ（SMSコード）
      /// <summary>
      /// The result of ConvertSmsCodeToSmsMessage on SmsMessageInput. It is empty for TEL calls and
      /// for SMS strings that are neither 3 nor 4 parts long.
      /// </summary>
      public string SmsMessageOutput; // SMSメッセージ（SMSコードに変換したもの）
      /// <summary>
      /// True only when the SMS message segment ended in "##" and what remained began with 'n'.
      /// </summary>
      public bool NumberDisplay;
    }
    /// <summary>
    /// エンティティ　TELデータ
    /// </summary>
    private T_CALLTRANSFER _CallTransfer;

    /// <summary>
    /// エンティティ　TELデータ電話番号データを分割し、外線、内線、宛先などを区別
    /// </summary>
    /// <param name="CallTrans"></param>
    /// <param name="NumMesSt"></param>
    private void ConvertEntityToStruct(T_CALLTRANSFER CallTrans, ref NumberMessage NumMesSt)
    {
      // Reused in two ways: first as the dial string with 'T' and 'E' removed, then (after being
      // reset on the SMS path) as the extracted message code.
      string SmsMessage = string.Empty;

      // Resetting every field first means an empty or null CallNumber leaves the struct all empty
      // and false, because nothing below runs in that case.
      NumMesSt.OuterLineNumber = string.Empty;
      NumMesSt.OuterLineNumberPause = string.Empty;
      NumMesSt.SmsCenterNumber = string.Empty;
      NumMesSt.SmsCenterNumberPause = string.Empty;
      NumMesSt.PhoneNumber = string.Empty;
      NumMesSt.SmsMessageInput = string.Empty;
      NumMesSt.SmsMessageOutput = string.Empty;
      NumMesSt.NumberDisplay = false;

      if (!(string.IsNullOrEmpty(CallTrans.CallNumber)))
      {
        // Removes every 'T' and every 'E' anywhere in the string, not just at the ends. This
        // includes any that appear inside the message segment, and it happens before the split.
        SmsMessage = CallTrans.CallNumber.Replace('T'.ToString(), string.Empty);
        SmsMessage = SmsMessage.Replace('E'.ToString(), string.Empty);

        // Every 's' starts a new part, including an 's' inside the message. For example,
        // "9Ps123Ps456sn*4*423##" splits into "9P", "123P", "456" and "n*4*423##".
        string[] numList = SmsMessage.Split('s');

        // Only this CallType takes the phone-only path. Every other CallType value is parsed as
        // the SMS form below.
        if (CallTrans.CallType == (int)CallDescriptor.CALLTYPE.T_CALLTYPE_TEL)
        {
          // One part is only the destination number. Two parts are the outer-line prefix and then
          // the number. Any other count leaves both fields empty.
          if (numList.Length == 1)
          {
            NumMesSt.PhoneNumber = numList[0];
          }
          else if (numList.Length == 2)
          {
            NumMesSt.OuterLineNumberPause = numList[0];
            NumMesSt.PhoneNumber = numList[1];
          }
        }
        else
        {
          // Cleared so that a segment without a trailing "##" yields an empty message instead of
          // the dial text built above.
          SmsMessage = string.Empty;
          // With three parts there is no outer-line number; the message code is converted as in
          // the four-part case.
          if (numList.Length == 3) 
          {
            // The segment must be longer than 2. A segment of exactly "##" therefore gives an
            // empty message. A longer segment that does not end in "##" also leaves SmsMessage
            // empty, and its code is dropped rather than converted.
            if (2 < numList[2].Length)
            {
              if (numList[2].Substring(numList[2].Length - 2, 2).Equals('#'.ToString() + '#'.ToString()))
              {
                SmsMessage = numList[2].Remove(numList[2].Length - 2, 2);
              }
              // The emptiness check is needed because SmsMessage is still empty when the "##" test
              // failed. For example, "n*4*423##" becomes "n*4*423" and then "*4*423", with
              // NumberDisplay set.
              if (!string.IsNullOrEmpty(SmsMessage) && SmsMessage[0].Equals('n'))
              {
                SmsMessage = SmsMessage.Remove(0, 1);
                NumMesSt.NumberDisplay = true;
              }
            }
            // With three parts the order is SMS centre, destination, message, so
            // OuterLineNumberPause stays empty.
            NumMesSt.SmsCenterNumberPause = numList[0];
            NumMesSt.PhoneNumber = numList[1];
            NumMesSt.SmsMessageInput = SmsMessage;
            // SmsMessageOutput is empty when SmsMessage is empty, because the converter returns an
            // empty string for empty input.
            NumMesSt.SmsMessageOutput = ConvertSmsCodeToSmsMessage( SmsMessage);
          }
          // ここで、SMS文章の変換
          else if (numList.Length == 4)
          {
            // Same extraction as the three-part case, applied to the fourth part.
            if (2 < numList[3].Length)
            {
              if (numList[3].Substring(numList[3].Length - 2, 2).Equals('#'.ToString() + '#'.ToString()))
              {
                SmsMessage = numList[3].Remove(numList[3].Length - 2, 2);
              }
              if (!string.IsNullOrEmpty(SmsMessage) && SmsMessage[0].Equals('n'))
              {
                SmsMessage = SmsMessage.Remove(0, 1);
                NumMesSt.NumberDisplay = true;
              }
            }
            // With four parts the order is outer line, SMS centre, destination, message. For the
            // example "9Ps123Ps456sn*4*423##" this gives "9P", "123P", "456" and the code
            // "*4*423".
            NumMesSt.OuterLineNumberPause = numList[0];
            NumMesSt.SmsCenterNumberPause = numList[1];
            NumMesSt.PhoneNumber = numList[2];
            NumMesSt.SmsMessageInput = SmsMessage;
            NumMesSt.SmsMessageOutput = ConvertSmsCodeToSmsMessage( SmsMessage);
          }
        }
        // Both display fields receive the text as split, with the pause characters 'P' and 'L' removed.
        NumMesSt.OuterLineNumber = DeletePause(NumMesSt.OuterLineNumberPause);
        NumMesSt.SmsCenterNumber = DeletePause(NumMesSt.SmsCenterNumberPause);
      }
    }

    /// <summary>
    /// ポーズを省く
    /// </summary>
    /// <param name="NumberPause"></param>
    /// <returns></returns>
    private string DeletePause(string NumberPause)
    {
      // Removes every 'P' and every 'L' (case-sensitive), so "123P" becomes "123". The argument is
      // never null here, because ConvertEntityToStruct sets the pause fields to empty before
      // calling this method.
      return NumberPause.Replace('P'.ToString(), string.Empty).Replace('L'.ToString(), string.Empty);
    }
    /// <summary>
    /// SmsCodeから　SmsMessageに変換する。状態遷移図方式
    /// </summary>
    /// <param name="SmsCode"></param>
    /// <returns></returns>
    public string ConvertSmsCodeToSmsMessage(string SmsCode)
    {
      // Feeds the code through the state machine one character at a time. Text is added to
      // OutputStr by plain digits, by exit and entry actions when the state changes, and by a
      // final flush for whatever the last state still holds back.
      string OutputStr = string.Empty;
      SmsConvertState State = SmsConvertState.AnalyseNumber;
      // Holds the first digit of a two-digit template or free-text code. It must persist between
      // characters, which is why it is passed by ref into the state machine and into the entry
      // action.
      char Degit1 = new char();

      foreach (char c in SmsCode)
      {
        // The character that produced AnalyseEnd has already been processed, so everything after
        // it is ignored. For example, "12##34" gives "12" followed by SMS_SHARP_SHARP, and "34" is
        // dropped.
        if (State == SmsConvertState.AnalyseEnd)
        {
          break;
        }
        State = SmsConvertStateMachine(State, c, ref OutputStr, ref Degit1);
      }
      // The empty-string check is needed because Enumerable.Last throws on an empty sequence. When
      // the loop reached AnalyseEnd, there is nothing left to flush.
      if ((State != SmsConvertState.AnalyseEnd) && (!(string.IsNullOrEmpty(SmsCode))))
      {
        // The last character is passed because some states still hold a digit that was never
        // written out, such as the second key of an unfinished pair.
        SmsConvertStateMachineEndAction(State, SmsCode.Last<char>(), ref OutputStr);
      }

      return OutputStr;
    }
    /// <summary>
    /// ステートマシンを処理
    /// </summary>
    /// <param name="State"></param>
    /// <param name="InputChar"></param>
    /// <param name="OutputStr"></param>
    /// <param name="Degit1"></param>
    /// <returns></returns>
    private SmsConvertState SmsConvertStateMachine(SmsConvertState State, char InputChar, ref string OutputStr, ref char Degit1)
    {
      // Starts as the current state. Any character not listed in a case, such as a letter, leaves
      // the state unchanged, so no action runs and the character is silently skipped.
      SmsConvertState NextState = State;
      switch (State)
      {
        // The only state that copies input straight to the output. A digit keeps the state the
        // same, so it is appended here rather than by an action.
        case SmsConvertState.AnalyseNumber:            // 入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              OutputStr = OutputStr + InputChar.ToString();
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // After '*', the odd digits and '0' return to AnalyseNumber. The exit action then appends
        // SMS_ERROR, and that digit itself is not written. The even digits open their own detail
        // states, and '*' or '#' open the two-symbol states.
        case SmsConvertState.AnalyseAster:            // *を入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '3':
            case '5':
            case '7':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '2':
              NextState = SmsConvertState.AnalyseAster2;
              break;
            case '4':
              NextState = SmsConvertState.AnalyseAster4;
              break;
            case '6':
              NextState = SmsConvertState.AnalyseAster6;
              break;
            case '8':
              NextState = SmsConvertState.AnalyseAster8;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAsterAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseAsterSharp;
              break;
            default:
              break;
          }
          break;
        // '*' is grouped with the digits here. It returns to AnalyseNumber, not AnalyseAster, and
        // the exit action writes SMS_ERROR in place of the character. Only a second '#' ends the
        // parse.
        case SmsConvertState.AnalyseSharp:            // #を入力解析中
          switch (InputChar)
          {
            case '*':
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseEnd;
              break;
            default:
              break;
          }
          break;
        // From "**", a digit goes back to AnalyseNumber, and the exit action writes that digit
        // after the SMS_ASTER_ASTER that entry already added.
        case SmsConvertState.AnalyseAsterAster:            // **を入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // Same shape as "**", but entry added SMS_ASTER_SHARP.
        case SmsConvertState.AnalyseAsterSharp: // *# 入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break; 
          }
          break;
        // Nothing has been written for "*2" yet. The next character decides: '*' may still become
        // "*2*2" (free-text mode). Anything else makes the exit action write SMS_ASTER_2, plus the
        // digit if it was one.
        case SmsConvertState.AnalyseAster2:           // *2を入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster2Aster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // Same deferral as "*2", using SMS_ASTER_4. Following "*4" with '*' may lead to "*4*4"
        // (template mode).
        case SmsConvertState.AnalyseAster4:           // *4を入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster4Aster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
            }
          break;
        // Entry already wrote SMS_ASTER_6, so this state only decides where to go next. A
        // following digit is copied by the exit action.
        case SmsConvertState.AnalyseAster6:           // *6を入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // Same as "*6", with SMS_ASTER_8 written on entry.
        case SmsConvertState.AnalyseAster8:           // *8を入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // "*2*2" opens free-text mode, and nothing is written for the four keys. Any other even
        // digit is treated as a fresh "*d", with SMS_ASTER_2 first written by the exit action. For
        // example, "*2*6" gives SMS_ASTER_2 followed by SMS_ASTER_6.
        case SmsConvertState.AnalyseAster2Aster:      // *2*を入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '3':
            case '5':
            case '7':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '2':
              NextState = SmsConvertState.FreeInit;           // ##
              break;
            case '4':
              NextState = SmsConvertState.AnalyseAster4;
              break;
            case '6':
              NextState = SmsConvertState.AnalyseAster6;
              break;
            case '8':
              NextState = SmsConvertState.AnalyseAster8;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAsterAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseAsterSharp;
              break;
            default:
              break;
          }
          break;
        // "*4*4" opens template mode. "*4*6" writes SMS_ASTER_4 on exit and then SMS_ASTER_6 on
        // entry, in that order.
        case SmsConvertState.AnalyseAster4Aster:      // *4*を入力解析中
          switch (InputChar)
          {
            case '0':
            case '1':
            case '3':
            case '5':
            case '7':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '2':
              NextState = SmsConvertState.AnalyseAster2;
              break;
            case '4':
              NextState = SmsConvertState.TemplateInit;           // ##
              break;
            case '6':
              NextState = SmsConvertState.AnalyseAster6;
              break;
            case '8':
              NextState = SmsConvertState.AnalyseAster8;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAsterAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseAsterSharp;
              break;
            default:
              break;
            }
          break;
        // The first digit after "*4*4" is stored in Degit1 by the entry action of
        // TemplateInitDegit1Number.
        case SmsConvertState.TemplateInit:            // テンプレート入力
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.TemplateInitDegit1Number;
              break;
            case '*':
              NextState = SmsConvertState.TemplateDegit1Aster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
            }
          break;
        // A second digit completes the two-digit code and returns to AnalyseNumber. So template
        // mode covers only one code, and digits after it are copied as plain numbers. For example,
        // "*4*4235" gives SMS_TEMPLATE23 followed by "5".
        case SmsConvertState.TemplateInitDegit1Number:      // テンプレート入力：桁目　入力解析中
        case SmsConvertState.TemplateDegit1Number:
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // Reached by '*' straight after "*4*4". A following '4' keeps template mode via
        // TemplateDegit2Aster4. Other keys leave it, and the exit action writes SMS_ASTER_4 twice.
        case SmsConvertState.TemplateDegit1Aster:      // テンプレート入力：桁目,*1
          switch (InputChar)
          {
            case '0':
            case '1':
            case '3':
            case '5':
            case '7':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '2':
              NextState = SmsConvertState.AnalyseAster2;
              break;
            case '4':
              NextState = SmsConvertState.TemplateDegit2Aster4;
              break;
            case '6':
              NextState = SmsConvertState.AnalyseAster6;
              break;
            case '8':
              NextState = SmsConvertState.AnalyseAster8;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAsterAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseAsterSharp;
              break;
            default:
              break;
          }
          break;
        // Entry wrote SMS_ASTER_4. A digit starts a new two-digit code and '*' waits for another
        // symbol pair, so template mode continues from here.
        case SmsConvertState.TemplateDegit2Aster4:      // テンプレート入力：桁目,*4,#
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.TemplateInitDegit1Number;
              break;
            case '*':
              NextState = SmsConvertState.TemplateDegit1Aster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // The first digit after "*2*2" is stored in Degit1 by the entry action of
        // FreeInitDegit1Number.
        case SmsConvertState.FreeInit:            // SMS定型文入力
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.FreeInitDegit1Number;
              break;
            case '*':
              NextState = SmsConvertState.FreeDegit1Aster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
            }
          break;
        // A second digit completes a pair, and its table entry is written by the exit action.
        // Unlike template mode, this stays in free-text mode through FreeDegit2String.
        case SmsConvertState.FreeInitDegit1Number:      // SMS定型文入力：桁目　入力解析中
        case SmsConvertState.FreeDegit1Number:
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.FreeDegit2String;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        case SmsConvertState.FreeDegit1Aster:      // SMS定型文入力：桁目,*1
          switch (InputChar)
          {
            case '0':
            case '1':
            case '3':
            case '5':
            case '7':
            case '9':
              NextState = SmsConvertState.AnalyseNumber;
              break;
            case '2':
              NextState = SmsConvertState.FreeDegit2Aster2;
              break;
            case '4':
              NextState = SmsConvertState.AnalyseAster4;
              break;
            case '6':
              NextState = SmsConvertState.AnalyseAster6;
              break;
            case '8':
              NextState = SmsConvertState.AnalyseAster8;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAsterAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseAsterSharp;
              break;
            default:
              break;
            }
          break;
        // A digit here starts the next pair, so free text continues pair by pair until '*' or '#'.
        // For example, "*2*21112#" gives SMS_FREE_MESSAGE_STR[1,1] followed by
        // SMS_FREE_MESSAGE_STR[1,2].
        case SmsConvertState.FreeDegit2String:      // SMS定型文入力：桁目,*2,#
          switch (InputChar)
          {
          case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.FreeDegit1Number;
              break;
            case '*':
              NextState = SmsConvertState.AnalyseAster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // Entry wrote SMS_ASTER_2. A digit starts a new pair in free-text mode, and '*' returns to
        // FreeDegit1Aster.
        case SmsConvertState.FreeDegit2Aster2:      // SMS定型文入力：桁目,*2,#
          switch (InputChar)
          {
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
              NextState = SmsConvertState.FreeInitDegit1Number;
              break;
            case '*':
              NextState = SmsConvertState.FreeDegit1Aster;
              break;
            case '#':
              NextState = SmsConvertState.AnalyseSharp;
              break;
            default:
              break;
          }
          break;
        // Terminal state. ConvertSmsCodeToSmsMessage stops feeding characters once it is reached.
        case SmsConvertState.AnalyseEnd:              // 入力終了
          break;
        default:
          break;
      }

      // 状態遷移が終わったら、遷移アクション
      if (State != NextState) // 状態遷移アクション
      {
        // The exit action runs first, so its text comes before the entry text, and it reads the
        // old Degit1 before an entry action can overwrite it. Actions run only when the state
        // changes, which is why a repeated digit in AnalyseNumber triggers no action.
        SmsConvertStateMachineExitAction(State, InputChar, ref OutputStr, Degit1);
        SmsConvertStateMachineEntryAction(NextState, InputChar, ref OutputStr, ref Degit1);
      }
      return NextState;
    }
    /// <summary>
    /// ステートマシンの状態入場アクション
    /// </summary>
    /// <param name="State"></param>
    /// <param name="InputChar"></param>
    /// <param name="OutputStr"></param>
    /// <param name="Degit1"></param>
    private void SmsConvertStateMachineEntryAction(SmsConvertState State, char InputChar, ref string OutputStr, ref char Degit1)
    {
      // Writes the text that is already known once a state is entered, or stores the digit that
      // opened a pair. States with deferred output write nothing here and leave the decision to
      // their exit action or to the end action.
      switch (State)
      {
        case SmsConvertState.AnalyseAsterAster:	 // **に遷移
          OutputStr = OutputStr + SMS_ASTER_ASTER;
          break;
        case SmsConvertState.AnalyseAsterSharp:	 // *#に遷移
          OutputStr = OutputStr + SMS_ASTER_SHARP;
          break;
        case SmsConvertState.AnalyseAster2:	 // *2に遷移
        case SmsConvertState.AnalyseAster4:	 // *4に遷移
        case SmsConvertState.AnalyseAster2Aster:	 // *2*に遷移
        case SmsConvertState.AnalyseAster4Aster:	 // *4*に遷移
        case SmsConvertState.TemplateInit:	 // ##に遷移
        case SmsConvertState.TemplateDegit1Aster:	 // ##1*に遷移
        case SmsConvertState.FreeInit:	 // ##に遷移
        case SmsConvertState.FreeDegit1Aster:	 // ##1*に遷移
        case SmsConvertState.FreeDegit2String:	 // ##11*に遷移
        case SmsConvertState.AnalyseEnd:        // 入力終了
          break;
        case SmsConvertState.AnalyseAster6:	 // *6に遷移
          OutputStr = OutputStr + SMS_ASTER_6;
          break;
        case SmsConvertState.AnalyseAster8:		// *8に遷移
          OutputStr = OutputStr + SMS_ASTER_8;
          break;
        // This digit is combined later by the exit action, once the second digit arrives, or
        // flushed by the end action if the input stops first.
        case SmsConvertState.TemplateInitDegit1Number:	 // ##1に遷移
        case SmsConvertState.TemplateDegit1Number:	 // ##11に遷移
          Degit1 = InputChar;
          break;
        case SmsConvertState.TemplateDegit2Aster4:	 // ##11*4に遷移
          OutputStr = OutputStr + SMS_ASTER_4;
          break;
        case SmsConvertState.FreeInitDegit1Number:	 // ##1に遷移
        case SmsConvertState.FreeDegit1Number:	 // ##11に遷移
          Degit1 = InputChar;
          break;
        case SmsConvertState.FreeDegit2Aster2:	 // ##11*2に遷移
          OutputStr = OutputStr + SMS_ASTER_2;
          break;
        default:
          break;
      }
    }
    /// <summary>
    /// ステートマシンの状態退場アクション
    /// </summary>
    /// <param name="State"></param>
    /// <param name="InputChar"></param>
    /// <param name="OutputStr"></param>
    /// <param name="Degit1"></param>
    private void SmsConvertStateMachineExitAction(SmsConvertState State, char InputChar, ref string OutputStr, char Degit1)
    {
      // Decides text from the character that caused the state to be left. This lets states such as
      // "*2" hold their output back until the next key shows what they meant.
      switch (State)
      {
        // Only the keys that send AnalyseAster back to AnalyseNumber produce the error marker. The
        // other keys move to a state that writes its own text.
        case SmsConvertState.AnalyseAster:	 //* 退場
          switch (InputChar)
					{
            case '0':
            case '1':
            case '3':
            case '5':
            case '7':
            case '9':
              OutputStr = OutputStr + SMS_ERROR;
              break;
            default:
              break;
          }
          break;
        case SmsConvertState.AnalyseSharp:	 // # 退場
          // '#' ends the parse with the end marker. Any other key that left this state (a digit or
          // '*') becomes SMS_ERROR, and the key itself is not written.
          if (InputChar.Equals('#'))
					{
            OutputStr = OutputStr + SMS_SHARP_SHARP;
          }
          else
          {
            OutputStr = OutputStr + SMS_ERROR;
          }
          break;
        case SmsConvertState.AnalyseAsterAster:	 // ** 退場
          // Copies a digit that ended the two-symbol state. Without this, the digit would be lost,
          // because AnalyseNumber appends only digits that arrive while already in that state.
          if (CheckNumberChar(InputChar))
					{
            OutputStr = OutputStr + InputChar.ToString();
          }
          break;
        case SmsConvertState.AnalyseAsterSharp:	 // *# 退場
          if (CheckNumberChar(InputChar))
          {
            OutputStr = OutputStr + InputChar.ToString();
          }
          break;
        case SmsConvertState.AnalyseAster2:	 // *2 退場
          // '*' is the only key that does not commit "*2", because it may continue to "*2*". For
          // example, "*21" gives SMS_ASTER_2 and then "1".
          if (!(InputChar.Equals('*')))
					{
            OutputStr = OutputStr + SMS_ASTER_2;
          }
          if (CheckNumberChar(InputChar))
          {
            OutputStr = OutputStr + InputChar.ToString();
          }
          break;
        case SmsConvertState.AnalyseAster4:	 // *4 退場
          if (!(InputChar.Equals('*')))
					{
            OutputStr = OutputStr + SMS_ASTER_4;
          }
          if (CheckNumberChar(InputChar))
          {
            OutputStr = OutputStr + InputChar.ToString();
          }
          break;
        case SmsConvertState.AnalyseAster6:	 // *6 退場
          if (CheckNumberChar(InputChar))
					{
            OutputStr = OutputStr + InputChar.ToString();
          }
          break;
        case SmsConvertState.AnalyseAster8:	 // *8 退場
          if (CheckNumberChar(InputChar))
					{
            OutputStr = OutputStr + InputChar.ToString();
          }
          break;
        case SmsConvertState.AnalyseAster2Aster:	 // *2* 退場
          // '2' is excluded because "*2*2" means free-text mode and must write nothing. For
          // example, "*2*1" gives SMS_ASTER_2 and then SMS_ERROR, and the '1' is dropped.
          if (!(InputChar.Equals('2')))
					{
            OutputStr = OutputStr + SMS_ASTER_2;
          }
					switch (InputChar)
					{
            case '0':
            case '1':
            case '3':
            case '5':
            case '7':
            case '9':
              OutputStr = OutputStr + SMS_ERROR;
              break;
            default:
              break;
          }
          break;
        case SmsConvertState.AnalyseAster4Aster:	 // *4* 退場
					// Same rule for "*4*": '4' opens template mode silently, and an odd digit or
					// '0' adds SMS_ERROR after SMS_ASTER_4.
					if (!(InputChar.Equals('4')))
					{
						OutputStr = OutputStr + SMS_ASTER_4;
					}
					switch (InputChar)
					{
						case '0':
						case '1':
						case '3':
						case '5':
						case '7':
						case '9':
							OutputStr = OutputStr + SMS_ERROR;
							break;
							default:
							break;
					}
					break;
        case SmsConvertState.TemplateInit:	 // ## 退場
          // "*4*4#" writes SMS_ASTER_4 twice, so the four keys appear as symbols instead of
          // vanishing. A '*' exit writes nothing here, because TemplateDegit1Aster may still
          // continue the mode.
          if (InputChar.Equals('#'))
					{
            OutputStr = OutputStr + SMS_ASTER_4+ SMS_ASTER_4;
          }
          break;
        case SmsConvertState.TemplateInitDegit1Number:	 // ##[0-9] 退場
          // A pair cut short by '*' or '#' writes SMS_ASTER_4 twice and then the lone stored
          // digit. For example, "*4*42#" gives two SMS_ASTER_4, then "2", then the '#' handling.
          if (InputChar.Equals('*') || InputChar.Equals('#'))
					{
            OutputStr = OutputStr + SMS_ASTER_4 + SMS_ASTER_4;
          }
          if (CheckNumberChar(InputChar))
          {
            OutputStr = OutputStr + GetSmsTemplate(Degit1, InputChar);
          }
          else
          {
            OutputStr = OutputStr + Degit1.ToString();
          }
          break;
        case SmsConvertState.TemplateDegit1Number:	 // ##[0-9][0-9] 退場
          // Reached only through a digit or a non-digit leaving the pair state. A digit completes
          // the code, and anything else writes back the stored first digit.
          if (CheckNumberChar(InputChar))
          {
            OutputStr = OutputStr + GetSmsTemplate(Degit1, InputChar);
          }
          else
          {
            OutputStr = OutputStr + Degit1.ToString(); ;
          }
          break;
        case SmsConvertState.TemplateDegit1Aster:	 // ##1* 退場
          // '4' continues template mode without output. Unlike the other exit actions, '0' is not
          // in the error list, so "*4*4*0" gives only the two SMS_ASTER_4.
          if (!(InputChar.Equals('4')))
					{
            OutputStr = OutputStr + SMS_ASTER_4 + SMS_ASTER_4;
          }
					switch (InputChar)
					{
						case '1':
						case '3':
						case '5':
						case '7':
						case '9':
							OutputStr = OutputStr + SMS_ERROR;
							break;
							default:
							break;
					}
					break;
        case SmsConvertState.TemplateDegit2Aster4:	 // ##11*4 退場
					// Only '#' adds SMS_ASTER_4 twice here. A digit or '*' continues template mode
					// with no extra text.
					if (InputChar.Equals('#'))
					{
            OutputStr = OutputStr + SMS_ASTER_4 + SMS_ASTER_4;
          }
          break;
        case SmsConvertState.FreeInit:	 // ## 退場
          // Free-text counterpart of the TemplateInit exit, using SMS_ASTER_2.
          if (InputChar.Equals('#'))
					{
            OutputStr = OutputStr + SMS_ASTER_2 + SMS_ASTER_2;
          }
          break;
        case SmsConvertState.FreeInitDegit1Number:	 // ##[0-9] 退場
          // Same flush rule as in template mode, but a completed pair writes a table entry and
          // stays in free-text mode.
          if (InputChar.Equals('*') || InputChar.Equals('#'))
					{
            OutputStr = OutputStr + SMS_ASTER_2 + SMS_ASTER_2;
          }
          if (CheckNumberChar(InputChar))
          {
            OutputStr = OutputStr + GetSmsFreeStr(Degit1, InputChar);
          }
          else
          {
            OutputStr = OutputStr + Degit1.ToString();
          }
          break;
        case SmsConvertState.FreeDegit1Number:	 // ##[0-9][0-9] 退場
          if (CheckNumberChar(InputChar))
          {
            OutputStr = OutputStr + GetSmsFreeStr(Degit1, InputChar);
          }
          else
          {
            OutputStr = OutputStr + Degit1.ToString(); ;
          }
          break;
        case SmsConvertState.FreeDegit1Aster:	 // ##1* 退場
          // '2' continues free-text mode without output. As in the template version, '0' adds no
          // error marker.
          if (!(InputChar.Equals('2')))
					{
            OutputStr = OutputStr + SMS_ASTER_2 + SMS_ASTER_2;
          }
					switch (InputChar)
					{
						case '1':
						case '3':
						case '5':
						case '7':
						case '9':
							OutputStr = OutputStr + SMS_ERROR;
							break;
							default:
							break;
					}
					break;
        case SmsConvertState.FreeDegit2Aster2:	 // ##11*2 退場
          // Free-text counterpart of the TemplateDegit2Aster4 exit, using SMS_ASTER_2.
          if (InputChar.Equals('#'))
					{
            OutputStr = OutputStr + SMS_ASTER_2 + SMS_ASTER_2;
          }
          break;
        default:
          break;
      }

    }
    /// <summary>
    /// ステートマシンの終了アクション
    /// </summary>
    /// <param name="State"></param>
    /// <param name="LastChar"></param>
    /// <param name="OutputStr"></param>
    private void SmsConvertStateMachineEndAction(SmsConvertState State, char LastChar, ref string OutputStr)
    {
      // Flushes text that the final state was still holding back when input ran out. States that
      // write their text on entry or by exit, listed at the end of this switch, add nothing.
      switch(State)
      {
        case SmsConvertState.AnalyseAster2:	 // *2
          OutputStr = OutputStr + SMS_ASTER_2;
          break;
        case SmsConvertState.AnalyseAster4:	 // *4
          OutputStr = OutputStr + SMS_ASTER_4;
          break;
        case SmsConvertState.AnalyseAster2Aster:	 // *2*
          OutputStr = OutputStr + SMS_ASTER_2;
          break;
        case SmsConvertState.AnalyseAster4Aster:	 // *4*
          OutputStr = OutputStr + SMS_ASTER_4;
          break;
        case SmsConvertState.TemplateInit:     // ##を入力解析中
          OutputStr = OutputStr + SMS_ASTER_4 + SMS_ASTER_4;
          break;
        // Here LastChar is the unpaired first digit still held in Degit1. For example, "*4*41"
        // ends as SMS_ASTER_4, SMS_ASTER_4, "1".
        case SmsConvertState.TemplateInitDegit1Number: // ##[0-9]を入力解析中
          OutputStr = OutputStr + SMS_ASTER_4 + SMS_ASTER_4;
          if (CheckNumberChar(LastChar))
          {
            OutputStr = OutputStr + LastChar.ToString();
          }
          break;
        case SmsConvertState.TemplateDegit1Number: // ##[0-9][0-9]を入力解析中
          // Unlike TemplateInitDegit1Number, no SMS_ASTER_4 is added: only the stored digit is
          // flushed.
          if (CheckNumberChar(LastChar))
          {
            OutputStr = OutputStr + LastChar.ToString();
          }
          break;
        case SmsConvertState.TemplateDegit1Aster: // ##[0-9][0-9]*から始まる2桁
          OutputStr = OutputStr + SMS_ASTER_4 + SMS_ASTER_4;
          break;
        case SmsConvertState.TemplateDegit2Aster4:// ##[0-9][0-9]*4から*
          OutputStr = OutputStr + SMS_ASTER_4 + SMS_ASTER_4;
          break;
        case SmsConvertState.FreeInit:     // ##を入力解析中
          OutputStr = OutputStr + SMS_ASTER_2 + SMS_ASTER_2;
          break;
        case SmsConvertState.FreeInitDegit1Number: // ##[0-9]を入力解析中
          // Free-text counterpart: "*2*21" ends as SMS_ASTER_2, SMS_ASTER_2, "1".
          OutputStr = OutputStr + SMS_ASTER_2 + SMS_ASTER_2;
          if (CheckNumberChar(LastChar))
          {
            OutputStr = OutputStr + LastChar.ToString();
          }
          break;
        case SmsConvertState.FreeDegit1Number: // ##[0-9][0-9]を入力解析中
          // A half pair at the end of free text writes just its digit. For example, "*2*2111"
          // gives SMS_FREE_MESSAGE_STR[1,1] followed by "1".
          if (CheckNumberChar(LastChar))
          {
            OutputStr = OutputStr + LastChar.ToString();
          }
          break;
        case SmsConvertState.FreeDegit1Aster: // ##[0-9][0-9]*から始まる2桁
          OutputStr = OutputStr + SMS_ASTER_2 + SMS_ASTER_2;
          break;
        case SmsConvertState.FreeDegit2Aster2: // ##[0-9][0-9]*2から*
          OutputStr = OutputStr + SMS_ASTER_2 + SMS_ASTER_2;
          break;
        // These states have nothing pending. A "#" left unpaired at the end adds no marker at all.
        case SmsConvertState.AnalyseNumber:      // 空白あり時刻入力中
        case SmsConvertState.AnalyseAster:       // *入力中
        case SmsConvertState.AnalyseSharp:       // #入力中
        case SmsConvertState.AnalyseAsterAster:      // *から始まる2桁
        case SmsConvertState.AnalyseAsterSharp:      // *から始まる2桁
        case SmsConvertState.AnalyseAster6:			 // *6
        case SmsConvertState.AnalyseAster8:			 // *8
        case SmsConvertState.FreeDegit2String:     // ##[0-9][0-9]を入力解析中
        case SmsConvertState.AnalyseEnd:        // 入力終了
          break;
      }
    }
    /// <summary>
    /// 数値判定
    /// </summary>
    /// <param name="InputChar"></param>
    /// <returns></returns>
    private bool CheckNumberChar(char InputChar)
    {
      // True only for the ten ASCII digits '0' to '9'. Every caller uses it to tell digit keys
      // apart from '*' and '#'.
      bool isNumber = false;
      if ((InputChar.Equals('0')) ||
        (InputChar.Equals('1')) ||
        (InputChar.Equals('2')) ||
        (InputChar.Equals('3')) ||
        (InputChar.Equals('4')) ||
        (InputChar.Equals('5')) ||
        (InputChar.Equals('6')) ||
        (InputChar.Equals('7')) ||
        (InputChar.Equals('8')) ||
        (InputChar.Equals('9')))
      {
        isNumber = true;
      }
      return isNumber;
    }
    /// <summary>
    /// テンプレートメッセージ取得
    /// </summary>
    /// <param name="Degit1"></param>
    /// <param name="Degit2"></param>
    /// <returns></returns>
    private string GetSmsTemplate(char Degit1, char Degit2)
    {
      // Combines the two keys into a number from 0 to 99. Only 10 to 31 select a template; all
      // other values, and any key that is not a digit, return SMS_ERROR.
      string SmsStr = SMS_ERROR;
      int Template = 0;
      int Num1 = 0;
      int Num2 = 0;
      if (int.TryParse(Degit1.ToString(), out Num1) && int.TryParse(Degit2.ToString(), out Num2))
      {
        // For example, '2' and '3' give 2 * 10 + 3 = 23, which selects SMS_TEMPLATE23. '0' and '5'
        // give 5, which is not in SmsTemplate and falls to the default case.
        Template = Num1 * 10 + Num2;
      }
      else
      {
        return SmsStr;
      }
      switch (Template)
      {
        case (int)SmsTemplate.TEL:
          SmsStr = SMS_TEMPLATE10;
          break;
        case (int)SmsTemplate.Late:
          SmsStr = SMS_TEMPLATE11;
          break;
        case (int)SmsTemplate.Change:
          SmsStr = SMS_TEMPLATE12;
          break;
        case (int)SmsTemplate.Cancel:
          SmsStr = SMS_TEMPLATE13;
          break;
        case (int)SmsTemplate.GoHome:
          SmsStr = SMS_TEMPLATE14;
          break;
        case (int)SmsTemplate.PhoneMessage:
          SmsStr = SMS_TEMPLATE15;
          break;
        case (int)SmsTemplate.JustTime:
          SmsStr = SMS_TEMPLATE16;
          break;
        case (int)SmsTemplate.Home:
          SmsStr = SMS_TEMPLATE17;
          break;
        case (int)SmsTemplate.Work:
          SmsStr = SMS_TEMPLATE18;
          break;
        case (int)SmsTemplate.School:
          SmsStr = SMS_TEMPLATE19;
          break;
        case (int)SmsTemplate.Urgent:
          SmsStr = SMS_TEMPLATE20;
          break;
        case (int)SmsTemplate.OK:
          SmsStr = SMS_TEMPLATE21;
          break;
        case (int)SmsTemplate.NG:
          SmsStr = SMS_TEMPLATE22;
          break;
        case (int)SmsTemplate.Gather:
          SmsStr = SMS_TEMPLATE23;
          break;
        case (int)SmsTemplate.Wait:
          SmsStr = SMS_TEMPLATE24;
          break;
        case (int)SmsTemplate.WhatDoing:
          SmsStr = SMS_TEMPLATE25;
          break;
        case (int)SmsTemplate.Where:
          SmsStr = SMS_TEMPLATE26;
          break;
        case (int)SmsTemplate.Busy:
          SmsStr = SMS_TEMPLATE27;
          break;
        case (int)SmsTemplate.Sorry:
          SmsStr = SMS_TEMPLATE28;
          break;
        case (int)SmsTemplate.Thanks:
          SmsStr = SMS_TEMPLATE29;
          break;
        case (int)SmsTemplate.FAX:
          SmsStr = SMS_TEMPLATE30;
          break;
        case (int)SmsTemplate.Mail:
          SmsStr = SMS_TEMPLATE31;
          break;
        default:
          SmsStr = SMS_ERROR;
          break;
      }
      return SmsStr;
    }
    /// <summary>
    /// SMS定型文取得
    /// </summary>
    /// <param name="Degit1"></param>
    /// <param name="Degit2"></param>
    /// <returns></returns>
    private string GetSmsFreeStr(char Degit1, char Degit2)
    {
      // Looks up one table cell per digit pair. Unlike GetSmsTemplate, every pair 00 to 99 has an
      // entry.
      int Num1 = 0;
      int Num2 = 0;
      if (int.TryParse(Degit1.ToString(), out Num1) && int.TryParse(Degit2.ToString(), out Num2))
			{
        // Each value is parsed from a single digit character, so both are already within 0 to 9.
        // The range check keeps the array index inside the 10 by 10 table.
        if((0 <= Num1) && (Num1 <= 9) && (0 <= Num2) && (Num2 <= 9))
        {
          return SMS_FREE_MESSAGE_STR[Num1, Num2];
        }
      }
      // Reached only when a key is not a digit.
      return SMS_ERROR;
    }
  }
}
