/*
 * Moves device settings, schedule, voice-message, log and tally files between a local folder tree
 * and an FTP server. The server host is read from the shared ProgramBase._stInitSelect.IpAdr, and
 * the account comes from the constructor. Upload methods check which local files exist and pass
 * each one to Upload, which can first call MakeDir to make sure the remote folder exists. Download
 * methods create the matching local subfolder and call a private worker that lists the remote
 * folder, checks that the required names are present, then downloads the matching entries to paths
 * built by GetLocalPath. Each successful network step ends with FtpDisconnect sending a PWD
 * request, and failures come back as false with their text kept in the single ErrorMessage field.
 */
using AT_1000.Base;
using AT_1000.Entities;
using AT_1000.SoundLogic;
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;                        //補助ユーティリティメソッド使用のため
using Microsoft.VisualBasic.FileIO;     //デフォルトでない追加ライブラリ

namespace AT_1000.Logic
{
    /// <summary>
    /// LCDアラーム情報構造体
    /// </summary>
    public struct TS500_LCD_ALM_INFO
    {
        public uint alm_code;
        public uint notes_code;
        public int disp;
        public string pc_all_alm_message;
        public string notes;

        /// <summary>
        /// The fields are filled by position, so arguments must be given in the order alm_code,
        /// notes_code, disp, pc_all_alm_message, notes; swapping col1 and col2 silently swaps the
        /// two uint codes.
        /// </summary>
        public TS500_LCD_ALM_INFO(uint col1, uint col2, int col3, string col4, string col5)
        {
            alm_code = col1;
            notes_code = col2;
            disp = col3;
            pc_all_alm_message = col4;
            notes = col5;
        }
    }
    /// <summary>
    /// One instance holds an account name and password. The host is not stored: every request
    /// rereads ProgramBase._stInitSelect.IpAdr, so changing that setting redirects later calls on
    /// the same instance.
    /// </summary>
    public class CFtpLogic
    {
        #region 定数
        // デフォルトタイムアウト時間
        public const int DEFAULT_TIMEOUT = 30000;  // 30秒

        // ベースURL
        private const string BASE_URL = "ftp://{0}";
        /// <summary>
        /// Formats to the root URI's string unchanged, so a request built from it targets the
        /// server root; MakeDir lists there to see which top-level folders exist.
        /// </summary>
        private const string BASE_WORK_URL = "{0}";

        // フォルダ用URL
        private const string WORK_URL = "{0}/{1}";

        // アップロード用URL
        private const string UPLOAD_URL = "{0}/{1}/{2}";
        #endregion

        #region メンバー変数
        // エラーメッセージ
        private string _ErrorMessage = string.Empty;
        /// <summary>
        /// Stored once by the constructor and turned into a fresh NetworkCredential in each
        /// operation.
        /// </summary>
        private string _AccountName = string.Empty;
        private string _Password = string.Empty;

        /// <summary>
        /// Text of the most recent failure. No code path here clears it, so after a later success
        /// it can still hold an older message. The wrapper methods also replace a worker's detailed
        /// exception text with a stage-specific message.
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }
        #endregion

        /// <summary>
        /// Values are not checked here; a bad login shows up only as a failed request in a later
        /// call.
        /// </summary>
        public CFtpLogic(string AccountName , string Password)
        {
            _AccountName = AccountName;
            _Password = Password;
        }

