/*
 * Moves destinations between CSV files and an AddressList in both directions. On import,
 * ReadCSVFileTop returns the first row so the caller can map each read key to a column through
 * SetCsvReadColums; ReadCSVFile then reads every row and turns it into an Address.
 * CreateNewAddress fills defaults, GetColums lists the keys, CheckColum and CheckItem check and
 * truncate each value, and GetProperty writes it by reflection. The column mapping, the machine
 * group info set by ReadCSVFile and the current row's name are instance state shared by these
 * calls. On export, GetAddressType picks a kind per address, and CreateCSVRow writes one file per
 * kind in the same GetColums order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace BelnoTo
{
    /// <summary>
    /// 編集ツール用CSVファイルの読み込み(インポートウィザード)と、宛先表のCSVファイル出力を行います。
    /// </summary>
    /// <remarks>
    /// CSVファイルは1行1宛先で、列の並びは自由です(先頭行に項目名を置けます)。
    /// 文字コードは読み込み、出力ともシステムの既定(Encoding.Default)です。
    /// </remarks>
    public class CSVFile
    {
        /// <summary>
        /// 取り込む宛先の種類
        /// </summary>
        public enum AddressType
        {
            /// <summary>
            /// Member order matters. CreateNewAddress, CheckColum and GetAddressType index
            /// URI_COM_MODE, FILE_PROTOCOL and FILE_TYPE_NUMBER by subtracting
            /// IPFaxIntranetDialdata or FileSMB, and CheckColum treats every member from FileSMB on
            /// as a file destination. The member name is also the export file name, e.g.
            /// FileSMB.csv.
            /// </summary>
            EMail,
            IFax,
            Fax,
            /// <summary>
            /// The five IP fax members, from here through IPFaxVoIPGateway, line up one to one with
            /// URI_COM_MODE. Both intranet kinds map to "ip_lsv" and are told apart only by the URI
            /// flag.
            /// </summary>
            IPFaxIntranetDialdata,
            IPFaxIntranetUri,
            IPFaxNGN,
            IPFaxNGNMyNumber,
            IPFaxVoIPGateway,
            /// <summary>
            /// These three line up with FILE_PROTOCOL and FILE_TYPE_NUMBER, so FileSMB is offset 0,
            /// FileFTP 1 and FileWebDAV 2. Adding a member after them would make CheckColum treat
            /// it as a file and index past those arrays.
            /// </summary>
            FileSMB,
            FileFTP,
            FileWebDAV
        }

        /// <summary>
        /// IPファクスの種類(IPFaxIntranetDialdataから順に)ごとのURI通信モード
        /// </summary>
        private static readonly string[] URI_COM_MODE = { "ip_lsv", "ip_lsv", "ip_ngn", "ip_ngnmnum", "ip_gw" };

        /// <summary>
        /// ファイルの種類(FileSMBから順に)ごとのプロトコル
        /// </summary>
        private static readonly string[] FILE_PROTOCOL = { "smb", "ftp", "addonprotocol0225" };

        /// <summary>
        /// ファイルの種類(FileSMBから順に)ごとの機種グループ情報の配列番号(0:ftp 1:smb 2:ipx 3:webdav)
        /// </summary>
        private static readonly int[] FILE_TYPE_NUMBER = { 1, 0, 3 };

        /// <summary>
        /// 送信機種(FaxEnable, IpfaxEnable 1～4:1/2/6/8回線 5:G4)ごとの回線数
        /// </summary>
        private static readonly int[] LINE_COUNT = { 0, 1, 2, 6, 8, 1 };

        /// <summary>
        /// 送信機種 G4
        /// </summary>
        private const int SEND_MODEL_G4 = 5;

        /// <summary>
        /// 読込キー("cn:"など)と対応づけたCSVの列番号
        /// </summary>
        private Dictionary<string, int> _csvReadColums = new Dictionary<string, int>();

        /// <summary>
        /// 機種グループ情報
        /// </summary>
        private MachineGroupInfo _mgInfo;

        /// <summary>
        /// 読み込み中の行の宛先名(取り込みログ用)
        /// </summary>
        private string _cn = "";

        /// <summary>
        /// CSVFileクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CSVFile() { }

        /// <summary>
        /// CSVファイルの先頭行を読み込みます。インポートウィザードは各列の値を項目名として表示します。
        /// </summary>
        /// <param name="filePath">CSVファイルパス</param>
        /// <param name="titles">先頭行の各列の値</param>
        /// <exception cref="AddressEditorException">9007:ファイルを開けない 9008:データがない 9010:読み込み失敗</exception>
        public void ReadCSVFileTop(string filePath, out string[] titles)
        {
            // The whole file is read only to return its first row. A file with no rows at all is
            // reported as 9008, while open and parse failures come up from ReadCSVRows as 9007 or
            // 9010.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                List<string[]> rows = this.ReadCSVRows(filePath);
                if (rows.Count == 0)
                {
                    throw new AddressEditorException(9008);
                }
                // The titles are the raw field values of row 0, with spaces kept, whether or not
                // the file really has a header row.
                titles = rows[0];
            }
            catch (Exception ex)
            {
                // Every exception, including the AddressEditorException codes, is logged here and
                // rethrown unchanged for the wizard to show.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 読込キーに対応づけるCSVの列番号を設定します。
        /// </summary>
        /// <param name="key">読込キー(cn: cnread: cnshort: accesscode: mailaddress: transsvcstr1: transsvcstr2: dialdata: sub: pwd: url: path: username: uri:)</param>
        /// <param name="columIndex">CSVの列番号(0から)</param>
        public void SetCsvReadColums(string key, int columIndex)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The indexer overwrites an earlier column for the same key, and nothing in this
                // class removes a key, so mappings persist for every later ReadCSVFile on this
                // instance. Keys must include the trailing colon, because CreateAddress looks them
                // up as "cn:" and so on. The index should be zero or more; an index at or past a
                // row's field count reads as an empty value.
                this._csvReadColums[key] = columIndex;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// CSVファイルの各行を、指定した種類の宛先としてアドレスリストに取り込みます。
        /// 取り込めなかった行と取り込み結果は取り込みログに出力します。
        /// </summary>
        /// <param name="filePath">CSVファイルパス</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="type">宛先の種類</param>
        /// <param name="sInfo">設定情報</param>
        /// <param name="isFirstNoRead">先頭行を読み込まない場合true</param>
        /// <exception cref="AddressEditorException">9007:ファイルを開けない 9010:読み込み失敗</exception>
        public void ReadCSVFile(string filePath, AddressList addrList, AddressType type, SettingInfo sInfo, bool isFirstNoRead)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Both counters cover only rows the loop reaches; rows left after the limit stops
                // the loop are counted in neither.
                int dnCount = 0;        // 登録件数
                int dnErrCount = 0;     // 取り込めなかった件数
                int maxCount;           // 登録できる宛先数の上限

                // _mgInfo must be set before the loop, because CreateNewAddress and CheckColum
                // read it for every row.
                this._mgInfo = sInfo.GetMachineGroup(addrList.MachineId);
                // The limit depends on the list kind. For personal and user group lists it is a
                // member limit, matched by GetAddressCount counting only members of this list
                // number. int.Parse throws if the configured value is not numeric, which stops the
                // import before any row is read.
                switch (addrList.AddrType)
                {
                    case CommonUtil.AddressType.OneTouch:
                        maxCount = int.Parse(this._mgInfo.MaxAddressCountOneTouch);
                        break;
                    case CommonUtil.AddressType.Personal:
                        // 個人・ユーザーグループ宛先表の宛先は、取り込み先のメンバーになる
                        maxCount = int.Parse(this._mgInfo.MaxAddressCountPersonalMember);
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        maxCount = int.Parse(this._mgInfo.MaxAddressCountUserGroupMember);
                        break;
                    default:
                        maxCount = int.Parse(this._mgInfo.MaxAddressCount);
                        break;
                }

                // ファイルを読み終えてから取り込む(読み込みに失敗した場合は何も取り込まない)
                List<string[]> rows = this.ReadCSVRows(filePath);
                // The log is created only after the whole CSV has been read, and its failure
                // reuses code 9007.
                if (!ImportLog.CreateLogFile())
                {
                    throw new AddressEditorException(9007);
                }

                // With isFirstNoRead, row 0 is skipped as a header. A file holding only a header
                // then runs no iterations, and the summary logs 0 total and 0 registered.
                for (int i = isFirstNoRead ? 1 : 0; i < rows.Count; i++)
                {
                    // A null result means one column failed its check, and that check already
                    // logged why. The row is skipped, counted as an error, and the loop goes on to
                    // the next row.
                    Address addr = this.CreateAddress(rows[i], addrList, type, sInfo);
                    if (addr == null)
                    {
                        dnErrCount++;
                        continue;
                    }
                    // The limit is checked only for rows that passed validation, after the address
                    // was built. Example: with maxCount 3 and 3 addresses already counted, invalid
                    // rows still add to the error count, and the first valid row logs 5014 and
                    // ends the loop.
                    if (maxCount <= this.GetAddressCount(addrList))
                    {
                        // 上限に達したら取り込みを中止する
                        ImportLog.WriteLog(Message.GetMessage("5014", maxCount.ToString()));
                        // Breaking skips every remaining row, so the summary total after the loop
                        // is only the rows processed up to this point.
                        break;
                    }
                    // GetAddressCount recounts the list on each pass, so this address counts
                    // toward the limit from the next row on.
                    addrList.AddAdress(addr);
                    dnCount++;
                }

                // 総件数、登録件数
                ImportLog.WriteLog(Message.GetMessage("5001", (dnCount + dnErrCount).ToString(), dnCount.ToString()));
            }
            catch (Exception ex)
            {
                // Addresses already added by AddAdress before the exception are not removed here.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// アドレスリストの宛先を、宛先の種類ごとのCSVファイル(EMail.csv など)として指定のフォルダに出力します。
        /// 各ファイルの先頭行はインポートウィザードの項目名で、インポートウィザードで読み込めます。
        /// </summary>
        /// <param name="folderPath">出力先フォルダパス</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <returns>正常終了:true エラー発生:false(メッセージ表示済み)</returns>
        public bool ExportAddressData(string folderPath, AddressList addrList)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 宛先の種類ごとの出力行(1行目は項目名)
                Dictionary<AddressType, ArrayList> fileVals = new Dictionary<AddressType, ArrayList>();
                // One-touch lists get the extra short-name column, both in the header and in each
                // row.
                bool oneTouch = (addrList.AddrType == CommonUtil.AddressType.OneTouch);

                // Sorting happens before grouping, so within each file the rows keep the order
                // SortCSVExport leaves the list in.
                addrList.SortCSVExport();
                for (int i = 0; i < addrList.GetCountAll(); i++)
                {
                    Address addr = addrList.GetAddress(i);
                    AddressType type;
                    // グループ、個人宛先、ユーザーグループなど、インポートウィザードで読み込めない宛先は出力しない
                    if (!this.GetAddressType(addr, out type))
                    {
                        continue;
                    }
                    // The same column list builds both the header and the data rows, and the
                    // column order matches the import side. A file exported here can therefore be
                    // mapped back column by column.
                    List<string[]> colums = this.GetColums(type, oneTouch);
                    // The first address of each kind adds the title row. Kinds with no exportable
                    // address get no entry, so their existing CSV files in the folder are left as
                    // they are.
                    if (!fileVals.ContainsKey(type))
                    {
                        fileVals.Add(type, new ArrayList());
                        fileVals[type].Add(this.CreateCSVRow(colums, null));
                    }
                    fileVals[type].Add(this.CreateCSVRow(colums, addr));
                }

                // 読み込み(Encoding.Default)と同じ文字コードで出力する(UTF-8の環境以外はShift_JIS)
                string encoding = (Encoding.Default.CodePage == Encoding.UTF8.CodePage) ? "UTF-8" : "SJIS";
                // Files are written one kind at a time. The encoding name is UTF-8 only when the
                // system default code page is UTF-8, and SJIS otherwise.
                foreach (KeyValuePair<AddressType, ArrayList> fileVal in fileVals)
                {
                    // 既存のファイルは書き込み可の場合だけ置き換える(WriteLineFileは追記のため先に削除する)
                    string filePath = CommonUtil.SetPathSep(folderPath) + fileVal.Key.ToString() + ".csv";
                    // The checks short-circuit in order: an existing read-only file fails first,
                    // then the delete must succeed, then WriteLineFile must return 0. On the first
                    // failure the method stops, so files already written for earlier kinds stay
                    // and later kinds are not written.
                    if ((File.Exists(filePath) && !CommonUtil.WriteFileCheck(filePath))
                        || !CommonUtil.DeleteFile(filePath)
                        || CommonUtil.WriteLineFile(filePath, fileVal.Value, encoding, false) != 0)
                    {
                        Message.ShowMessageDlg("9012");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the import methods, this method does not rethrow. Any exception is
                // logged, shown as message 9999 and reported as false, so callers only see the
                // bool.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return false;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /*--------------------------------------------------*/
        /* プライベートメソッド                                  */
        /*--------------------------------------------------*/

        /// <summary>
        /// CSVファイルのすべての行を読み込みます(空行は読み飛ばします)。
        /// </summary>
        /// <param name="filePath">CSVファイルパス</param>
        /// <returns>各行の列の値</returns>
        /// <exception cref="AddressEditorException">9007:ファイルを開けない 9010:読み込み失敗</exception>
        private List<string[]> ReadCSVRows(string filePath)
        {
            // Starting at null lets the finally block close the parser only when the constructor
            // succeeded.
            TextFieldParser csvFile = null;
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The inner try separates a failure to open the file, reported as 9007, from a
                // failure while parsing, reported as 9010 below.
                try
                {
                    csvFile = new TextFieldParser(filePath, Encoding.Default);
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    throw new AddressEditorException(9007);
                }
                // Fields are comma delimited, and quoted fields follow the parser's defaults,
                // which matches the quoting CreateCSVRow writes on export.
                csvFile.TextFieldType = FieldType.Delimited;
                csvFile.SetDelimiters(",");
                // Spaces around values are kept, so they count toward the byte length and
                // character checks in CheckItem.
                csvFile.TrimWhiteSpace = false;

                List<string[]> rows = new List<string[]>();
                // Rows can have different field counts; CreateAddress treats fields missing from a
                // short row as empty.
                while (!csvFile.EndOfData)
                {
                    rows.Add(csvFile.ReadFields());
                }
                return rows;
            }
            catch (AddressEditorException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // 閉じていない引用符などで読み込めない場合
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Any parse failure discards the rows read so far; nothing partial is returned.
                throw new AddressEditorException(9010);
            }
            finally
            {
                // Runs on success and on every failure path, so the file handle is released before
                // the error reaches the caller.
                if (csvFile != null)
                {
                    csvFile.Close();
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// CSVファイルの1行から宛先を作成します。取り込めない値は取り込みログに出力します。
        /// </summary>
        /// <param name="fields">行の列の値</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="type">宛先の種類</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns>作成した宛先(取り込めない行の場合はnull)</returns>
        private Address CreateAddress(string[] fields, AddressList addrList, AddressType type, SettingInfo sInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The defaults are created first; the CSV values then overwrite the same
                // properties column by column.
                Address addr = this.CreateNewAddress(addrList, type, sInfo);
                // GetColums always puts "cn:" first, so _cn is set before any later column's check
                // writes a log line naming the row.
                foreach (string[] colum in this.GetColums(type, addrList.AddrType == CommonUtil.AddressType.OneTouch))
                {
                    // 対応づけていない項目、列が足りない行の項目は空欄
                    int index;
                    // Example: with "mailaddress:" mapped to column 3 and a row of 3 fields, the
                    // index is not less than 3, so the value is "". If that column is required,
                    // CheckItem then rejects the row with 5006.
                    string val = (this._csvReadColums.TryGetValue(colum[1], out index) && index < fields.Length) ? fields[index] : "";
                    // The name is stored before its own check, so even a message about the name
                    // column shows this row's name.
                    if (colum[1].Equals("cn:"))
                    {
                        // 宛先名(先頭の項目)は取り込みログ用に保持する
                        this._cn = val;
                    }
                    // 項目名に(必須)が付く項目は空欄にできない
                    if (!this.CheckColum(colum[1], ref val, type, colum[0].IndexOf("(必須)") > -1))
                    {
                        // The first failing column ends the row, so later columns go unchecked.
                        // Truncation messages (5007) from earlier columns are already in the log.
                        return null;
                    }
                    // The value written is the one CheckColum may have truncated. Every key from
                    // GetColums needs a matching public string property on the concrete address
                    // class.
                    this.GetProperty(addr, colum[1]).SetValue(addr, val, null);
                }

                // アクセスコードが空欄の場合は既定値
                if (string.IsNullOrEmpty(addr.Accesscode))
                {
                    // This default is assigned after the loop and is not passed through CheckItem
                    // like the CSV values.
                    addr.Accesscode = sInfo.AccessCode;
                }
                // These list-level values overwrite anything from the row. Subdbid ties the
                // address to this list number, which GetAddressCount uses to count members.
                addr.AccesscodeEnable = addrList.AccesscodeEnable;
                addr.Subdbid = addrList.AddressNo;
                // One-touch lists take their number from a separate free-number search.
                addr.Dn = (addrList.AddrType == CommonUtil.AddressType.OneTouch) ? addrList.GetFreeDnOntouch() : addrList.GetFreeDn();
                return addr;
            }
            catch (Exception ex)
            {
                // CreateAddress returns null only for rejected values; any other error propagates
                // and stops the whole import in ReadCSVFile.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 指定した種類の宛先を、設定情報の既定値(一覧で新規に追加する宛先と同じ値)で作成します。
        /// </summary>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="type">宛先の種類</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns>宛先</returns>
        private Address CreateNewAddress(AddressList addrList, AddressType type, SettingInfo sInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Only the EMail, IFax, Fax and three file cases are named; every other kind,
                // meaning all five IP fax kinds, falls to the default branch.
                switch (type)
                {
                    case AddressType.EMail:
                        EMailAddress email = new EMailAddress();
                        // 分割送信
                        if (this._mgInfo.Enablepartial.Enable != 0)
                        {
                            email.Enablepartial = CommonUtil.ConvertToString(CommonUtil.IsTrueSIVal(sInfo.EMailPartial));
                        }
                        return email;

                    case AddressType.IFax:
                        IFaxAddress ifax = new IFaxAddress();
                        // 設定値 0:簡単モード 1:フルモード
                        ifax.Ifaxmode = CommonUtil.IsTrueSIVal(sInfo.IFaxMode) ? "full" : "simple";
                        // 設定値 0:直送 1:中継
                        ifax.Ifaxdirectmode = CommonUtil.ConvertToString(!CommonUtil.IsTrueSIVal(sInfo.IFaxDirectMode));
                        // Documenttype is set only when colour reception is enabled; the colour
                        // settings below depend on it being "mixed".
                        if (this._mgInfo.Ifaxclreception.Enable != 0)
                        {
                            ifax.Documenttype = CommonUtil.IsTrueSIVal(sInfo.IFaxClReception) ? "mixed" : "bw";
                        }
                        // Each configured value is passed to its setter one at a time, so the
                        // address receives the whole list from the settings.
                        foreach (string val in sInfo.BwPaperSize)
                        {
                            ifax.SetBwpapersize(val);
                        }
                        foreach (string val in sInfo.BwCompressionType)
                        {
                            ifax.SetBwcompressiontype(val);
                        }
                        foreach (string val in sInfo.BwResolution)
                        {
                            ifax.SetBwresolution(val);
                        }
                        // カラーの用紙サイズ、解像度はカラー受信の場合だけ
                        if (ifax.Documenttype.Equals("mixed"))
                        {
                            // Colour paper sizes and resolutions are added only when the machine
                            // group enables each item and the document type is mixed.
                            if (this._mgInfo.Clpapersize.Enable != 0)
                            {
                                foreach (string val in sInfo.ClPaperSize)
                                {
                                    ifax.SetClpapersize(val);
                                }
                            }
                            if (this._mgInfo.Clresolution.Enable != 0)
                            {
                                foreach (string val in sInfo.ClResolution)
                                {
                                    ifax.SetClresolution(val);
                                }
                            }
                        }
                        // 分割送信
                        if (this._mgInfo.EnablepartialIfax.Enable != 0)
                        {
                            ifax.Enablepartial = CommonUtil.ConvertToString(CommonUtil.IsTrueSIVal(sInfo.IFaxPartial));
                        }
                        return ifax;

                    case AddressType.Fax:
                        FaxAddress fax = new FaxAddress();
                        // Fax destinations take the list's FaxEnable model and the non-IP
                        // settings, with line1 as the fallback line.
                        this.SetFaxDefault(fax, addrList.FaxEnable, sInfo, false);
                        return fax;

                    case AddressType.FileSMB:
                    case AddressType.FileFTP:
                    case AddressType.FileWebDAV:
                        FileAddress file = new FileAddress();
                        // The offset from FileSMB picks the protocol: FileSMB gives "smb", FileFTP
                        // gives "ftp", and FileWebDAV gives the third entry.
                        file.Protocol = FILE_PROTOCOL[type - AddressType.FileSMB];
                        return file;

                    default:
                        // IPファクス(URIフラグとURI通信モードは種類で決まる)
                        IPFaxAddress ipfax = new IPFaxAddress();
                        // IP fax destinations take the list's IpfaxEnable model and the _ip
                        // settings, with auto as the fallback line.
                        this.SetFaxDefault(ipfax, addrList.IpfaxEnable, sInfo, true);
                        // Only IPFaxIntranetUri sets the flag, which is how GetAddressType tells
                        // the two intranet kinds apart on export.
                        ipfax.Uriflag = CommonUtil.ConvertToString(type == AddressType.IPFaxIntranetUri);
                        // Example: IPFaxNGNMyNumber minus IPFaxIntranetDialdata is 3, which gives
                        // "ip_ngnmnum".
                        ipfax.Uricommode = URI_COM_MODE[type - AddressType.IPFaxIntranetDialdata];
                        return ipfax;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファクス、IPファクスの宛先に、設定情報の既定の送信設定(スピード、国際送信、回線、ECM送信)を設定します。
        /// </summary>
        /// <param name="addr">FaxAddress または IPFaxAddress</param>
        /// <param name="sendModel">送信機種(アドレスリストの FaxEnable または IpfaxEnable)</param>
        /// <param name="sInfo">設定情報</param>
        /// <param name="ipfax">IPファクスの場合true(IPファクスの設定値を使い、回線の既定は自動)</param>
        private void SetFaxDefault(Address addr, int sendModel, SettingInfo sInfo, bool ipfax)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The ipfax flag chooses between the fax and the IP fax copies of each setting for
                // everything below.
                string comMode = ipfax ? sInfo.ComMode_ip : sInfo.ComMode;
                string lineSelect = ipfax ? sInfo.LineSelect_ip : sInfo.LineSelect;
                // Example: sendModel 3 gives 6 lines. A model of 0, or one outside 1 to 5, gives 0
                // lines, which forces the fallback line below.
                int lineCount = (0 < sendModel && sendModel < LINE_COUNT.Length) ? LINE_COUNT[sendModel] : 0;
                int line;

                // 国際送信 設定値 0:国内送信 1～3:国際送信1～3
                string commode = "";
                // Any value other than "0" to "3" leaves commode empty, and the empty string is
                // what gets written.
                if (comMode.Equals("0"))
                {
                    commode = "domestic";
                }
                else if (CommonUtil.ChkCandidateString(comMode, new string[] { "1", "2", "3" }))
                {
                    commode = "international" + comMode;
                }

                // 回線 設定値 1～8:回線 9:自動(複数回線の機種だけ選べる)
                string lineselect = ipfax ? "auto" : "line1";
                // Auto and numbered lines are honoured only on multi-line models. Example: a
                // 2-line model with setting "2" gives "line2", but setting "3" is out of range and
                // keeps "line1" for fax or "auto" for IP fax.
                if (1 < lineCount && lineSelect.Equals("9"))
                {
                    lineselect = "auto";
                }
                else if (1 < lineCount && int.TryParse(lineSelect, out line) && 1 <= line && line <= lineCount)
                {
                    lineselect = "line" + line.ToString();
                }

                // ECM送信 G4の機種は 0:G3 1:G4、それ以外は 0:ECM 1:G3
                string faxprotocol;
                // On the G4 model the protocol setting chooses g3 or g4; on other models the fax
                // protocol setting chooses ecm or g3. Any value other than "0" picks the second
                // option.
                if (sendModel == SEND_MODEL_G4)
                {
                    faxprotocol = (ipfax ? sInfo.ComProtocol_ip : sInfo.ComProtocol).Equals("0") ? "g3" : "g4";
                }
                else
                {
                    faxprotocol = (ipfax ? sInfo.FaxProtocol_ip : sInfo.FaxProtocol).Equals("0") ? "ecm" : "g3";
                }

                // Setting through GetProperty lets one method fill both FaxAddress and
                // IPFaxAddress, which both need these four properties.
                this.GetProperty(addr, "txstartspeed").SetValue(addr, ipfax ? sInfo.TxStartSpeed_ip : sInfo.TxStartSpeed, null);
                this.GetProperty(addr, "commode").SetValue(addr, commode, null);
                this.GetProperty(addr, "lineselect").SetValue(addr, lineselect, null);
                this.GetProperty(addr, "faxprotocol").SetValue(addr, faxprotocol, null);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 読み込んだ項目の値を、機種グループ情報の項目の形式でチェックします。
        /// </summary>
        /// <param name="key">読込キー</param>
        /// <param name="val">項目の値(最大バイト数を超える場合は切り捨てた値になる)</param>
        /// <param name="type">宛先の種類</param>
        /// <param name="required">必須項目の場合true</param>
        /// <returns>取り込める:true 取り込めない:false</returns>
        private bool CheckColum(string key, ref string val, AddressType type, bool required)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Only the plain Fax kind uses the fax entries; every IP fax kind uses the _ip
                // entries of the machine group info.
                bool fax = (type == AddressType.Fax);
                // This test relies on the three file members being last in AddressType.
                bool file = (AddressType.FileSMB <= type);
                // FileSMB gives 1, FileFTP 0 and FileWebDAV 3, matching the order of
                // AddressData.AddressType (FTP 0, Windows 1, NetWare 2, WebDAV 3) used as the
                // index into the file arrays. Non-file kinds get 0, which only the file branches
                // read.
                int typeNumber = file ? FILE_TYPE_NUMBER[type - AddressType.FileSMB] : 0;

                // 機種グループ情報で無効な項目は、括弧内の最大バイト数(ABKFileと同じ値)でチェックする
                switch (key)
                {
                    // The number passed in each case is the byte limit used when the machine group
                    // item is not enabled; a non-null Predicate replaces the machine group's
                    // character-type check.
                    case "cn:":
                        return this.CheckItem(ref val, this._mgInfo.Cn, 24, null, required, "宛先名");
                    case "cnread:":
                        return this.CheckItem(ref val, this._mgInfo.Cnread, 24, null, required, "フリガナ");
                    case "cnshort:":
                        return this.CheckItem(ref val, this._mgInfo.Cnshort, 12, null, required, "ワンタッチ名称");
                    case "accesscode:":
                        return this.CheckItem(ref val, this._mgInfo.Accesscode, 7, CommonUtil.ChkNumeric, required, "アクセスコード");
                    case "mailaddress:":
                        // The same key serves two kinds, so the destination kind picks which
                        // machine group item limits it.
                        if (type == AddressType.EMail)
                        {
                            return this.CheckItem(ref val, this._mgInfo.Mailaddress, 128, null, required, "Eメールアドレス");
                        }
                        return this.CheckItem(ref val, this._mgInfo.MailaddressIfax, 128, null, required, "Iファクスアドレス");
                    case "transsvcstr1:":
                        return this.CheckItem(ref val, this._mgInfo.Transsvcstr1, 40, null, required, "定型文１");
                    case "transsvcstr2:":
                        return this.CheckItem(ref val, this._mgInfo.Transsvcstr2, 16, null, required, "定型文２");
                    case "dialdata:":
                        return this.CheckItem(ref val, fax ? this._mgInfo.Dialdata : this._mgInfo.Dialdata_ip, 120, CommonUtil.ChkFaxNo, required, "ファクス番号");
                    case "sub:":
                        return this.CheckItem(ref val, fax ? this._mgInfo.Sub : this._mgInfo.Sub_ip, 20, CommonUtil.ChkPass, required, "Fコード");
                    case "pwd:":
                        if (file)
                        {
                            // File passwords are limited to 14 bytes for SMB and 24 bytes for FTP
                            // and WebDAV when the item is not enabled; they get no character
                            // predicate, unlike fax passwords.
                            return this.CheckItem(ref val, this._mgInfo.PwdFile[typeNumber], (type == AddressType.FileSMB) ? 14 : 24, null, required, "パスワード");
                        }
                        return this.CheckItem(ref val, fax ? this._mgInfo.Pwd : this._mgInfo.Pwd_ip, 20, CommonUtil.ChkPass, required, "パスワード");
                    case "uri:":
                        return this.CheckItem(ref val, this._mgInfo.Uri_ip, 120, null, required, "URI");
                    case "url:":
                        return this.CheckItem(ref val, this._mgInfo.UrlFile[typeNumber], 128, null, required, "ホスト名");
                    case "path:":
                        return this.CheckItem(ref val, this._mgInfo.PathFile[typeNumber], 255, null, required, "パス");
                    default:
                        // "username:"
                        return this.CheckItem(ref val, this._mgInfo.UsernameFile[typeNumber], (type == AddressType.FileFTP) ? 24 : 128, null, required, "ユーザ名");
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 項目の値をチェックし、結果を取り込みログに出力します。
        /// 必須項目の空欄(5006)、使用できない文字(5008)は取り込めず、最大バイト数を超える値は切り捨てて取り込みます(5007)。
        /// </summary>
        /// <param name="val">項目の値(最大バイト数を超える場合は切り捨てた値になる)</param>
        /// <param name="mgFormat">機種グループ情報の項目の形式</param>
        /// <param name="defaultLength">項目が無効な場合の最大バイト数</param>
        /// <param name="chkChar">文字のチェック処理(nullの場合は項目の形式の文字種でチェック)</param>
        /// <param name="required">必須項目の場合true</param>
        /// <param name="itemName">項目名(取り込みログ用)</param>
        /// <returns>取り込める:true 取り込めない:false</returns>
        private bool CheckItem(ref string val, MachineGroupFormat mgFormat, int defaultLength, Predicate<string> chkChar, bool required, string itemName)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                string msgId = "";      // メッセージID
                bool result = true;     // 結果

                // A required empty value is rejected before any length or character check, and val
                // is left unchanged.
                if (required && string.IsNullOrEmpty(val))
                {
                    // 文字数が空の場合
                    msgId = "5006";
                    result = false;
                }
                else
                {
                    bool cutOverFlag = false;
                    // Only an Enable of exactly 1 uses the machine group's length; any other value
                    // falls back to defaultLength.
                    int maxLength = (mgFormat.Enable == 1) ? mgFormat.MaxLength : defaultLength;
                    // Example: with maxLength 24, a 30-byte value is cut to 24 bytes, and the cut
                    // value is what the character check and the caller see.
                    if (maxLength < CommonUtil.GetBytes(val))
                    {
                        // 文字数切れる
                        val = CommonUtil.CutStringByte(val, maxLength);
                        cutOverFlag = true;
                    }

                    // 文字種チェック(ASCII:1 半角カナ:2 SJIS:4 の和)
                    int charEnable = mgFormat.CharAscii + mgFormat.CharHankakuKana * 2 + mgFormat.CharSJIS * 4;
                    // A given predicate replaces the character-type check. Example: CharAscii 1,
                    // CharHankakuKana 0 and CharSJIS 1 give 1 + 0 + 4 = 5.
                    if ((chkChar != null) ? !chkChar(val) : !CommonUtil.ChkCode(charEnable, val))
                    {
                        // 文字種チェック失敗
                        msgId = "5008";
                        // A character failure overrides truncation, so a value that was both cut
                        // and invalid logs only 5008 and is rejected.
                        result = false;
                    }
                    else if (cutOverFlag)
                    {
                        // 文字数エラー
                        msgId = "5007";
                    }
                }

                // At most one message is written per item, with the row name and the item name
                // each in brackets.
                if (!string.IsNullOrEmpty(msgId))
                {
                    ImportLog.WriteLog(Message.GetMessage(msgId, "[" + this._cn + "]", "[" + itemName + "]"));
                }
                return result;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 宛先の種類の項目(インポートウィザードの項目名, 読込キー)を、インポートウィザードの並び順で取得します。
        /// </summary>
        /// <param name="type">宛先の種類</param>
        /// <param name="oneTouch">ワンタッチ宛先表の場合true(ワンタッチ名称がある)</param>
        /// <returns>項目のリスト</returns>
        private List<string[]> GetColums(AddressType type, bool oneTouch)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Each entry is a pair of title and key. The title becomes the export header, and
                // CreateAddress looks for (必須) in it to decide whether a column is required. A new
                // list is built on each call.
                List<string[]> colums = new List<string[]>();
                // Every kind starts with name and reading and ends with access code. Example: IFax
                // on a non-one-touch list gives cn, cnread, mailaddress, transsvcstr1,
                // transsvcstr2 and accesscode.
                colums.Add(new string[] { SelectCsvDataDlg.TITLE_ADDRESS_NAME, "cn:" });
                colums.Add(new string[] { SelectCsvDataDlg.TITLE_FURIGANA, "cnread:" });
                if (oneTouch)
                {
                    colums.Add(new string[] { SelectCsvDataDlg.TITLE_ONE_TOUCH_NAME, "cnshort:" });
                }
                switch (type)
                {
                    case AddressType.EMail:
                        colums.Add(new string[] { SelectCsvDataDlg.TITLE_EMAILE, "mailaddress:" });
                        break;
                    case AddressType.IFax:
                        colums.Add(new string[] { SelectCsvDataDlg.TITLE_IFAX_ADDRESS, "mailaddress:" });
                        colums.Add(new string[] { SelectCsvDataDlg.TITLE_TRANSSVCSTR1, "transsvcstr1:" });
                        colums.Add(new string[] { SelectCsvDataDlg.TITLE_TRANSSVCSTR2, "transsvcstr2:" });
                        break;
                    case AddressType.FileSMB:
                    case AddressType.FileFTP:
                    case AddressType.FileWebDAV:
                        // パス名はWebDAV、ユーザ名はFTPとWebDAVで必須
                        colums.Add(new string[] { SelectCsvDataDlg.TITLE_HOST_NAME, "url:" });
                        // The title chosen here is what makes the column required on import,
                        // because CreateAddress checks the title text.
                        colums.Add(new string[] { (type == AddressType.FileWebDAV) ? SelectCsvDataDlg.TITLE_PATH_NAME_NEED : SelectCsvDataDlg.TITLE_PATH_NAME, "path:" });
                        colums.Add(new string[] { (type == AddressType.FileSMB) ? SelectCsvDataDlg.TITLE_USER_NAME : SelectCsvDataDlg.TITLE_USER_NAME_NEED, "username:" });
                        colums.Add(new string[] { SelectCsvDataDlg.TITLE_PASSWORD, "pwd:" });
                        break;
                    default:
                        // ファクス、IPファクス(イントラネット(URI)はファクス番号の代わりにURI)
                        if (type == AddressType.IPFaxIntranetUri)
                        {
                            // The URI intranet kind reads a URI in place of the fax number; every
                            // other fax kind reads dialdata.
                            colums.Add(new string[] { SelectCsvDataDlg.TITLE_URI, "uri:" });
                        }
                        else
                        {
                            colums.Add(new string[] { SelectCsvDataDlg.TITLE_FAX_NO, "dialdata:" });
                        }
                        colums.Add(new string[] { SelectCsvDataDlg.TITLE_FCODE, "sub:" });
                        colums.Add(new string[] { SelectCsvDataDlg.TITLE_PASSWORD, "pwd:" });
                        break;
                }
                colums.Add(new string[] { SelectCsvDataDlg.TITLE_ACCESS_NO, "accesscode:" });
                return colums;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 宛先をインポートウィザードで読み込む場合の宛先の種類を取得します。
        /// </summary>
        /// <param name="addr">宛先</param>
        /// <param name="type">宛先の種類</param>
        /// <returns>インポートウィザードで読み込める宛先:true それ以外(グループ、個人宛先、ユーザーグループ、NetWare(IPX)):false</returns>
        private bool GetAddressType(Address addr, out AddressType type)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Assigning a value first gives the out parameter a value on every path, including
                // the false returns.
                type = AddressType.EMail;
                // The checks run in this order and the first matching class wins.
                if (addr is EMailAddress)
                {
                    return true;
                }
                if (addr is IFaxAddress)
                {
                    type = AddressType.IFax;
                    return true;
                }
                if (addr is FaxAddress)
                {
                    type = AddressType.Fax;
                    return true;
                }
                if (addr is IPFaxAddress)
                {
                    // イントラネット(通信モードが他のものを含む)はURIフラグで分ける
                    IPFaxAddress ipfax = (IPFaxAddress)addr;
                    // IndexOf returns the first match, so "ip_lsv" gives 0 even though index 1
                    // also holds it. Both 0 and -1 (not found) fall back to the URI flag. Example:
                    // "ip_ngn" gives 2, which is IPFaxNGN; an unknown mode with the flag true
                    // gives IPFaxIntranetUri.
                    int mode = Array.IndexOf(URI_COM_MODE, ipfax.Uricommode);
                    if (mode <= 0)
                    {
                        mode = CommonUtil.IsTrueString(ipfax.Uriflag) ? 1 : 0;
                    }
                    type = AddressType.IPFaxIntranetDialdata + mode;
                    return true;
                }
                if (addr is FileAddress)
                {
                    // An unknown protocol gives -1, which makes type one before FileSMB. The
                    // method returns false in that case, so ExportAddressData skips the address
                    // and never uses that type.
                    int protocol = Array.IndexOf(FILE_PROTOCOL, ((FileAddress)addr).Protocol);
                    type = AddressType.FileSMB + protocol;
                    return (0 <= protocol);
                }
                // Any other address class, such as groups, is not exported.
                return false;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// CSVファイルの1行を作成します。カンマ、ダブルクォートを含む値はダブルクォートで囲みます。
        /// </summary>
        /// <param name="colums">項目のリスト</param>
        /// <param name="addr">宛先(nullの場合は項目名の行)</param>
        /// <returns>CSVファイルの1行</returns>
        private string CreateCSVRow(List<string[]> colums, Address addr)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                List<string> vals = new List<string>();
                foreach (string[] colum in colums)
                {
                    // A null addr produces the title row. Otherwise each key's property is read by
                    // reflection and cast to string.
                    string val = (addr == null) ? colum[0] : (string)this.GetProperty(addr, colum[1]).GetValue(addr, null);
                    // Only commas and double quotes trigger quoting. Example: He said "hi", x
                    // becomes "He said ""hi"", x".
                    if (CommonUtil.HasString(val, ",") || CommonUtil.HasString(val, "\""))
                    {
                        // ダブルクォートを重ねて、ダブルクォートで囲む
                        val = "\"" + val.Replace("\"", "\"\"") + "\"";
                    }
                    vals.Add(val);
                }
                // Values are joined with no trailing comma, so every row has exactly one field per
                // column.
                return string.Join(",", vals.ToArray());
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 読込キー(末尾の":"を除く)と同じ名前(大文字小文字を区別しない)の宛先のプロパティを取得します。
        /// 例:"mailaddress:"は MailAddress、"dialdata:"は Dialdata。
        /// </summary>
        /// <param name="addr">宛先</param>
        /// <param name="key">読込キー</param>
        /// <returns>プロパティ</returns>
        private PropertyInfo GetProperty(Address addr, string key)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // TrimEnd removes the trailing colon and IgnoreCase matches property names of any
                // case. If no property matches, GetProperty returns null.
                return addr.GetType().GetProperty(key.TrimEnd(':'), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 登録できる宛先数の上限と比べる宛先数を取得します。
        /// 個人・ユーザーグループ宛先表では取り込み先の宛先表番号のメンバー(個人宛先、ユーザーグループ以外)の数です。
        /// </summary>
        /// <param name="addrList">アドレスリスト</param>
        /// <returns>宛先数</returns>
        private int GetAddressCount(AddressList addrList)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Lists other than personal and user group lists compare the limit against every
                // address they hold.
                if (addrList.AddrType != CommonUtil.AddressType.Personal && addrList.AddrType != CommonUtil.AddressType.UserGroup)
                {
                    return addrList.GetCountAll();
                }
                int count = 0;
                for (int i = 0; i < addrList.GetCountAll(); i++)
                {
                    Address addr = addrList.GetAddress(i);
                    // Example: two members with this AddressNo, one member of another number and
                    // one PersonalGroupAddress give a count of 2. Imported rows count here because
                    // CreateAddress sets their Subdbid to AddressNo.
                    if (!(addr is PersonalGroupAddress) && !(addr is UserGroupAddress) && addr.Subdbid.Equals(addrList.AddressNo))
                    {
                        count++;
                    }
                }
                return count;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
