/*
 * Keeps one in-memory XML document of spoken sentences and their VTML tag lists, and moves it
 * between disk, strings and the caller's lists. OpenSentenceFile or CreateNewFile fills the shared
 * Xdoc field. The Read, Write, OverWrite and Delete methods then query or edit that field in
 * place, and SaveFile writes it back, so a file has to be opened before the other calls and saved
 * after edits. A sentence file holds a Template section and a UserSentence section, and each
 * Sentence carries a number, a title, a Message and zero or more VTMLTag elements. The
 * FileSentence methods instead replace Xdoc with a one-sentence document parsed from, or rendered
 * to, a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using AT_1000.SoundLogic;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// Owns the shared Xdoc field, which every method reads or replaces, so calls on one instance
    /// act on whichever document was loaded, created or parsed most recently.
    /// </summary>
    public class CSentenceFileLogic
    {
        /// <summary>
        /// Holds the message of the latest failure that set it. Successful calls do not clear it,
        /// so after a true result it may still show an older error. Some false results, such as a
        /// full user list or a missing number to delete, do not set it at all.
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// One title/text pair, as read from a Sentence element's title attribute and its Message
        /// child.
        /// </summary>
        public struct VoiceSentence
        {
            public string Title;
            public string Text;

            public VoiceSentence(string title,string text)
            {
                this.Title = title;
                this.Text = text;
            }
        }

        /// <summary>
        /// Starts with an empty XDocument that has no root. Until a file is opened,
        /// ReadTemplateText and ReadUserSentenceText find no elements and return true with the list
        /// unchanged. The tag readers find zero matches and take their count-not-one failure
        /// branch.
        /// </summary>
        public CSentenceFileLogic()
        {
            this.ErrorMessage = "";
            this.Xdoc = new XDocument();
        }

        #region "ファイルアクセス関連"
        /// <summary>
        /// Element and attribute names for the sentence file. Files written earlier are read back
        /// by these exact names, so renaming one breaks reading of existing files.
        /// </summary>
        private const string elmRoot = "VoiceCreateSentence";
        private const string elmTemplate = "Template";
        private const string elmUserSentence = "UserSentence";
        private const string elmFileSentence = "FileSentence";
        private const string elmSentence = "Sentence";
        private const string elmMessage = "Message";
        private const string elmVtmlTag = "VTMLTag";
        /// <summary>
        /// The number attribute is 1-based. The public index parameters of the read and overwrite
        /// methods are 0-based and are compared as index + 1.
        /// </summary>
        private const string atrMax = "max";
        private const string atrType = "type";
        private const string atrNumber = "number";
        private const string atrTitle = "title";
        private const string atrTag = "tag";
        private const string atrValue = "value";
        private const string atrInsertIndex = "insertIndex";
        private const string atrEndIndex = "endIndex";
        private const string atrPauseType = "pauseType";
        /// <summary>
        /// Default message texts, used only by CreateNewFile as sentences 1 to 10 of the Template
        /// section.
        /// </summary>
        private const string Template1 = "ただいまの時間は、留守番電話がご用件を承ります、ピーという信号音のあとに、お名前とご用件をお話ください。";
        private const string Template2 = "ただいま、電話に出ることができません。恐れ入りますが、改めてお電話をいただきますようお願いいたします。";
        private const string Template3 = "はい、○○会社でございます。\n折角お電話いただきましたが、本日の業務は終了いたしました。\nご用件は、留守番電話が承ります、ピーという信号音の後に、お名前とご用件をお話ください。";
        private const string Template4 = "はい、○○会社でございます。\n折角お電話いただきましたが、本日の業務は終了いたしました。\n当社の業務時間は、平日の午前○時○分から午後○時○分までとなっております。\n誠に恐れ入りますが、業務時間内に、改めてお電話をいただきますようお願いいたします。\nお電話ありがとうございました。";
        private const string Template5 = "はい、○○会社でございます。\n折角お電話いただきましたが、土曜、日曜、祝祭日は、お休みをいただいております。\nご用件は、留守番電話が承ります、ピーという信号音の後に、お名前とご用件をお話ください。";
        private const string Template6 = "はい、○○会社でございます。\n折角お電話いただきましたが、土曜、日曜、祝祭日は、お休みをいただいております。\n誠に恐れ入りますが、当社の業務時間内に、改めてお電話をいただきますようお願いいたします。\nお電話ありがとうございました。";
        private const string Template7 = "はい、○○会社でございます。\n折角お電話いただきましたが、○月○日から○月○日まで夏期休暇の為、お休みをいただいております。\nご用件は、留守番電話が承ります、ピーという信号音の後に、お名前とご用件をお話ください。";
        private const string Template8 = "はい、○○会社でございます。\n折角お電話いただきましたが、○月○日から○月○日まで夏期休暇の為、お休みをいただいております。\n○月○日より平常業務となりますので、誠に恐れ入りますが、改めてお電話をいただきますようお願いいたします。\nお電話ありがとうございました。";
        private const string Template9 = "はい、○○会社でございます。\n折角お電話いただきましたが、○月○日から○月○日まで年末年始のお休みをいただいております。\nご用件は、留守番電話が承ります、ピーという信号音の後に、お名前とご用件をお話ください。";
        private const string Template10 = "はい、○○会社でございます。\n折角お電話いただきましたが、○月○日から○月○日まで年末年始のお休みをいただいております。\n○月○日より平常業務となりますので、誠に恐れ入りますが、改めてお電話をいただきますようお願いいたします。\nお電話ありがとうございました。";
        /// <summary>
        /// Default titles, paired by suffix with Template1 to Template10 in CreateNewFile.
        /// </summary>
        private const string Title1 = "応答メッセージ１";
        private const string Title2 = "応答メッセージ２";
        private const string Title3 = "業務終了\u3000応答録音用 ";
        private const string Title4 = "業務終了\u3000応答専用";
        private const string Title5 = "土日祝日\u3000応答録音用";
        private const string Title6 = "土日祝日\u3000応答専用";
        private const string Title7 = "夏期休暇\u3000応答録音用";
        private const string Title8 = "夏期休暇\u3000応答専用";
        private const string Title9 = "年末年始\u3000応答録音用";
        private const string Title10 = "年末年始\u3000応答専用";
        /// <summary>
        /// Value written into the value attribute of every default pause tag in CreateNewFile.
        /// </summary>
        private const int TemplatePauseTime = 300;

        /// <summary>
        /// The current document. It is replaced wholesale by OpenSentenceFile, CreateNewFile,
        /// ReadFileSentenceText, ReadFileSentenceTag and WriteFileSentence, and it is edited in
        /// place by the user-sentence methods.
        /// </summary>
        private XDocument Xdoc;

        /// <summary>
        /// Returns true after loading an existing file, or after creating and saving a default file
        /// when the path does not exist. A parse or read error is caught and gives false with
        /// ErrorMessage set. Exceptions from CreateNewFile's save are not caught here and reach the
        /// caller.
        /// </summary>
        public bool OpenSentenceFile(string file)
        {
            // The existence check decides between load and create, so a missing file is never an
            // error. It is silently replaced by the default content.
            if (File.Exists(file))
            {
                try
                {
                    this.Xdoc = XDocument.Load(file);
                }
                catch(Exception e)
                {
                    this.ErrorMessage = e.Message;
                    return false;
                }
            }
            else
            {
                // Creates the file on disk immediately, so after a true result the path exists.
                CreateNewFile(file);
            }

            return true;
        }

        /// <summary>
        /// Builds the default sentence file in Xdoc and saves it to the given path, overwriting any
        /// file already there.
        /// </summary>
        public void CreateNewFile(string file)
        {
            // The root holds a Template element with max 10 and ten Sentence elements numbered 1
            // to 10, plus an empty UserSentence element with max 100. Sentences 1, 3, 5, 7, 8, 9
            // and 10 carry SHORT pause tags whose insertIndex equals their endIndex. Sentences 2,
            // 4 and 6 carry none. Enum values are written through XAttribute, which stores their
            // names, and the readers below parse those names back with Enum.Parse.
            this.Xdoc = new XDocument(
                    new XDeclaration("1.0", "Shift-JIS", "yes"),
                    new XElement(elmRoot,
                        new XElement(elmTemplate,
                            new XAttribute(atrMax, 10),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 1),
                                new XAttribute(atrTitle, Title1),
                                new XElement(elmMessage,
                                    Template1),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 26),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 26),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    ),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 41),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 41),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    )
                                ),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 2),
                                new XAttribute(atrTitle, Title2),
                                new XElement(elmMessage,
                                    Template2)),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 3),
                                new XAttribute(atrTitle, Title3),
                                new XElement(elmMessage,
                                    Template3),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 65),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 65),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    ),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 79),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 79),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    )),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 4),
                                new XAttribute(atrTitle, Title4),
                                new XElement(elmMessage,
                                    Template4)),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 5),
                                new XAttribute(atrTitle, Title5),
                                new XElement(elmMessage,
                                    Template5),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 75),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 75),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    ),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 89),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 89),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    )),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 6),
                                new XAttribute(atrTitle, Title6),
                                new XElement(elmMessage,
                                    Template6)),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 7),
                                new XAttribute(atrTitle, Title7),
                                new XElement(elmMessage,
                                    Template7),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 42),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 42),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    ),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 83),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 83),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    ),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 97),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 97),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    )),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 8),
                                new XAttribute(atrTitle, Title8),
                                new XElement(elmMessage,
                                    Template8),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 42),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 42),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    )),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber, 9),
                                new XAttribute(atrTitle, Title9),
                                new XElement(elmMessage,
                                    Template9),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 42),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 42),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    ),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 81),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 81),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    ),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 95),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 95),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    )),
                            new XElement(elmSentence,
                                new XAttribute(atrNumber,10),
                                new XAttribute(atrTitle, Title10),
                                new XElement(elmMessage,
                                    Template10),
                                new XElement(elmVtmlTag,
                                    new XAttribute(atrTag, CTagListElement.VTML_TagSet.VTML_PAUSE),
                                    new XAttribute(atrType, CTagListElement.VTML_TagType.INSERT),
                                    new XAttribute(atrInsertIndex, 42),
                                    new XAttribute(atrValue, TemplatePauseTime),
                                    new XAttribute(atrEndIndex, 42),
                                    new XAttribute(atrPauseType, CTagListElement.PauseTypeList.SHORT)
                                    ))),
                        new XElement(elmUserSentence,
                                new XAttribute(atrMax, 100))
                        ));
            // Saving here means a later SaveFile is not needed for the default content to exist on
            // disk.
            this.Xdoc.Save(file);
        }

        /// <summary>
        /// Writes the current Xdoc to the path. After a FileSentence method has run, that is the
        /// one-sentence document and not the sentence file.
        /// </summary>
        public void SaveFile(string file)
        {
            this.Xdoc.Save(file);
        }

        /// <summary>
        /// Fills a caller-supplied list that must already hold at least as many entries as the
        /// highest template number. Each Sentence replaces the entry at number - 1 rather than
        /// appending. Example: with a list of 10 and sentences numbered 1 to 10, entry 0 becomes
        /// sentence 1 and entry 9 becomes sentence 10. Entries without a matching number keep their
        /// old value.
        /// </summary>
        public bool ReadTemplateText(ref List<VoiceSentence> sentence)
        {
            try
            {
                foreach (var el in this.Xdoc.Descendants(elmTemplate).Descendants(elmSentence))
                {
                    // A missing or non-numeric number attribute throws here. The catch turns that
                    // into false with the exception text.
                    int num = int.Parse(el.Attribute(atrNumber).Value);

                    // A number larger than the list size stops the loop with the count-mismatch
                    // message. Entries already replaced stay replaced. A number of 0 passes this
                    // test, and then RemoveAt(-1) throws and is caught.
                    if ( num - 1 < sentence.Count)
                    {
                        // RemoveAt followed by Insert at the same position swaps in the new value
                        // without changing the list length.
                        sentence.RemoveAt(num - 1);
                        sentence.Insert(num - 1, new VoiceSentence(el.Attribute(atrTitle).Value, el.Element(elmMessage).Value));
                    }
                    else
                    {
                        this.ErrorMessage = "登録されているテンプレート数が合いません。\r\n";
                        return false;
                    }

                }
            }
            catch(Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }
             
            return true;
        }

        /// <summary>
        /// Appends the VTMLTag elements of template sentence index + 1 to the caller's tag list.
        /// Existing entries in tag are kept, so pass an empty list to get only this sentence's
        /// tags.
        /// </summary>
        public bool ReadTemplateTag(int index, ref CTagList tag)
        {
            try
            {
                // The query is deferred. Count() and First() each run it again, and each run
                // parses every sentence number, so one malformed number makes the call fail
                // through the catch.
                var get_vendor = 
                    from x in this.Xdoc.Descendants(elmTemplate)
                                       .Descendants(elmSentence)
                    where int.Parse(x.Attribute(atrNumber).Value) == index + 1
                    select x;

                // Exactly one match is required. Zero matches, as for an index past the last
                // template, also take the else branch with its duplicate-number message.
                if (get_vendor.Count() == 1)
                {
                    var vendor = get_vendor.First();

                    var elements =
                        from x in vendor.Elements(elmVtmlTag)
                        select x;

                    foreach (var el in elements)
                    {
                        // Tag and type are required. Missing value or endIndex become -1, and a
                        // missing pauseType becomes NON. These are the same defaults the writers
                        // treat as "omit the attribute", so a tag survives a write/read round
                        // trip. An unknown enum name makes Enum.Parse throw, which is caught.
                        tag.AddTag((CTagListElement.VTML_TagSet)Enum.Parse(typeof(CTagListElement.VTML_TagSet), el.Attribute(atrTag).Value),
                                        (CTagListElement.VTML_TagType)Enum.Parse(typeof(CTagListElement.VTML_TagType), el.Attribute(atrType).Value),
                                        el.Attributes(atrValue).Any() ? int.Parse(el.Attribute(atrValue).Value) : -1,
                                        int.Parse(el.Attribute(atrInsertIndex).Value),
                                        el.Attributes(atrEndIndex).Any() ? int.Parse(el.Attribute(atrEndIndex).Value) : -1,
                                        el.Attributes(atrPauseType).Any() ? (CTagListElement.PauseTypeList)Enum.Parse(typeof(CTagListElement.PauseTypeList), el.Attribute(atrPauseType).Value) : CTagListElement.PauseTypeList.NON
                                        );
                    }
                }
                else
                {
                    this.ErrorMessage = "同じ番号の文章が複数存在しています。\r\n";
                    return false;
                }
            }
            catch(Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }

             
            return true;
        }

        /// <summary>
        /// Same replace-by-position scheme as ReadTemplateText, applied to the UserSentence
        /// section. The caller's list must be pre-sized to cover the highest user number, for
        /// example 100 entries to match the default max.
        /// </summary>
        public bool ReadUserSentenceText(ref List<VoiceSentence> sentence)
        {
            try
            {
                foreach (var el in this.Xdoc.Descendants(elmUserSentence).Descendants(elmSentence))
                {
                    int num = int.Parse(el.Attribute(atrNumber).Value);

                    // Relies on user numbers being 1-based and contiguous, which
                    // UpdateUserSentenceIndex restores after a deletion. A number past the list
                    // size fails with the count-mismatch message.
                    if (num - 1 < sentence.Count)
                    {
                        sentence.RemoveAt(num - 1);
                        sentence.Insert(num - 1, new VoiceSentence(el.Attribute(atrTitle).Value, el.Element(elmMessage).Value));
                    }
                    else
                    {
                        this.ErrorMessage = "登録されている文章数が合いません。\r\n";
                        return false;
                    }

                }
            }
            catch(Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }

            
            return true;
        }

        /// <summary>
        /// Reads the tags of user sentence index + 1 into tag, using the same matching, count check
        /// and attribute defaults as ReadTemplateTag.
        /// </summary>
        public bool ReadUserSentenceTag(int index, ref CTagList tag)
        {
            try
            {
                // Descendants is used here, while the write, overwrite and delete methods use
                // Elements. Both reach the same Sentence children when they sit directly under
                // UserSentence.
                var get_vendor =
                    from x in this.Xdoc.Descendants(elmUserSentence)
                                       .Descendants(elmSentence)
                    where int.Parse(x.Attribute(atrNumber).Value) == index + 1
                    select x;

                if (get_vendor.Count() == 1)
                {
                    var vendor = get_vendor.First();

                    var elements =
                        from x in vendor.Elements(elmVtmlTag)
                        select x;

                    foreach (var el in elements)
                    {
                        // Missing value and endIndex map to -1 and a missing pauseType maps to
                        // NON, mirroring the omissions in WriteUserSentence and
                        // OverWriteUserSentence.
                        tag.AddTag((CTagListElement.VTML_TagSet)Enum.Parse(typeof(CTagListElement.VTML_TagSet), el.Attribute(atrTag).Value),
                                        (CTagListElement.VTML_TagType)Enum.Parse(typeof(CTagListElement.VTML_TagType), el.Attribute(atrType).Value),
                                        el.Attributes(atrValue).Any() ? int.Parse(el.Attribute(atrValue).Value) : -1,
                                        int.Parse(el.Attribute(atrInsertIndex).Value),
                                        el.Attributes(atrEndIndex).Any() ? int.Parse(el.Attribute(atrEndIndex).Value) : -1,
                                        el.Attributes(atrPauseType).Any() ? (CTagListElement.PauseTypeList)Enum.Parse(typeof(CTagListElement.PauseTypeList),el.Attribute(atrPauseType).Value) : CTagListElement.PauseTypeList.NON
                                        );
                    }
                }
                else
                {
                    this.ErrorMessage = "同じ番号の文章が複数存在しています。\r\n";
                    return false;
                }
            }
            catch (Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }

            return true;
        }

        public bool ReadUserSentenceTag(int type,int index, ref CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// Appends a new user sentence numbered count + 1 with its tags. Returns false without
        /// touching the document when the section already holds max sentences. Nothing is saved to
        /// disk, so SaveFile must follow.
        /// </summary>
        public bool WriteUserSentence(string title, string text, CTagList tag)
        {
            try
            {

                // Counts the existing user sentences. The new number is only distinct from
                // existing ones if they already run 1..count, so call UpdateUserSentenceIndex
                // after a deletion first.
                int sentence_num =
                       (from x in this.Xdoc.Descendants(elmUserSentence)
                                          .Elements(elmSentence) select 0).Count();

                // Reads max from the first UserSentence element. Example: with max 100 and 100
                // sentences present, 100 <= 100 rejects the add. This early false leaves
                // ErrorMessage unchanged.
                if (int.Parse(this.Xdoc.Descendants(elmUserSentence).Attributes(atrMax).First().Value) <= sentence_num)
                {
                    return false;
                }

                // Adds the new Sentence element before any tags are written, so the lookup by
                // number in the tag loop can find it.
                this.Xdoc.Descendants(elmUserSentence)
                    .First()
                        .Add(new XElement(elmSentence,
                                    new XAttribute(atrNumber, sentence_num + 1),
                                        new XAttribute(atrTitle, title),
                                            new XElement(elmMessage, text)));



                // Each tag becomes one VTMLTag element. Tag, type and insertIndex are always
                // written, and the other three attributes only when they differ from their "unset"
                // values.
                foreach (var el in tag)
                {
                    XElement vtml_tag = new XElement(elmVtmlTag,
                                            new XAttribute(atrTag, el.Tag),
                                                new XAttribute(atrType, el.Type),
                                                    new XAttribute(atrInsertIndex, el.InsertIndex));

                    // -1 marks an unset value or endIndex, and NON marks an unset pauseType.
                    // Omitting them keeps the readers' defaults consistent.
                    if(el.Value != -1)
                    {
                        vtml_tag.Add(new XAttribute(atrValue, el.Value));
                    }

                    if (el.EndIndex != -1)
                    {
                        vtml_tag.Add(new XAttribute(atrEndIndex, el.EndIndex));
                    }

                    if (el.PauseType != CTagListElement.PauseTypeList.NON)
                    {
                        vtml_tag.Add(new XAttribute(atrPauseType, el.PauseType));
                    }

                    // Looks the new sentence up again by number for each tag and attaches the tag
                    // to the first match.
                    this.Xdoc.Descendants(elmUserSentence)
                        .Elements(elmSentence)
                            .Where(x => int.Parse(x.Attribute(atrNumber).Value) == sentence_num + 1)
                                .First()
                                    .Add(vtml_tag);
                }
            }
            catch (Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }

            
            return true;
        }

        public bool WriteUserSentence(int type, string text, CTagList tag)
        {
            return true;
        }


        /// <summary>
        /// Replaces the title, message and full tag list of user sentence index + 1, keeping its
        /// number and position. Changes stay in memory until SaveFile.
        /// </summary>
        public bool OverWriteUserSentence(int index, string title, string text, CTagList tag)
        {
            try
            {
                // Matches the 0-based index against the 1-based number, as the read methods do.
                var get_vendor =
                    from x in this.Xdoc.Descendants(elmUserSentence)
                                       .Elements(elmSentence)
                    where int.Parse(x.Attribute(atrNumber).Value) == index + 1
                    select x;

                // With no match First() throws InvalidOperationException, which the catch returns
                // as false with its message. With several matches only the first is changed.
                var vendor = get_vendor.First();

                vendor.Attribute(atrTitle).Value = title;
                vendor.Element(elmMessage).Value = text;
                // All existing tags are removed before the new ones are added, so the result holds
                // exactly the tags in the passed list. An empty list leaves the sentence with no
                // tags.
                vendor.Elements(elmVtmlTag).Remove();
            
                foreach (var el in tag)
                {
                    XElement vtml_tag = new XElement(elmVtmlTag,
                        new XAttribute(atrTag, el.Tag),
                        new XAttribute(atrType, el.Type),
                        new XAttribute(atrInsertIndex, el.InsertIndex));

                    if (el.Value != -1)
                    {
                        vtml_tag.Add(new XAttribute(atrValue, el.Value));
                    }

                    if (el.EndIndex != -1)
                    {
                        vtml_tag.Add(new XAttribute(atrEndIndex, el.EndIndex));
                    }

                    if (el.PauseType != CTagListElement.PauseTypeList.NON)
                    {
                        vtml_tag.Add(new XAttribute(atrPauseType, el.PauseType));
                    }

                    vendor.Add(vtml_tag);

                }
            }
            catch (Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }

            return true;
        }


        public bool OverWriteUserSentence(int type,int index, string text, CTagList tag)
        {
            return true;
        }

        /// <summary>
        /// Unlike the read and overwrite methods, index here is compared directly with the 1-based
        /// number attribute, so passing 3 deletes the sentence numbered 3. It returns false without
        /// setting ErrorMessage when no sentence has that number.
        /// </summary>
        public bool DeleteUserSentence(int index)
        {
            try
            {
                // The Any check separates "not found" (false) from the removal. With duplicate
                // numbers only the first match is removed.
                if (this.Xdoc.Descendants(elmUserSentence)
                        .Elements(elmSentence)
                            .Any(x => int.Parse(x.Attribute(atrNumber).Value) == index))
                {
                    this.Xdoc.Descendants(elmUserSentence)
                        .Elements(elmSentence)
                            .Where(x => int.Parse(x.Attribute(atrNumber).Value) == index)
                                .First()
                                    .Remove();
                }
                else
                {
                    return false;
                }
            }
            catch(Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renumbers user sentences 1, 2, 3 and so on in their current number order, closing gaps
        /// left by DeleteUserSentence. Example: numbers 1, 3, 4 after deleting 2 become 1, 2, 3, so
        /// the 0-based indexes and count + 1 numbering used elsewhere line up again.
        /// </summary>
        public bool UpdateUserSentenceIndex()
        {
            try
            {
                int indexnum = 1;
                // OrderBy reads all elements and their numbers before yielding the first one, so
                // rewriting number attributes inside the loop does not disturb the sort. Equal
                // numbers keep document order because the sort is stable.
                foreach (var el in this.Xdoc.Descendants(elmUserSentence).Elements(elmSentence).OrderBy(x => int.Parse(x.Attribute(atrNumber).Value)))
                {
                    el.Attribute(atrNumber).Value = indexnum.ToString();
                    indexnum++;
                }
            }
            catch (Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }

            return true;
        }

        public bool DeleteUserSentence(int type, int index)
        {
            return true;
        }

        /// <summary>
        /// Parses doc as a file-sentence document and returns the Message text of its first
        /// Sentence under FileSentence through text.
        /// </summary>
        public bool ReadFileSentenceText(string doc,ref string text)
        {
            try
            {
                // Replaces the shared Xdoc, so any sentence file loaded earlier is no longer held
                // and must be reopened before user-sentence or SaveFile calls.
                this.Xdoc = XDocument.Parse(doc);

                // XML parsing turns line ends into \n, and the Replace turns them into \r\n for
                // the caller. With no FileSentence Sentence Message, First() throws and the call
                // returns false.
                text =
                    (from x in this.Xdoc.Descendants(elmFileSentence)
                                        .Descendants(elmSentence)
                                        .Elements(elmMessage) select x).First().Value.Replace("\n", "\r\n");
            }
            catch(Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses doc, replacing Xdoc, and appends the tags of its single FileSentence sentence to
        /// tag using the same defaults as the other tag readers.
        /// </summary>
        public bool ReadFileSentenceTag(string doc, ref CTagList tag)
        {
            try
            {
                // Each call parses doc independently, so this method does not depend on
                // ReadFileSentenceText having run first.
                this.Xdoc = XDocument.Parse(doc);

                var get_vendor =
                    from x in this.Xdoc.Descendants(elmFileSentence).Descendants(elmSentence) select x;

                // Exactly one Sentence must exist under FileSentence. None or several take the
                // else branch and return false.
                if (get_vendor.Count() == 1)
                {
                    foreach (var el in get_vendor.First().Elements(elmVtmlTag))
                    {
                        tag.AddTag((CTagListElement.VTML_TagSet)Enum.Parse(typeof(CTagListElement.VTML_TagSet), el.Attribute(atrTag).Value),
                                        (CTagListElement.VTML_TagType)Enum.Parse(typeof(CTagListElement.VTML_TagType), el.Attribute(atrType).Value),
                                        el.Attributes(atrValue).Any() ? int.Parse(el.Attribute(atrValue).Value) : -1,
                                        int.Parse(el.Attribute(atrInsertIndex).Value),
                                        el.Attributes(atrEndIndex).Any() ? int.Parse(el.Attribute(atrEndIndex).Value) : -1,
                                        el.Attributes(atrPauseType).Any() ? (CTagListElement.PauseTypeList)Enum.Parse(typeof(CTagListElement.PauseTypeList), el.Attribute(atrPauseType).Value) : CTagListElement.PauseTypeList.NON
                                        );
                    }
                }
                else
                {
                    this.ErrorMessage = "同じ番号の文章が複数存在しています。\r\n";
                    return false;
                }
            }
            catch (Exception e)
            {
                this.ErrorMessage = e.Message;
                return false;
            }


            return true;
        }

        /// <summary>
        /// Builds a one-sentence document from text and tag and returns it as a string. The
        /// sentence has no number or title, only a Message and its VTMLTag elements. Xdoc is left
        /// holding this new document afterwards.
        /// </summary>
        public string WriteFileSentence(string text,CTagList tag)
        {
            // Replacing Xdoc here discards the sentence file in memory, so any unsaved
            // user-sentence edits are lost unless SaveFile ran before this call.
            this.Xdoc = new XDocument(
                new XDeclaration("1.0", "Shift-JIS", "yes"),
                    new XElement(elmRoot,
                        new XElement(elmFileSentence)
                    ));

            // The empty Sentence is created first, so each tag in the loop below can be attached
            // to it.
            this.Xdoc.Descendants(elmFileSentence)
                        .First()
                            .Add(new XElement(elmSentence,
                                    new XElement(elmMessage, text)
                                    ));


            foreach (var el in tag)
            {
                XElement vtml_tag = new XElement(elmVtmlTag,
                                        new XAttribute(atrTag, el.Tag),
                                            new XAttribute(atrType, el.Type),
                                                new XAttribute(atrInsertIndex, el.InsertIndex));

                if (el.Value != -1)
                {
                    vtml_tag.Add(new XAttribute(atrValue, el.Value));
                }

                if (el.EndIndex != -1)
                {
                    vtml_tag.Add(new XAttribute(atrEndIndex, el.EndIndex));
                }

                if (el.PauseType != CTagListElement.PauseTypeList.NON)
                {
                    vtml_tag.Add(new XAttribute(atrPauseType, el.PauseType));
                }

                this.Xdoc.Descendants(elmFileSentence)
                    .Elements(elmSentence)
                            .First()
                                .Add(vtml_tag);

            }

            // XDocument.ToString() omits the XML declaration, so the declaration is prepended by
            // hand with a \r\n separator. ReadFileSentenceText and ReadFileSentenceTag can parse
            // this string back.
            return this.Xdoc.Declaration.ToString() + "\r\n" + this.Xdoc.ToString();
        }
        #endregion
    }
}
