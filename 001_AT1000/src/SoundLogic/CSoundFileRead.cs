/*
 * Reads headers, samples and trailing text from sound files in two layouts. ReadFileHeader looks
 * at the first four bytes: a RIFF tag sends the file to ReadWaveHeader, which walks the WAV
 * chunks, and anything else goes to the private parser, which reads a fixed 64-byte header whose
 * numeric fields are stored byte-reversed. Both fill a CDefines.FORMAT_INFO, whose HeaderLength
 * ReadWaveData then uses to seek to the samples. ReadSentenceAt skips that header and the waveform
 * to decode the text stored after them. Every method opens and closes its own FileStream and keeps
 * no state between calls.
 */
using System;
using System.IO;
using System.Text;

namespace AT_1000.SoundLogic
{
	public static class CSoundFileRead
	{
		public static bool ReadFileHeader(string file, ref CDefines.FORMAT_INFO format)
		{
			byte[] swapcode = new byte[4];
			// Every field is reset first, so a false return for a missing file leaves NON and 0,
			// while a failure later in parsing can leave fields that were already filled.
			format.FormatId = CWaveHeader.FormatId.NON;
			format.Frequency = CWaveHeader.Frequency.NON;
			format.ChannelNum = CWaveHeader.ChannelNum.NON;
			format.BitPerSample = CWaveHeader.BitPerSample.NON;
			format.HeaderLength = 0;
			format.SoundDataLength = 0;

			if (File.Exists(file) == false)
				return false;

			// ファイル形式の取得
			FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read);
			stream.Read(swapcode, 0, 4);
			stream.Close();
			stream.Dispose();

