/*
 * Helpers for sound handling and text input: formatting millisecond times as fixed-width mm:ss
 * text, checking a sound against a length limit, mapping channel IDs to message IDs by action
 * mode, validating text against Shift_JIS and a set of forbidden symbols, and converting single
 * samples between 16-bit PCM, doubles and μ-law. Every member is static, and the only shared state
 * is the read-only Shift_JIS encoding, so calls need no particular order. PCMToULaw and
 * NonSoundAlignment agree on μ-law silence: a zero sample encodes to 0xFF, the byte used to pad
 * μ-law data.
 */
using AT_1000.Base;
using System;
using System.Text;

namespace AT_1000.SoundLogic
{
    /// <summary>
    /// 音声処理・入力チェックの共通ロジック
    /// </summary>
    public static class CCommonLogic
    {
        /// <summary>
        /// 短い音声をこのバイト数まで無音で埋める（本体が扱える最小のデータ長）
        /// </summary>
        private const int NonSoundAlignmentLength = 8000;

        /// <summary>
        /// 単語に使用できない半角記号（辞書ファイルのCSV区切り、VTMLのタグ記号）
        /// </summary>
        private const string SpecialChar = "\"',<>&";

        /// <summary>
        /// 辞書ファイル・本体と同じ文字コード
        /// </summary>
        private static readonly Encoding ENC = Encoding.GetEncoding("Shift_JIS");

        #region 時間表示

        /// <summary>
        /// ミリ秒を時間表示の文字列に変換する
        /// </summary>
        /// <param name="time">時間（ミリ秒）</param>
        /// <param name="setting">秒の丸め方・表示形式</param>
        /// <returns>"  mm:ss"（Format_MMSSM のみ "  mm:ss.fff"）</returns>
        public static string GetSoundTimeStamp(int time, TimeStampSetting setting)
        {
            // Negative times are clamped to zero so that every rounding mode and the modulo below
            // work on a non-negative value.
            if (time < 0)
            {
                time = 0;
            }

            int sec;
            switch (setting)
            {
                case TimeStampSetting.CEIL:
                    // Widening to long keeps time + 999 from overflowing near int.MaxValue; for
                    // example 61500 ms gives 62 s, shown as "  01:02".
                    sec = (int)(((long)time + 999) / 1000);
                    break;
                case TimeStampSetting.ROUND:
                    // Half-up rounding: 61500 ms gives 62 s, while 61499 ms gives 61 s.
                    sec = (int)(((long)time + 500) / 1000);
                    break;
                default:
                    // FLOOR・Format_MMSS・Format_MMSSM は切り捨て
                    sec = time / 1000;
                    break;
            }

            // 分は4桁幅（先頭2桁は空白）で、初期表示 "  00:00" と桁を合わせる
            if (setting == TimeStampSetting.Format_MMSSM)
            {
                // The millisecond part comes straight from time, not from sec, so 61500 ms shows
                // as "  01:01.500".
                return string.Format("{0,4:00}:{1:00}.{2:000}", sec / 60, sec % 60, time % 1000);
            }
            // {0,4:00} pads the minutes to two digits and then to width four, so 5 minutes becomes
            // "  05"; more than 99 minutes simply widens the field.
            return string.Format("{0,4:00}:{1:00}", sec / 60, sec % 60);
        }

        /// <summary>
        /// 音声データの長さが指定秒数以内かチェックする
        /// </summary>
        /// <param name="format">音声フォーマット情報</param>
        /// <param name="seconds">最大秒数</param>
        /// <returns>[true]: 指定秒数以内, [false]: 超過またはフォーマット不正</returns>
        public static bool CheckLength(CDefines.FORMAT_INFO format, int seconds)
        {
            // Bytes per second is frequency × channels × bits per sample / 8, computed in ulong so
            // the product cannot overflow; with 8000, 1 and 16 it is 16000, so a 3-second limit
            // allows up to 48000 bytes.
            ulong BytePerSec = (ulong)format.Frequency * (ulong)format.ChannelNum * (ulong)format.BitPerSample / 8;
            // A zero rate would let any length pass, so a format with an unset field fails, as
            // does a negative limit.
            if (BytePerSec == 0 || seconds < 0)
            {
                return false;
            }
            return (ulong)format.SoundDataLength <= BytePerSec * (ulong)seconds;
        }

        #endregion

        #region メッセージID