        //=================================================
        // アップロード処理
        //=================================================
        /// <summary>
        /// ファイルのアップロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool Upload(string fileName, string DirName, bool MakeDirectory)
        {
            // iRetCode is the flag read in finally: it stays true only when every step succeeded,
            // so FtpDisconnect runs only after a completed upload.
            bool iRetCode = true;

            // URLを作成
            Uri uri = new Uri(string.Format(BASE_URL, ProgramBase._stInitSelect.IpAdr));
            Uri sendUri = new Uri(string.Format(UPLOAD_URL, uri.OriginalString, DirName, Path.GetFileName(fileName)));

            NetworkCredential cledentials = new NetworkCredential(_AccountName, _Password);

            try
            {
                // When requested, folder creation runs first so the upload target exists. A
                // MakeDir failure has already filled ErrorMessage and returns before any transfer,
                // while a MakeDir success has already run its own FtpDisconnect.
                if (MakeDirectory == true)
                {
                    if (!MakeDir(DirName, cledentials))
                    {
                        iRetCode = false;
                        return false;
                    }
                }

                // WebClient chooses FTP from the ftp scheme of sendUri. DEFAULT_TIMEOUT does not
                // apply to this transfer, since it is set only on FtpWebRequest objects.
                using (WebClient ftpClient = new WebClient())
                {
                    ftpClient.Credentials = cledentials;
                    ftpClient.UploadFile(sendUri, fileName);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here as a false return carrying the exception text; because
                // iRetCode is now false, the finally block skips the disconnect even though the
                // return runs it.
                _ErrorMessage = ex.Message;
                iRetCode = false;
                return false;
            }
            finally
            {
                // 接続解除
                if (iRetCode == true) FtpDisconnect(cledentials, uri);
            }

            return iRetCode;
        }
        //=================================================
        // フォルダの作成
        //=================================================
        /// <summary>
        /// フォルダの作成
        /// </summary>
        /// <param name="DirName"></param>
        /// <returns></returns>
        public bool MakeDir(string DirName, NetworkCredential cledentials)
        {
            // As in Upload, this flag also decides in finally whether FtpDisconnect is called.
            bool bRetCode = true;
            string List = string.Empty;

            // URLを作成
            Uri uri = new Uri(string.Format(BASE_URL, ProgramBase._stInitSelect.IpAdr));
            // Lists the server root to learn which top-level names already exist before creating
            // anything.
            Uri sendUri = new Uri(string.Format(BASE_WORK_URL, uri.OriginalString));

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(sendUri);
                // KeepAlive false closes the control connection after this single request; passive
                // binary mode matches every other request in the class.
                request.KeepAlive = false;
                request.UseBinary = true;
                request.UsePassive = true;
                request.Timeout = DEFAULT_TIMEOUT;
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = cledentials;

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        List = streamReader.ReadToEnd();
                    }
                }

                if (List.IndexOf(DirName) < 0)
                {
                    // URLを作成
                    uri = new Uri(string.Format(BASE_URL, ProgramBase._stInitSelect.IpAdr));
                    sendUri = new Uri(string.Format(WORK_URL, uri.OriginalString, DirName));

                    FtpWebRequest request1 = (FtpWebRequest)WebRequest.Create(sendUri);
                    request1.KeepAlive = false;
                    request1.UseBinary = true;
                    request1.UsePassive = true;
                    request1.Timeout = DEFAULT_TIMEOUT;
                    request1.Method = WebRequestMethods.Ftp.MakeDirectory;
                    request1.Credentials = cledentials;

                    using (FtpWebResponse response = (FtpWebResponse)request1.GetResponse())
                    {
                        // The status code is only written to the console; success is decided
                        // solely by GetResponse not throwing.
                        System.Console.WriteLine(response.StatusCode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from either the listing or the make-directory request end here, and a
                // false result makes Upload abort before sending the file.
                _ErrorMessage = ex.Message;
                bRetCode = false;
            }
            finally
            {
                // 接続解除
                if (bRetCode == true) FtpDisconnect(cledentials, uri);
            }

            return bRetCode;
        }

        #region バイナリファイルをダウンロード
        /// <summary>
        /// FTPでバイナリファイルをダウンロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool SetDownload(string fileName,string DirName, List<stExportMes> ExMessage ,bool InitSet, bool ScheduleSet, bool MesSet, bool MesSetOnly)
        {
            bool bRetCode = true;
            string ftp_ListTmp =string.Empty;
            // URLを作成
            Uri uri = new Uri(string.Format(BASE_URL, ProgramBase._stInitSelect.IpAdr));
            Uri listUri = new Uri(string.Format(WORK_URL, uri.OriginalString, DirName));

            NetworkCredential cledentials = new NetworkCredential(_AccountName, _Password);

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(listUri);
                request.KeepAlive = false; 
                request.UseBinary = true;
                request.UsePassive = true;
                request.Timeout = DEFAULT_TIMEOUT;
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = cledentials;

                // The listing is read whole before parsing; a missing remote folder or a rejected
                // login throws here and reaches the catch.
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        ftp_ListTmp = streamReader.ReadToEnd();
                    }
                }