			// ＷＡＶＥ形式 or その他の判定(「RIFF」)
			if (BitConverter.ToInt32(swapcode, 0) == (Int32)(CWaveHeader.HeaderId.RIFF))
			{
				// ＷＡＶＥ形式
				if (ReadWaveHeader(file, ref format) == false)
				{
					return false;
				}
			}
			else
			{
				// その他→ＡＴ−１０００形式
				if (ReadPrivateHeaderAt(file, ref format) == false)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Parses a little-endian RIFF/WAVE file chunk by chunk, filling format from the fmt chunk
		/// and the data chunk, and skips other chunks by their size.
		/// </summary>
		private static bool ReadWaveHeader(string file, ref CDefines.FORMAT_INFO format)
		{
			byte[] swapcode = new byte[4];

			if (File.Exists(file) == false)
				return false;

			FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read);

			// "RIFF"
			stream.Read(swapcode, 0, 4);
			if (BitConverter.ToInt32(swapcode, 0) != (Int32)(CWaveHeader.HeaderId.RIFF))
			{
				stream.Close();
				stream.Dispose();
				return false;
			}
			// ファイルサイズ
			stream.Read(swapcode, 0, 4);
			// The RIFF size counts the bytes after this field, starting with WAVE, and offset
			// counts those same bytes, so the loop below stops once the chunks total that size.
			// For a plain 44-byte header with N sample bytes the size is 36 + N: WAVE 4, fmt 8 +
			// 16, data header 8, then N.
			UInt32 filesize = BitConverter.ToUInt32(swapcode, 0);

			UInt32 offset = 0;

			// "WAVE"
			offset += (UInt32)stream.Read(swapcode, 0, 4);
			if (BitConverter.ToInt32(swapcode, 0) != (Int32)(CWaveHeader.FormatTag.WAVE))
			{
				stream.Close();
				stream.Dispose();
				return false;
			}

			// チャンク可変
			while (offset < filesize)
			{
				// チャンクヘッダを読めるだけの残りが無ければ終了
				if (stream.Length - stream.Position < 8)
					break;

				// Chunk IDs are read as little-endian integers, so the four ASCII letters appear
				// reversed in the case constants.
				UInt32 ChunkID, ChunkSize;
				offset += (UInt32)stream.Read(swapcode, 0, 4);
				ChunkID = BitConverter.ToUInt32(swapcode, 0);
				offset += (UInt32)stream.Read(swapcode, 0, 4);
				ChunkSize = BitConverter.ToUInt32(swapcode, 0);

				switch (ChunkID)
				{
					case 0x20746D66:    //  "fmt "
						// AudioFormat
						offset += (UInt32)stream.Read(swapcode, 0, 2);
						switch (BitConverter.ToInt16(swapcode, 0))
						{
							case 0x0001:    // リニアPCM
								format.FormatId = CWaveHeader.FormatId.PCM;
								break;
							case 0x0007:    // μ-Law
								format.FormatId = CWaveHeader.FormatId.MU_LAW;
								break;
							default:        // 未対応
								stream.Close();
								stream.Dispose();
								return false;
						}
						// NumChannels
						offset += (UInt32)stream.Read(swapcode, 0, 2);
						switch (BitConverter.ToInt16(swapcode, 0))
						{
							case 0x0001:    // モノラル
								format.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
								break;
							case 0x0002:    // ステレオ
								format.ChannelNum = CWaveHeader.ChannelNum.STEREO;
								break;
							default:        // 未対応
								stream.Close();
								stream.Dispose();
								return false;
						}

						// サンプリング周波数
						offset += (UInt32)stream.Read(swapcode, 0, 4);
						// The stored rate must equal one of the five Frequency values exactly, and
						// any other rate rejects the file.
						switch (BitConverter.ToInt32(swapcode, 0))
						{
							case (Int32)CWaveHeader.Frequency.F8:
								format.Frequency = CWaveHeader.Frequency.F8;
								break;
							case (Int32)CWaveHeader.Frequency.F16:
								format.Frequency = CWaveHeader.Frequency.F16;
								break;
							case (Int32)CWaveHeader.Frequency.F22:
								format.Frequency = CWaveHeader.Frequency.F22;
								break;
							case (Int32)CWaveHeader.Frequency.F32:
								format.Frequency = CWaveHeader.Frequency.F32;
								break;
							case (Int32)CWaveHeader.Frequency.F44:
								format.Frequency = CWaveHeader.Frequency.F44;
								break;
							default:
								stream.Close();
								stream.Dispose();
								return false;
						}
						// バイトレート
						offset += (UInt32)stream.Read(swapcode, 0, 4);
						Int32 ByteRate = BitConverter.ToInt32(swapcode, 0);
						// ブロック境界
						offset += (UInt32)stream.Read(swapcode, 0, 2);
						Int16 Align = BitConverter.ToInt16(swapcode, 0);
						// サンプリングビット
						offset += (UInt32)stream.Read(swapcode, 0, 2);
						switch (BitConverter.ToInt16(swapcode, 0))
						{
							case (Int32)CWaveHeader.BitPerSample.B8:
								format.BitPerSample = CWaveHeader.BitPerSample.B8;
								break;
							case (Int32)CWaveHeader.BitPerSample.B16:
								format.BitPerSample = CWaveHeader.BitPerSample.B16;
								break;
							default:
								stream.Close();
								stream.Dispose();
								return false;
						}

						// Byte rate and block align must equal what the header's own rate, channel
						// count and bits give. In a standard WAV file with 8000 Hz, one channel
						// and 16 bits, those fields hold 16000 and 2.
						if ((ByteRate != (UInt32)format.Frequency * (UInt16)format.ChannelNum * (UInt16)format.BitPerSample / 8)
							|| (Align != (UInt16)format.ChannelNum * (UInt16)format.BitPerSample / 8))
						{
							stream.Close();
							stream.Dispose();
							return false;
						}

						// The 16 bytes read above are the minimum fmt body, so a smaller declared
						// size is rejected.
						if (ChunkSize < 16)
						{
							stream.Close();
							stream.Dispose();
							return false;
						}

						// ChunkSizeが16以上の場合はExtraParam対策
						if (ChunkSize != 16)
						{
							// Extra fmt bytes are skipped, e.g. an 18-byte fmt chunk skips 2, so
							// the next read lands on the following chunk header.
							stream.Seek((long)ChunkSize - 16, SeekOrigin.Current);
							offset = AddOffset(offset, ChunkSize - 16);
						}
						break;

					case 0x74636166:    //  "fact"
						stream.Seek(ChunkSize, SeekOrigin.Current);
						offset = AddOffset(offset, ChunkSize);
						break;

					case 0x61746164:    //  "data"
						// HeaderLength becomes the position just past the data chunk header, i.e.
						// the first sample byte, which is 44 for the plain layout. The walk
						// continues past the samples, so if a file had two data chunks the last
						// one would win.
						format.SoundDataLength = ChunkSize;
						format.HeaderLength = (Int32)stream.Position;
						stream.Seek(ChunkSize, SeekOrigin.Current);
						offset = AddOffset(offset, ChunkSize);
						break;

					default:
						stream.Seek(ChunkSize, SeekOrigin.Current);
						offset = AddOffset(offset, ChunkSize);
						break;
				}
			}
			stream.Close();
			stream.Dispose();

			// True is returned once the walk ends, even if no fmt or data chunk was met, and the
			// fields then keep the NON and 0 set by ReadFileHeader.
			return true;
		}