        /// <summary>
        /// チャンネルIDからメッセージIDを取得する
        /// </summary>
        /// <param name="ch">チャンネルID</param>
        /// <param name="mode">アクションモード</param>
        /// <returns>メッセージID</returns>
        /// <remarks>
        /// AT_Basic はチャンネルIDとメッセージIDが同じ（1～10、300、350）。
        /// AT_Network は通常案内（チャンネル1～10 → 101～110）、応答（80 → 310）、終了（90 → 320）の
        /// チャンネルIDが振り直されているので変換し、それ以外はチャンネルIDをそのまま返す。
        /// </remarks>
        public static int GetMessageId(int ch, ActionMode mode)
        {
            if (mode == ActionMode.AT_Network)
            {
                // The range is half-open; with the start channel 1 and start ID 101 from the
                // remarks, channel 3 maps to 3 − 1 + 101 = 103.
                if (CDefines.MessageStartChannelId_B <= ch && ch < CDefines.MessageStartChannelId_B + CDefines.MessageChannelNum_B)
                {
                    return ch - CDefines.MessageStartChannelId_B + CDefines.MessageStartId_B;
                }
                if (ch == CDefines.MessageChannelId_F)
                {
                    return CDefines.MessageId_F;
                }
                if (ch == CDefines.EndMessageChannelId)
                {
                    return CDefines.EndMessageId;
                }
            }
            // Any other channel in network mode, and every channel in other modes, passes through
            // unchanged.
            return ch;
        }

        #endregion

        #region 文字チェック

        /// <summary>
        /// 使用できない文字が含まれているかチェックする
        /// </summary>
        /// <param name="text">チェックする文字列</param>
        /// <param name="errChar">含まれていた使用できない文字（重複なし）</param>
        /// <returns>[true]: 含まれている, [false]: 含まれていない</returns>
        /// <remarks>辞書ファイル・VTMLを壊す半角記号と、Shift_JISで表せない文字が対象</remarks>
        public static bool ContainSpecialChar(string text, ref string errChar)
        {
            StringBuilder sb = new StringBuilder();
            if (text != null)
            {
                foreach (char chr in text)
                {
                    // A character is rejected if it is one of the listed symbols, or if encoding
                    // it to Shift_JIS and decoding it back does not give the same character, which
                    // catches characters the code page cannot represent.
                    bool special = SpecialChar.IndexOf(chr) >= 0;
                    if (!special)
                    {
                        string s = chr.ToString();
                        special = ENC.GetString(ENC.GetBytes(s)) != s;
                    }
                    // Searching the builder keeps each bad character once, in order of first
                    // appearance; "a<b<" reports "<" only.
                    if (special && sb.ToString().IndexOf(chr) < 0)
                    {
                        sb.Append(chr);
                    }
                }
            }
            // Null text gives an empty errChar and false.
            errChar = sb.ToString();
            return sb.Length > 0;
        }

