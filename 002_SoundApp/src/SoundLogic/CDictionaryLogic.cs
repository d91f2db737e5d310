/*
 * Keeps an in-memory list of dictionary entries, each holding a word, a pronunciation and a part.
 * The list can be edited by index or by word text, and it is loaded from and saved to a
 * comma-separated Shift_JIS file with three quoted fields per line. ReadDictionaryFile replaces
 * the list with the file's rows and WriteDictionaryFile writes every entry back, so the usual
 * order is read, edit, then write. Lookups by word use exact ordinal comparison and act on the
 * first match only.
 */
using System.Collections.Generic;
using System.Linq;
using AT_1000.SoundLogic;
using System;
using Microsoft.VisualBasic.FileIO;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SoundApp.SoundLogic
{

    public class CDictionaryElement
    {
        public string Word;
        public string Pronunciation;
        public string Part;

        public enum DicItem
        {
            WORD,
            PRONUNCIATION,
            PART
        }

        public CDictionaryElement(string word, string pronun, string part)
        {
            Word = word;
            Pronunciation = pronun;
            Part = part;
        }
        public CDictionaryElement(string[] word)
        {
            // A row with any field count other than three still becomes an entry, with all three
            // fields empty, so a malformed line adds one item and is not dropped.
            if (word.Length == 3)
            {
                Word = word[(int)DicItem.WORD];
                Pronunciation = word[(int)DicItem.PRONUNCIATION];
                Part = word[(int)DicItem.PART];
            }
            else
            {
                Word = "";
                Pronunciation = "";
                Part = "";
            }
        }
    }

    public class CDictionaryLogic
    {
        public List<CDictionaryElement> WordList;
        public string ErrorMessage;

        public CDictionaryLogic()
        {
            WordList = new List<CDictionaryElement>();
            ErrorMessage = "";
        }

        public bool ExsitSameWord(string word)
        {
            return WordList.Any(x => x.Word.Equals(word));
        }

        public void AddWord(string word, string pronun, string part)
        {
            WordList.Add(new CDictionaryElement(word, pronun, part));
        }

        /// <summary>
        /// The index must lie within the list, because an out-of-range index throws from the list
        /// indexer.
        /// </summary>
        public void UpdateWord(int index, string word, string pronun, string part)
        {
            WordList[index].Word = word;
            WordList[index].Pronunciation = pronun;
            WordList[index].Part = part;
        }

        /// <summary>
        /// Changes the pronunciation and part of the first entry whose Word matches exactly and
        /// returns that entry's index, or -1 when no entry matches. The word text itself is never
        /// changed.
        /// </summary>
        public int UpdateWord(string word, string pronun, string part)
        {
            for (var i = 0; i < WordList.Count; i++)
            {
                if (WordList[i].Word.Equals(word))
                {
                    WordList[i].Pronunciation = pronun;
                    WordList[i].Part = part;
                    return i;
                }
            }
            return -1;
        }

        public bool DeleteWord(int index)
        {
            // Returns false instead of throwing when the index is at or past the end of the list.
            if (index < WordList.Count)
            {
                WordList.RemoveAt(index);
                return true;
            }
            return false;
        }

        public bool DeleteWord(string word)
        {
            // FirstOrDefault gives null when no entry matches, so Remove finds nothing and returns
            // false. Only the first matching entry is removed.
            return WordList.Remove(WordList.Where(x => x.Word == word).FirstOrDefault());
        }
        /// <summary>
        /// A missing file is not treated as an error: the list is left unchanged and true is
        /// returned. On any exception the list is emptied and false is returned, so a partly read
        /// list never remains.
        /// </summary>
        public bool ReadDictionaryFile(string file)
        {
            try
            {
                // Shift_JISで読み込む
                if (File.Exists(file))
                {
                    //テキストフィールドパーサの作成
                    var tfp = new TextFieldParser(file, Encoding.GetEncoding("Shift_JIS"));
                    // 内容を格納するリストの初期化
                    WordList.Clear();

                    // The list was cleared just before this step, so on success it holds exactly
                    // the file's rows in file order.
                    using (tfp)
                    {
                        tfp.TextFieldType = FieldType.Delimited;
                        tfp.SetDelimiters(",");
                        while (!tfp.EndOfData)
                        {
                            var w = new CDictionaryElement(tfp.ReadFields());
                            WordList.Add(w);
                        }
                    }
                }

            }
            catch (Exception)
            {
                WordList.Clear();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Overwrites the file because append is false, writes CRLF line endings and always returns
        /// true. A failure to open or write the file comes out as an exception, not as false.
        /// </summary>
        public bool WriteDictionaryFile(string file)
        {
            var enc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw = new StreamWriter(file, false, enc);
            foreach (var w in WordList)
            {
                sw.Write("\"" + w.Word + "\",");
                sw.Write("\"" + w.Pronunciation + "\",");
                sw.Write("\"" + w.Part + "\"");
                sw.Write("\r\n");
            }
            sw.Close();
            return true;
        }
    }
}