		// オフセット加算（上限で飽和）
		private static UInt32 AddOffset(UInt32 offset, UInt32 size)
		{
			// Saturates instead of wrapping, so a huge chunk size ends the loop rather than making
			// offset small again. For example, offset 10 plus UInt32.MaxValue - 5 gives
			// UInt32.MaxValue.
			return (offset > UInt32.MaxValue - size) ? UInt32.MaxValue : offset + size;
		}


		/// <summary>
		/// Fixed layout: code 4, size 4, date and sound info 8, extension 32, format flag 1,
		/// broadcast flag 1, record flag 1 and reserved 13. That is 64 bytes in all, so
		/// HeaderLength ends at 64 when every read is complete.
		/// </summary>
		private static bool ReadPrivateHeaderAt(string file, ref CDefines.FORMAT_INFO format)
		{
			byte[] temp = new byte[32];
			byte[] swapcode = new byte[4];
			byte[] record_date = new byte[13];

			if (File.Exists(file) == false)
				return false;

			FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read);

			// ヘッダコード
			stream.Read(temp, 0, 4);
			// Multi-byte fields are stored most significant byte first, and reversing them lets
			// BitConverter read them on a little-endian machine.
			swapcode = ByteOrderConbert(temp, 4);

			if (BitConverter.ToInt32(swapcode, 0) != (Int32)CWaveHeader.HeaderId.AT)
			{
				stream.Close();
				stream.Dispose();
				return false;
			}

			// ファイルサイズ
			stream.Read(temp, 0, 4);
			swapcode = ByteOrderConbert(temp, 4);
			format.SoundDataLength = BitConverter.ToUInt32(swapcode, 0);
			// 録音日・サウンド情報
			stream.Read(temp, 0, 8);
			// 拡張情報
			stream.Read(temp, 0, 32);
			// フォーマットフラグ
			stream.Read(temp, 0, 1);
			CWaveHeader.FormatFlag FmtFlag = CWaveHeader.FormatFlag.NON;
			switch (temp[0])
			{
				case (byte)CWaveHeader.FormatFlag.PCM8:
					FmtFlag = CWaveHeader.FormatFlag.PCM8;
					break;
				case (byte)CWaveHeader.FormatFlag.PCM16:
					FmtFlag = CWaveHeader.FormatFlag.PCM16;
					break;
				case (byte)CWaveHeader.FormatFlag.PCM22:
					FmtFlag = CWaveHeader.FormatFlag.PCM22;
					break;
				case (byte)CWaveHeader.FormatFlag.PCM32:
					FmtFlag = CWaveHeader.FormatFlag.PCM32;
					break;
				case (byte)CWaveHeader.FormatFlag.PCM44:
					FmtFlag = CWaveHeader.FormatFlag.PCM44;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW8:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW8;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW16:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW16;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW22:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW22;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW32:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW32;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW44:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW44;
					break;
				default:
					stream.Close();
					stream.Dispose();
					return false;
			}
			// Format, rate and bit depth all come from the single flag byte through CWaveHeader's
			// conversions, and only the ten listed flags are accepted.
			format.FormatId = CWaveHeader.FormatFlagToFormatId(FmtFlag);
			// This layout has no channel field, so its data is taken as mono.
			format.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
			format.Frequency = CWaveHeader.FormatFlagToFs(FmtFlag);
			format.BitPerSample = CWaveHeader.FormatFlagToBPS(FmtFlag);
			// 放送フラグ
			stream.Read(temp, 0, 1);
			// 検聴収録フラグ
			stream.Read(temp, 0, 1);
			// リザーブエリア
			stream.Read(record_date, 0, 13);