        /// <summary>
        /// 全角文字のみかチェックする（全角スペースは全角文字として扱う）
        /// </summary>
        /// <param name="text">チェックする文字列</param>
        /// <returns>[true]: 全角文字のみ, [false]: 半角文字またはShift_JIS外の文字を含む</returns>
        public static bool IsFullChar(string text)
        {
            if (text == null)
            {
                return false;
            }
            foreach (char chr in text)
            {
                string s = chr.ToString();
                byte[] bt = ENC.GetBytes(s);
                // Full-width means exactly two Shift_JIS bytes and an exact round trip; ASCII and
                // half-width katakana encode to one byte and fail. An empty string passes because
                // the loop never runs.
                if (bt.Length != 2 || ENC.GetString(bt) != s)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 読み方に使用できる文字のみかチェックする
        /// </summary>
        /// <param name="text">チェックする読み方</param>
        /// <returns>[true]: 全角カタカナ・長音「ー」・アクセント「^」・区切り「/」のみ, [false]: それ以外を含む</returns>
        public static bool IsPronunciation(string text)
        {
            // An empty reading is rejected, unlike IsFullChar, which accepts an empty string.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            // The katakana range takes in the small kana and ヴ, ヵ, ヶ but not the middle dot
            // U+30FB; ^ and / are the only half-width characters allowed.
            foreach (char chr in text)
            {
                // ァ(U+30A1)～ヶ(U+30F6)、ー(U+30FC)
                if (('\u30A1' <= chr && chr <= '\u30F6') || chr == '\u30FC' || chr == '^' || chr == '/')
                {
                    continue;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 空白（半角・全角）、タブ、改行のみの文字列かチェックする
        /// </summary>
        /// <param name="text">チェックする文字列</param>
        /// <returns>[true]: 空白と改行のみ, [false]: それ以外の文字を含む</returns>
        public static bool IsOnlySpaceAndLineEnd(string text)
        {
            // Null counts as blank, as an empty string does.
            if (text == null)
            {
                return true;
            }
            foreach (char chr in text)
            {
                if (chr != ' ' && chr != '　' && chr != '\t' && chr != '\r' && chr != '\n')
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 音声データ変換

        /// <summary>
        /// 16bit PCM（リトルエンディアン）の1サンプルを -1.0～1.0 の値に変換する
        /// </summary>
        /// <param name="buffer">PCMデータ</param>
        /// <param name="offset">サンプルの先頭位置（バイト）</param>
        /// <returns>サンプル値</returns>
        public static double PCMToDouble(byte[] buffer, int offset)
        {
            // Dividing by 32768 maps -32768 to exactly -1.0 and 32767 to just under 1.0; bytes at
            // offset and offset + 1 are read, so both must lie inside the buffer.
            return BitConverter.ToInt16(buffer, offset) / 32768.0;
        }

        /// <summary>
        /// -1.0～1.0 の値を16bit PCMの1サンプルに変換する（範囲外は飽和）
        /// </summary>
        /// <param name="value">サンプル値</param>
        /// <returns>16bit PCM値</returns>
        public static short DoubleToPCM(double value)
        {
            // Scaling by 32768 turns 1.0 into 32768, one past short.MaxValue, which saturates to
            // 32767; Math.Round rounds exact halves to the even integer by default.
            double pcm = Math.Round(value * 32768.0);
            if (pcm > short.MaxValue)
            {
                return short.MaxValue;
            }
            if (pcm < short.MinValue)
            {
                return short.MinValue;
            }
            return (short)pcm;
        }

        /// <summary>
        /// 16bit PCMの1サンプルをμ-law（G.711）に変換する
        /// </summary>
        /// <param name="pcm">16bit PCM値</param>
        /// <returns>μ-law値</returns>
        public static byte PCMToULaw(short pcm)
        {
            const int BIAS = 0x84;
            const int CLIP = 32635;

            // The sign goes to bit 7 and only the magnitude is encoded; -32768 becomes 32768 and
            // is then clipped.
            int sample = pcm;
            int sign = 0;
            if (sample < 0)
            {
                sign = 0x80;
                sample = -sample;
            }
            if (sample > CLIP)
            {
                sample = CLIP;
            }
            // The G.711 bias 0x84 is added after clipping, so the sum stays within 15 bits (32635
            // + 132 = 32767) and always has bit 7 or higher set.
            sample += BIAS;

            // 指数部：bit14～bit7 のうち最上位の1の位置
            int exponent = 7;
            // Each step down from bit 14 lowers the exponent, leaving it at the highest set bit
            // minus 7; for pcm = 1000 the sample is 1132, whose top bit is 10, giving exponent 3.
            for (int mask = 0x4000; (sample & mask) == 0 && exponent > 0; mask >>= 1)
            {
                exponent--;
            }
            // The four bits below the leading one form the mantissa: (1132 >> 6) & 0x0F = 1.
            int mantissa = (sample >> (exponent + 3)) & 0x0F;

            // All bits are inverted as G.711 requires, so 1000 encodes to ~0x31 = 0xCE, and zero
            // (sample 132, exponent 0, mantissa 0) encodes to 0xFF.
            return (byte)~(sign | (exponent << 4) | mantissa);
        }

        /// <summary>
        /// 8000バイトに満たない音声の後ろに付ける無音データ（PCPくずし）を作成する
        /// </summary>
        /// <param name="length">音声データ長（バイト）</param>
        /// <param name="id">フォーマットID</param>
        /// <param name="ch">チャンネル数</param>
        /// <param name="fs">サンプリング周波数</param>
        /// <param name="bps">1サンプルあたりのビット数</param>
        /// <returns>音声データと合わせて8000バイトになる無音データ（8000バイト以上なら空）</returns>
        public static byte[] NonSoundAlignment(uint length, CWaveHeader.FormatId id, CWaveHeader.ChannelNum ch, CWaveHeader.Frequency fs, CWaveHeader.BitPerSample bps)
        {
            // Data of 8000 bytes or more needs no padding, so an empty array comes back.
            if (length >= NonSoundAlignmentLength)
            {
                return new byte[0];
            }

            // For example, 3000 bytes of sound gets 5000 bytes of silence.
            byte[] data = new byte[NonSoundAlignmentLength - length];
            // The silent byte depends on the encoding: 0xFF for μ-law, the unsigned midpoint 0x80
            // for 8-bit PCM, and 0 for signed 16-bit PCM.
            byte silent = 0x00;
            if (id == CWaveHeader.FormatId.MU_LAW)
            {
                silent = 0xFF;
            }
            else if (bps == CWaveHeader.BitPerSample.B8)
            {
                silent = 0x80;
            }
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = silent;
            }
            return data;
        }

        #endregion
    }
}