                // An empty listing skips both the checks and the downloads, then still returns
                // true after disconnecting.
                if (!string.IsNullOrEmpty(ftp_ListTmp))
                {
                    //改行は「,」に置換し、配列に設定
                    ftp_ListTmp = ftp_ListTmp.Replace("\r\n", ",");
                    // CRLF breaks become commas before splitting, so a listing ending in CRLF
                    // yields a trailing empty entry, which the loop below skips.
                    string[] FileList = ftp_ListTmp.Split(',');

                    // Presence checks search the whole listing text, not individual entries. Init
                    // mode requires four names; ts500hid.bin is downloaded below when present but
                    // is not required.
                    if (InitSet)
                    {
                        //初期設定の時
                        //ファイル存在チェック
                        if (ftp_ListTmp.IndexOf("SET.ATD") < 0 ||
                            ftp_ListTmp.IndexOf("ts500lin.bin") < 0 ||
                            ftp_ListTmp.IndexOf("ts500opm.bin") < 0 ||
                            ftp_ListTmp.IndexOf("ts500setpc.bin") < 0)
                        {
                            _ErrorMessage = "指定ファイルがありません。";
                            bRetCode = false;
                            return bRetCode;
                        }
                       
                    }
                    if (ScheduleSet)
                    {
                        //スケジュール設定の時
                        //ファイル存在チェック
                        int iNum = 1;
                        // iNum++ in each term builds S01.ATD, S02.ATD up to S10.ATD in order
                        // ({1:D2} pads to two digits). || stops at the first missing name, which
                        // is enough since any miss fails. The ten numbered files plus DPA, HLD and
                        // YSC must all be listed.
                        if (ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf(string.Format("{0}{1:D2}{2}", "S", iNum++, ".ATD")) < 0 ||
                            ftp_ListTmp.IndexOf("DPA.ATD") < 0 ||
                            ftp_ListTmp.IndexOf("HLD.ATD") < 0 ||
                            ftp_ListTmp.IndexOf("YSC.ATD") < 0 )
                        {
                            _ErrorMessage = "指定ファイルがありません。";
                            bRetCode = false;
                            return bRetCode;
                        }

                    }
                    // Only channels whose MesCheck is true must exist; e.g. a selected MesCh of 7
                    // requires ch007.bin. MSG.ATD is required in addition to the channel files.
                    if (MesSet)
                    {
                        //メッセージ設定の時
                        //ファイル存在チェック
                        foreach (stExportMes MesTbl in ExMessage)
                        {
                            //選択されていて、ファイルがない時はNG
                            if (MesTbl.MesCheck && ftp_ListTmp.IndexOf(string.Format("ch{0:D3}.bin", MesTbl.MesCh)) < 0)
                            {
                                _ErrorMessage = "指定ファイルがありません。";
                                bRetCode = false;
                                return bRetCode;
                            }
                        }
                        //音声メッセージファイル
                        if (ftp_ListTmp.IndexOf("MSG.ATD") < 0)
                        {
                            _ErrorMessage = "指定ファイルがありません。";
                            bRetCode = false;
                            return bRetCode;
                        }
                    }
                    // Message-only mode requires just MSG.ATD; channel files are neither checked
                    // nor fetched in this mode.
                    if (MesSetOnly)
                    {
                        //メッセージのみ設定の時
                        //ファイル存在チェック
                        //音声メッセージファイル
                        if (ftp_ListTmp.IndexOf("MSG.ATD") < 0)
                        {
                            _ErrorMessage = "指定ファイルがありません。";
                            bRetCode = false;
                            return bRetCode; ;
                        }
                    }

                    //ダウンロード開始
                    using ( WebClient webClient = new WebClient())
                    {
                        webClient.Credentials = cledentials;
                        // One WebClient with credentials set once is reused for every listing
                        // entry. A failure on any file throws to the catch, and files already
                        // saved stay on disk.
                        int iRet = 0;
                        foreach (string List in FileList)
                        {
                            Uri sendUri;
                            //空行を取得しないように
                            if (!string.IsNullOrEmpty(List))
                            {
                                //必要なファイル名を切り出して、URLを作成しダウンロード
                                if (InitSet == true)
                                {
                                    //初期設定
                                    iRet = List.IndexOf("SET.ATD");
                                    // Each test finds a name inside the listing entry and takes
                                    // the text from the match to the end as the file name. E.g.
                                    // entry "SET/SET.ATD" gives iRet 4 and the name SET.ATD, so
                                    // any prefix is dropped both from the remote path rebuilt with
                                    // UPLOAD_URL and from the local path.
                                    if (iRet > 0)
                                    {
                                        sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        // DownloadFile writes to the path from GetLocalPath and
                                        // replaces an existing local copy of the same name.
                                        webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    }
                                    iRet = List.IndexOf("ts500lin.bin");
                                    if (iRet > 0)
                                    {
                                        sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    }
                                    iRet = List.IndexOf("ts500opm.bin");
                                    if (iRet > 0)
                                    {
                                        sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    }
                                    iRet = List.IndexOf("ts500setpc.bin");
                                    if (iRet > 0)
                                    {
                                        sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    }
                                    iRet = List.IndexOf("ts500hid.bin");
                                    if (iRet > 0)
                                    {
                                        sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    }
                                }
                                if (ScheduleSet == true)
                                {
                                    //スケジュール設定
                                    for (int i = 1; i <= (int)EN_LINE.ENDIT_SCHE_FILE_NUM; i++)
                                    {
                                        // Tries every schedule number from 1 to
                                        // EN_LINE.ENDIT_SCHE_FILE_NUM against this entry,
                                        // separately from the ten names required by the check
                                        // above.
                                        iRet = List.IndexOf(string.Format("{0}{1:D2}{2}", "S", i, ".ATD"));
                                        if (iRet > 0)
                                        {
                                            sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                            webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        }
                                    }

                                    iRet = List.IndexOf("DPA.ATD");
                                    if (iRet > 0)
                                    {
                                        sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    }
                                    iRet = List.IndexOf("HLD.ATD");
                                    if (iRet > 0)
                                    {
                                        sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    }
                                    iRet = List.IndexOf("YSC.ATD");
                                    if (iRet > 0)
                                    {
                                        sendUri = new Uri(string.Format(UPLOAD_URL,
                                            uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        webClient.DownloadFile(sendUri, GetLocalPath(
                                            fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    }
                                }
                                // In message modes, OGM entries containing "ch" are matched
                                // against each selected channel, and all other entries are tested
                                // only for MSG.ATD. With MesSetOnly alone the channel branch does
                                // nothing, so only MSG.ATD is downloaded.
                                if (MesSet == true || MesSetOnly == true)
                                {
                                    if (DirName == "OGM" && List.IndexOf("ch") >= 0)
                                    {
                                        //音声メッセージファイル
                                        if (MesSet == true)
                                        {
                                            foreach (stExportMes MesTbl in ExMessage)
                                            {
                                                // Uses the same ch{0:D3}.bin pattern as the presence
                                                // check and also requires MesCheck, so unselected
                                                // channels present on the server are not fetched.
                                                iRet = List.IndexOf(string.Format("ch{0:D3}.bin", MesTbl.MesCh));
                                                if (iRet > 0 && MesTbl.MesCheck)
                                                {
                                                    sendUri = new Uri(string.Format(UPLOAD_URL, uri.OriginalString, DirName,
                                                        List.Substring(iRet, (List.Length - iRet))));
                                                    webClient.DownloadFile(sendUri, GetLocalPath(
                                                        fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        iRet = List.IndexOf("MSG.ATD");
                                        if (iRet > 0)
                                        {
                                            sendUri = new Uri(string.Format(UPLOAD_URL,
                                                uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                            webClient.DownloadFile(sendUri, GetLocalPath(
                                                fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the listing, any download, or GetLocalPath rejecting a name end
                // here; finally still runs, but with bRetCode false no disconnect is attempted.
                _ErrorMessage = ex.Message;
                bRetCode = false;
                return bRetCode;
            }
            finally
            {
                // 接続解除
                if (bRetCode == true) FtpDisconnect(cledentials, uri);
            }
            return bRetCode;
        }
        /// <summary>
        /// FTPでバイナリファイルをダウンロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool LogDownload(string fileName, string DirName)
        {
            // Follows the same list, check and download pattern as SetDownload, reduced to one
            // required name, ts500log.bin, in the folder FtpLogDownload passes.
            bool bRetCode = true;
            string ftp_ListTmp = string.Empty;
            // URLを作成
            Uri uri = new Uri(string.Format(BASE_URL, ProgramBase._stInitSelect.IpAdr));
            Uri listUri = new Uri(string.Format(WORK_URL, uri.OriginalString, DirName));

            NetworkCredential cledentials = new NetworkCredential(_AccountName, _Password);

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(listUri);
                request.KeepAlive = false;
                request.UseBinary = true;
                request.UsePassive = true;
                request.Timeout = DEFAULT_TIMEOUT;
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = cledentials;

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        ftp_ListTmp = streamReader.ReadToEnd();
                    }
                }

                // An empty listing returns true with nothing downloaded, as in SetDownload.
                if (!string.IsNullOrEmpty(ftp_ListTmp))
                {
                    //改行は「,」に置換し、配列に設定
                    ftp_ListTmp = ftp_ListTmp.Replace("\r\n", ",");
                    string[] FileList = ftp_ListTmp.Split(',');

                    //ファイル存在チェック
                    if (ftp_ListTmp.IndexOf("ts500log.bin") < 0)
                    {
                        _ErrorMessage = "指定ファイルがありません。";
                        bRetCode = false;
                        return bRetCode;
                    }

                    //ダウンロード開始
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.Credentials = cledentials;

                        foreach (string List in FileList)
                        {
                            Uri sendUri;
                            //空行を取得しないように
                            if (!string.IsNullOrEmpty(List))
                            {
                                int iRet = 0;
                                //必要なファイル名を切り出して、URLを作成しダウンロード
                                iRet = List.IndexOf("ts500log.bin");
                                // Only entries containing ts500log.bin are fetched, named from the
                                // match onward as in SetDownload.
                                if (iRet > 0)
                                {
                                    sendUri = new Uri(string.Format(UPLOAD_URL,
                                        uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    webClient.DownloadFile(sendUri, GetLocalPath(
                                        fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text becomes ErrorMessage, and the false flag keeps finally from
                // disconnecting.
                _ErrorMessage = ex.Message;
                bRetCode = false;
                return bRetCode;
            }
            finally
            {
                // 接続解除
                if (bRetCode == true) FtpDisconnect(cledentials, uri);
            }
            return bRetCode;
        }
        /// <summary>
        /// FTPでバイナリファイルをダウンロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool SyuDownload(string fileName, string DirName)
        {
            // Counterpart of LogDownload for the single required file ts500syu.bin in the SYUKEI
            // folder.
            bool bRetCode = true;
            string ftp_ListTmp = string.Empty;
            // URLを作成
            Uri uri = new Uri(string.Format(BASE_URL, ProgramBase._stInitSelect.IpAdr));
            Uri listUri = new Uri(string.Format(WORK_URL, uri.OriginalString, DirName));

            NetworkCredential cledentials = new NetworkCredential(_AccountName, _Password);

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(listUri);
                request.KeepAlive = false;
                request.UseBinary = true;
                request.UsePassive = true;
                request.Timeout = DEFAULT_TIMEOUT;
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = cledentials;

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        ftp_ListTmp = streamReader.ReadToEnd();
                        // The response is closed once the listing is read, and the enclosing using
                        // disposes it again on exit.
                        response.Close();
                    }
                }

                // An empty listing returns true with nothing downloaded.
                if (!string.IsNullOrEmpty(ftp_ListTmp))
                {
                    //改行は「,」に置換し、配列に設定
                    ftp_ListTmp = ftp_ListTmp.Replace("\r\n", ",");
                    string[] FileList = ftp_ListTmp.Split(',');

                    //ファイル存在チェック
                    if (ftp_ListTmp.IndexOf("ts500syu.bin") < 0)
                    {
                        _ErrorMessage = "指定ファイルがありません。";
                        bRetCode = false;
                        return bRetCode;
                    }

                    //ダウンロード開始
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.Credentials = cledentials;

                        foreach (string List in FileList)
                        {
                            Uri sendUri;
                            //空行を取得しないように
                            if (!string.IsNullOrEmpty(List))
                            {
                                //必要なファイル名を切り出して、URLを作成しダウンロード
                                int iRet = List.IndexOf("ts500syu.bin");
                                if (iRet > 0)
                                {
                                    sendUri = new Uri(string.Format(UPLOAD_URL,
                                        uri.OriginalString, DirName, List.Substring(iRet, (List.Length - iRet))));
                                    webClient.DownloadFile(sendUri, GetLocalPath(
                                        fileName, DirName, List.Substring(iRet, (List.Length - iRet))));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text becomes ErrorMessage, and the false flag keeps finally from
                // disconnecting.
                _ErrorMessage = ex.Message;
                bRetCode = false;
                return bRetCode;
            }
            finally
            {
                // 接続解除
                if (bRetCode == true) FtpDisconnect(cledentials, uri);
            }
            return bRetCode;
        }
        #endregion

        #region バイナリファイルのアップロード
        /// <summary>
        /// FTPでバイナリファイルをUP
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool FtpSetUpload(string FileName, List<T_MESSAGE> MesTbl, List<stExportMes> MesCheck, bool InitSet, bool ScheduleSet, bool MesSet)
        {
            // bRetCode here is not a result but the MakeDirectory flag handed to Upload. Each
            // group resets it to true so the first upload checks or creates the remote folder, and
            // setting it false afterwards skips that listing for later files. In the SET group
            // only a successful SET.ATD upload clears it, so if SET.ATD is absent each later SET
            // file repeats the folder check.
            bool bRetCode = true;
            string strFileName = string.Empty;
            // Local files are taken from FileName\SET, FileName\TIM and FileName\OGM. A missing
            // local file is skipped without error, and the first failed upload stops everything,
            // leaving files sent earlier on the server.
            if (InitSet)
            {
                bRetCode = true;
                //初期設定
                strFileName = Path.Combine(FileName, "SET", "SET.ATD");
                if (File.Exists(strFileName))
                {
                    // Upload ensures the remote SET folder only while bRetCode is still true.
                    if (!Upload(strFileName, "SET", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（初期設定）";
                        return false;
                    }
                    bRetCode = false;
                }

                //回線設定
                strFileName = Path.Combine(FileName, "SET", "ts500lin.bin");
                if (File.Exists(strFileName))
                {
                    if (!Upload(strFileName, "SET", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（回線設定）";
                        return false;
                    }
                }

                //応答メッセージ設定
                strFileName = Path.Combine(FileName, "SET", "ts500opm.bin");
                if (File.Exists(strFileName))
                {
                    if (!Upload(strFileName, "SET", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（応答メッセージ設定）";
                        return false;
                    }
                }


                //初期回線設定
                strFileName = Path.Combine(FileName, "SET", "ts500setpc.bin");
                if (File.Exists(strFileName))
                {
                    if (!Upload(strFileName, "SET", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（初期回線設定）";
                        return false;
                    }
                }

                //隠し設定
                strFileName = Path.Combine(FileName, "SET", "ts500hid.bin");
                if (File.Exists(strFileName))
                {
                    if (!Upload(strFileName, "SET", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（隠し設定）";
                        return false;
                    }
                }
            }

            // Schedule files from S01.ATD up to the ENDIT_SCHE_FILE_NUM count are sent in order.
            // The flag is cleared after each successful S file, so only the first one found
            // triggers the folder check; DPA, HLD and YSC follow with it cleared, or true if no S
            // file existed.
            if (ScheduleSet)
            {
                bRetCode = true;
                //スケジュール設定
                for (int i = 1; i <= (int)EN_LINE.ENDIT_SCHE_FILE_NUM; i++)
                {
                    strFileName = Path.Combine(FileName, "TIM", string.Format("{0}{1:D2}{2}", "S", i, ".ATD"));
                    if (File.Exists(strFileName))
                    {
                        if (!Upload(strFileName, "TIM", bRetCode))
                        {
                            _ErrorMessage = "アップロードに失敗しました。（スケジュール設定）";
                            return false;
                        }
                        bRetCode = false;
                    }
                }

                //日課パターン設定
                strFileName = Path.Combine(FileName, "TIM", "DPA.ATD");
                if (File.Exists(strFileName))
                {
                    if (!Upload(strFileName, "TIM", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（日課パターン設定）";
                        return false;
                    }
                }
                //祝日スケジュール設定
                strFileName = Path.Combine(FileName, "TIM", "HLD.ATD");
                if (File.Exists(strFileName))
                {
                    if (!Upload(strFileName, "TIM", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（祝日設定）";
                        return false;
                    }
                }
                //年間スケジュール設定
                strFileName = Path.Combine(FileName, "TIM", "YSC.ATD");
                if (File.Exists(strFileName))
                {
                    if (!Upload(strFileName, "TIM", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（年間スケジュール設定）";
                        return false;
                    }
                }
            }
            if (MesSet)
            {
                bRetCode = true;
                // CChannelLogic is given the caller's message table, and its GetWaveFile result
                // for each channel number is used as the file name under OGM.
                CChannelLogic Chlogic = new CChannelLogic();
                Chlogic.MesTbl = MesTbl;
                //メッセージ設定
                //メッセージファイル
                foreach(stExportMes MesCk in MesCheck)
                {
                    // Channels numbered 0 or below are skipped; the number goes through ToString
                    // and int.Parse before the comparison.
                    if (int.Parse(MesCk.MesCh.ToString()) > 0) 
                    {
                        if ((MesCk.MesCheck))
                        {
                            strFileName = Path.Combine(FileName, "OGM", Chlogic.GetWaveFile(MesCk.MesCh));
                            if (File.Exists(strFileName))
                            {
                                if (!Upload(strFileName, "OGM", bRetCode))
                                {
                                    _ErrorMessage = "アップロードに失敗しました。（メッセージファイル）";
                                    return false;
                                }
                                // After the first channel file sent, later uploads in OGM skip
                                // the folder step.
                                bRetCode = false;
                            }
                        }
                    }
                }
                //音声メッセージ設定
                strFileName = Path.Combine(FileName, "OGM", "MSG.ATD");
                // MSG.ATD is sent last with whatever flag the channel loop left: true when no
                // channel file was uploaded, so the OGM folder is still ensured.
                if (File.Exists(strFileName))
                {
                    if (!Upload(strFileName, "OGM", bRetCode))
                    {
                        _ErrorMessage = "アップロードに失敗しました。（音声メッセージ設定）";
                        return false;
                    }
                }
            }
            // Also returns true when no flag is set or no local file exists, since only Upload
            // failures return false.
            return true;
        }
        #endregion

        #region バイナリファイルのダウンロード
        /// <summary>
        /// FTPでバイナリファイルをDOWNLOAD
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool FtpSetDownload(string FileName, List<stExportMes> MesCheck, bool InitSet, bool LineSet, bool MesSet)
        {
            // Each selected mode creates its local subfolder if needed and runs SetDownload with
            // exactly one mode flag. Modes run in the order SET, TIM, OGM, and the first failure
            // stops the rest, replacing the worker's detailed ErrorMessage with a stage message.
            if (InitSet == true)
            {
                //初期設定ファイル格納フォルダ作成
                //フォルダ作られていない場合は、作る
                if (!FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "SET")))
                {
                    FileSystem.CreateDirectory(string.Format("{0}\\{1}", FileName, "SET"));
                }

                //初期設定
                if (!SetDownload(FileName, "SET", MesCheck, true, false, false, false))
                {
                    _ErrorMessage = "ダウンロードに失敗しました。（初期設定）";
                    return false;
                }
            }
            // LineSet selects the schedule files in the TIM folder.
            if (LineSet == true)
            {
                //初期設定ファイル格納フォルダ作成
                //フォルダ作られていない場合は、作る
                if (!FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "TIM")))
                {
                    FileSystem.CreateDirectory(string.Format("{0}\\{1}", FileName, "TIM"));
                }

                //スケジュール・祝日パターン設定
                if (!SetDownload(FileName, "TIM", MesCheck, false, true, false, false))
                {
                    _ErrorMessage = "ダウンロードに失敗しました。（スケジュール設定）";
                    return false;
                }
            }
            // The same MesCheck list decides which channel files are required and which are
            // downloaded.
            if (MesSet == true)
            {
                //初期設定ファイル格納フォルダ作成
                //フォルダ作られていない場合は、作る
                if (!FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "OGM")))
                {
                    FileSystem.CreateDirectory(string.Format("{0}\\{1}", FileName, "OGM"));
                }

                //メッセージ設定
                if (!SetDownload(FileName, "OGM", MesCheck, false, false, true, false))
                {
                    _ErrorMessage = "ダウンロードに失敗しました。（メッセージ設定）";
                    return false;
                }
            }

            return true;
        }
        public bool FtpDownloadMesSet(string FileName)
        {
            // Message-only mode in SetDownload reads no channel selections, so an empty list is
            // passed and only MSG.ATD is fetched into FileName\OGM.
            List<stExportMes> MesCheck = new List<stExportMes>();
            {
                //初期設定ファイル格納フォルダ作成
                //フォルダ作られていない場合は、作る
                if (!FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "OGM")))
                {
                    FileSystem.CreateDirectory(string.Format("{0}\\{1}", FileName, "OGM"));
                }

                //メッセージ設定
                if (!SetDownload(FileName, "OGM", MesCheck, false, false, false, true))
                {
                    _ErrorMessage = "ダウンロードに失敗しました。（メッセージ設定）";
                    return false;
                }
            }

            return true;
        }
        //=================================================
        // リスト取得
        //=================================================
        /// <summary>
        /// ファイルのリスト取得
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool FtpGetList(string FileName, ref string List)
        {
            bool bRetCode = true;

            // URLを作成
            Uri uri = new Uri(string.Format(BASE_URL, ProgramBase._stInitSelect.IpAdr));
            Uri sendUri = new Uri(string.Format(WORK_URL, uri.OriginalString, FileName));

            NetworkCredential cledentials = new NetworkCredential(_AccountName, _Password);

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(sendUri);
                request.KeepAlive = false;
                request.Credentials = cledentials;
                request.UseBinary = true;
                request.UsePassive = true;
                request.Timeout = DEFAULT_TIMEOUT;
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        List = streamReader.ReadToEnd();
                    }
                }

            }
            catch (Exception ex)
            {
                // The failure is logged as a warning with the exception text, while ErrorMessage
                // gets only the generic message.
                ProgramBase.WriteTextLog(LogType.WARNING
                                , (int)FUNC_LIST.COM_MGR_LOGIC, 0, string.Format("リスト取得に失敗しました。{0}", ex.Message), 0);
                _ErrorMessage = "リスト取得に失敗しました。";
                bRetCode = false;
            }
            finally
            {
                // 接続解除
                if (bRetCode == true) FtpDisconnect(cledentials, uri);
            }

            return bRetCode;
        }
        /// <summary>
        /// FTPでバイナリファイルをDOWNLOAD
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool FtpLogDownload(string FileName)
        {
            // Ensures FileName\LOG exists locally, then fetches ts500log.bin through LogDownload;
            // the extra braces only form a scope.
            List<stExportMes> MesCheck = new List<stExportMes>();
            {
                //初期設定ファイル格納フォルダ作成
                //フォルダ作られていない場合は、作る
                if (!FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "LOG")))
                {
                    FileSystem.CreateDirectory(string.Format("{0}\\{1}", FileName, "LOG"));
                }

                //ログダウンロード
                if (!LogDownload(FileName, "LOG"))
                {
                    _ErrorMessage = "ダウンロードに失敗しました。（ログ）";
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// FTPでバイナリファイルをDOWNLOAD
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool FtpSyuDownload(string FileName)
        {
            // Ensures FileName\SYUKEI exists locally, then fetches ts500syu.bin through
            // SyuDownload; a worker failure is reported under the tally stage message.
            List<stExportMes> MesCheck = new List<stExportMes>();
            {
                //初期設定ファイル格納フォルダ作成
                //フォルダ作られていない場合は、作る
                if (!FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "SYUKEI")))
                {
                    FileSystem.CreateDirectory(string.Format("{0}\\{1}", FileName, "SYUKEI"));
                }

                //集計ダウンロード
                if (!SyuDownload(FileName, "SYUKEI"))
                {
                    _ErrorMessage = "ダウンロードに失敗しました。（集計）";
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// ダウンロード先のローカルパスを作成（保存先フォルダ内に限る）
        /// </summary>
        private static string GetLocalPath(string fileName, string DirName, string name)
        {
            // Joins the three parts with backslashes, then resolves both the result and the folder
            // to full paths. The trailing separator on baseDir stops a sibling folder like SET2
            // from counting as inside SET. E.g. name ..\x resolves outside FileName\SET and throws
            // IOException, which the calling download's catch turns into a false return.
            string localPath = string.Format("{0}\\{1}\\{2}", fileName, DirName, name);
            string baseDir = Path.GetFullPath(string.Format("{0}\\{1}", fileName, DirName)).TrimEnd('\\') + "\\";
            if (!Path.GetFullPath(localPath).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("不正なファイル名です。" + name);
            }
            return localPath;
        }

        /// <summary>
        /// FTPサーバーからの切断
        /// </summary>
        /// <param name="cledentials"></param>
        /// <param name="uri"></param>
        /// <returns></returns>
        private bool FtpDisconnect(NetworkCredential cledentials, Uri uri)
        {
            // Sends a PWD request with KeepAlive false to the root URI and counts only a 257
            // PathnameCreated reply as success; any other status copies the server's exit message
            // into ErrorMessage. Callers discard the return value, so a failed disconnect leaves
            // their result unchanged but can overwrite ErrorMessage after a successful operation.
            bool bRetCode = false;
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                request.KeepAlive = false;
                request.UseBinary = true;
                request.UsePassive = true;
                request.Timeout = DEFAULT_TIMEOUT;
                request.Credentials = cledentials;

                //切断する為の動作行う、現在のフォルダーを表示
                request.Method = WebRequestMethods.Ftp.PrintWorkingDirectory;
                request.KeepAlive = false;
                FtpStatusCode Code;
                string StsMessage = string.Empty;
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    //切断確認
                    Code = response.StatusCode;
                    StsMessage = response.ExitMessage;
                }
                if (Code == FtpStatusCode.PathnameCreated)
                {
                    bRetCode = true;
                }
                else
                {
                    _ErrorMessage = StsMessage;
                    bRetCode = false;
                    return bRetCode;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged as warnings with their text, and ErrorMessage is left with
                // the generic disconnect-failure message.
                ProgramBase.WriteTextLog(LogType.WARNING
                                , (int)FUNC_LIST.COM_MGR_LOGIC, 0, string.Format("切断に失敗しました。{0}", ex.Message), 0);
                _ErrorMessage = "切断に失敗しました。";
                bRetCode = false;
            }
            return bRetCode;
        }
    }
}