			// ヘッダー部分のサイズ
			format.HeaderLength = (Int32)stream.Position;

			// 読込完了
			stream.Close();
			stream.Dispose();

			return true;
		}

		/// <summary>
		/// Same layout as the private parser, but copies the raw fields into header. The arrays
		/// RecordDate, NumberDisplay and Reserved are written into, so they must already exist with
		/// at least 7, 32 and 13 elements.
		/// </summary>
		public static bool ReadPrivateHeaderAt(string file, ref CWaveHeader.PRIVATE_FILE_HEADER_AT header)
		{
			byte[] temp = new byte[32];
			byte[] swapcode = new byte[4];
			byte[] record_date = new byte[13];

			if (File.Exists(file) == false)
				return false;

			FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read);

			// ヘッダコード
			stream.Read(temp, 0, 4);
			swapcode = ByteOrderConbert(temp, 4);
			header.HeaderCode = BitConverter.ToUInt32(swapcode, 0);

			if (header.HeaderCode != (Int32)CWaveHeader.HeaderId.AT)
			{
				stream.Close();
				stream.Dispose();
				return false;
			}

			// ファイルサイズ
			stream.Read(temp, 0, 4);
			swapcode = ByteOrderConbert(temp, 4);
			header.DataSize = BitConverter.ToUInt32(swapcode, 0);
			// 録音日
			for (int i = 0; i < 7; i++)
			{
				stream.Read(temp, 0, 1);
				// The 7 date bytes plus the sound info byte make up the 8 bytes the other readers
				// skip in one read.
				header.RecordDate[i] = temp[0];
			}
			// サウンド情報
			stream.Read(temp, 0, 1);
			header.SoundInfo = temp[0];

			// 拡張情報
			stream.Read(header.NumberDisplay, 0, 32);
			// フォーマットフラグ
			stream.Read(temp, 0, 1);
			CWaveHeader.FormatFlag FmtFlag = CWaveHeader.FormatFlag.NON;
			switch (temp[0])
			{
				case (byte)CWaveHeader.FormatFlag.PCM8:
					FmtFlag = CWaveHeader.FormatFlag.PCM8;
					break;
				case (byte)CWaveHeader.FormatFlag.PCM16:
					FmtFlag = CWaveHeader.FormatFlag.PCM16;
					break;
				case (byte)CWaveHeader.FormatFlag.PCM22:
					FmtFlag = CWaveHeader.FormatFlag.PCM22;
					break;
				case (byte)CWaveHeader.FormatFlag.PCM32:
					FmtFlag = CWaveHeader.FormatFlag.PCM32;
					break;
				case (byte)CWaveHeader.FormatFlag.PCM44:
					FmtFlag = CWaveHeader.FormatFlag.PCM44;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW8:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW8;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW16:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW16;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW22:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW22;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW32:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW32;
					break;
				case (byte)CWaveHeader.FormatFlag.MU_LAW44:
					FmtFlag = CWaveHeader.FormatFlag.MU_LAW44;
					break;
				default:
					stream.Close();
					stream.Dispose();
					return false;
			}
			// Only a flag that passed the switch above is stored, and header keeps the values read
			// so far if the flag is rejected.
			header.FmtFlag = (byte)FmtFlag;
			// 放送フラグ
			stream.Read(temp, 0, 1);
			header.HoyaFlag = temp[0];
			// 検聴収録フラグ
			stream.Read(temp, 0, 1);
			header.CreateFlag = temp[0];
			// リザーブエリア
			stream.Read(header.Reserved, 0, 13);

			// 読込完了
			stream.Close();
			stream.Dispose();

			return true;
		}

		// WAV波形の読み込み
		//
		// file：ファイル
		// format：WAVフォーマット
		// buffer：録音データ（コール、リターン）
		// position：録音位置
		// length：録音サイズ（byte）
		public static bool ReadWaveData(string file, CDefines.FORMAT_INFO format, ref byte[] buffer, UInt32 position, Int32 length)
		{
			if (File.Exists(file) == false)
				return false;

			FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read);
			buffer = null;
			// The caller's array is replaced by a new one of exactly length bytes.
			buffer = new byte[length];

			// データ録音領域取得
			stream.Seek(position + format.HeaderLength, SeekOrigin.Begin);
			// The seek target is HeaderLength plus position, e.g. 44 + 1000 = 1044. A read that
			// ends early at end of file returns false, with buffer holding only the bytes read.
			Int32 ByteSize = stream.Read(buffer, 0, length);
			stream.Close();
			stream.Dispose();

			if (ByteSize != length)
				return false;

			return true;
		}


		public static string ReadSentenceAt(string file)
		{
			byte[] temp = new byte[32];
			byte[] swapcode = new byte[4];
			byte[] record_date = new byte[13];

			if (File.Exists(file) == false)
				return null;

			FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read);

			// ヘッダコード
			stream.Read(temp, 0, 4);
			swapcode = ByteOrderConbert(temp, 4);
			if (BitConverter.ToInt32(swapcode, 0) != (Int32)CWaveHeader.HeaderId.AT)
			{
				stream.Close();
				stream.Dispose();
				return null;
			}

			// ファイルサイズ
			stream.Read(temp, 0, 4);
			swapcode = ByteOrderConbert(temp, 4);
			// The size field is read signed here and used both to skip the samples and to size the
			// text.
			int FileSize = BitConverter.ToInt32(swapcode, 0);
			// 録音日・サウンド情報
			stream.Read(temp, 0, 8);
			// 拡張情報
			stream.Read(temp, 0, 32);
			// フォーマットフラグ
			stream.Read(temp, 0, 1);
			// 放送フラグ
			stream.Read(temp, 0, 1);
			// 検聴収録フラグ
			stream.Read(temp, 0, 1);
			// リザーブエリア
			stream.Read(record_date, 0, 13);

			// 波形データ分をスキップ
			stream.Seek(FileSize, SeekOrigin.Current);

			// 残りが読み上げ文字
			Int32 ReadSize = (Int32)(stream.Length - 64 - FileSize);
			// The text is whatever follows the 64-byte header and the samples, e.g. a 10100-byte
			// file with size 10000 leaves 36 bytes. A negative result returns null, and 0 gives an
			// empty string.
			if (ReadSize < 0)
			{
				stream.Close();
				stream.Dispose();
				return null;
			}
			byte[] data = new byte[ReadSize];
			if (stream.Read(data, 0, ReadSize) != ReadSize)
			{
				stream.Close();
				stream.Dispose();
				return null;
			}

			// 読込完了
			stream.Close();
			stream.Dispose();

			return System.Text.Encoding.GetEncoding("SJIS").GetString(data);
		}


		// byte列を逆転させる
		private static byte[] ByteOrderConbert(byte[] source, int size)
		{
			// Returns the first size bytes of source in reverse order, e.g. 12 34 56 78 becomes 78
			// 56 34 12.
			byte[] conv = new byte[size];
			for (int i = 0; i < size; i++)
				conv[i] = source[size - 1 - i];
			return conv;
		}
	}
}
