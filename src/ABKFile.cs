/*
 * Converts between address-book text files and AddressList objects in both directions. ReadABKFile
 * reads the file line by line and passes each block that starts at a dn: row to GetABKAddress or
 * GetABKAddressPUGroup. Those readers pass the collected lines to SetAddressData and on to a
 * per-kind setter, which fills the shared fields through SetAddr, checks its own fields against
 * the machine group limits in _MgInfo and adds the address to the list; for personal and
 * user-group books, createPUGroupAddr then files each address under an owning group entry.
 * WriteABKFile goes the other way: it emits header rows, then one blank-line-separated block per
 * address built by the Get*ABK methods, with long rows split by SetLongData and joined again on
 * read by GetLongData. Calls on one instance share instance fields: the success and failure
 * counts, the charset flags for Base64, the one-touch flags and the _htOldDn map from file DNs to
 * reassigned DNs.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;

namespace BelnoTo
{
    /// <summary>
    /// ABKFileクラス
    /// </summary>
    public class ABKFile
    {
        /// <summary>機種グループ設定情報</summary>
        private MachineGroupInfo _MgInfo;
        /// <summary>設定情報</summary>
        private SettingInfo _SInfo;
        /// <summary>FTP有効化情報</summary>
        private bool _enableFTP;
        /// <summary>SMB有効化情報</summary>
        private bool _enableSMB;
        /// <summary>IPX有効化情報</summary>
        private bool _enableIPX;
        /// <summary>WEBDAV有効化情報</summary>
        private bool _enableWEBDAV;

        /// <summary>ワンタッチ保存フラグ【True:ワンタッチ保存 False:標準保存】</summary>
        private bool _saveAsOneTouch;

        /// <summary>最大登録可能データ数</summary>
        private int _maxCount;
        /// <summary>最大メンバ登録可能数</summary>
        private int _maxCountMember;

        /// <summary>総件数</summary>
        private int _sum;
        /// <summary>取込件数</summary>
        private int _dnCount;
        /// <summary>失敗件数</summary>
        private int _dnErrCount;

        /// <summary>ワンタッチで保存したか【True：した False：しない】</summary>
        private bool _openAsOneTouch;

        /// <summary>【定数】Abkタイトルの最大文字数</summary>
        private readonly int MAX_ABKTITLE_SIZE = 16;
        /// <summary>【定数】インポート失敗可能な最大件数</summary>
        private readonly int MAX_IMPORT_ERROR_COUNT = 100;
        /// <summary>【定数】Abkファイルの最大バイト数</summary>
        private readonly int MAX_ROW_BYTE = 77;
        /// <summary>
        /// 【定数】ABKファイルの区分け1行目
        /// </summary>
        private readonly string FIRST_ROW_COMMENT = "# Canon AddressBook version: 1";
        /// <summary>
        /// 【定数】ABKファイルの区分け2行目
        /// </summary>
        private readonly string SECOND_ROW_COMMENT_TYPE_PERSONAL = "# AddressBook Type: Personal";
        /// <summary>
        /// 【定数】ABKファイルの区分け2行目
        /// </summary>
        private readonly string SECOND_ROW_COMMENT_TYPE_GROUP = "# AddressBook Type: Group";
        /// <summary>
        /// 【定数】ABKファイルの区分け2行目
        /// </summary>
        private readonly string SECOND_ROW_COMMENT = "# CharSet: SJIS";
        /// <summary>
        /// 【定数】ABKファイルの区分け2行目（文字コードUTF-8）
        /// </summary>
        private readonly string SECOND_ROW_COMMENT_UTF8 = "# CharSet: UTF-8";
        /// <summary>
        /// 【定数】ABKファイルの区分け3行目
        /// </summary>
        private readonly string THIRD_ROW_COMMENT_ONETOUCH = "# dn: fixed";
        /// <summary>
        /// 【定数】ABKファイルの区分け3行目
        /// </summary>
        private readonly string THIRD_ROW_COMMENT_NORMAL = "# SubAddressBookName: ";
        /// <summary>
        /// 【定数】ABKファイルの区分け3行目
        /// </summary>
        private readonly string THIRD_ROW_COMMENT_USERGROUPNAME = "# UserGroupName: ";
        /// <summary>
        /// 【定数】ABKファイルの区分け3行目
        /// </summary>
        private readonly string THIRD_ROW_COMMENT_PERSONALID = "# PersonalId: ";
        /// <summary>
        /// 【定数】ABKファイルの区分け4行目（Eメール）
        /// </summary>
        private readonly string BOTTOM_FOURTH_ROW_COMMENT_EMAIL = "protocol: smtp";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック3行目
        /// </summary>
        private readonly string BOTTOM_THIRD_ROW_COMMENT = "objectclass: top";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック2行目
        /// </summary>
        private readonly string BOTTOM_SECOND_ROW_COMMENT = "objectclass: extensibleobject";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック1行目（Eメール）
        /// </summary>
        private readonly string BOTTOM_FIRST_ROW_COMMENT_EMAIL = "objectclass: email";
        /// <summary>
        /// 【定数】ABKファイルの区分け4行目（Iファクス）
        /// </summary>
        private readonly string BOTTOM_FOURTH_ROW_COMMENT_IFAX = "protocol: t34";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック1行目（Iファクス）
        /// </summary>
        private readonly string BOTTOM_FIRST_ROW_COMMENT_IFAX = "objectclass: ifax";
        /// <summary>
        /// 【定数】ABKファイルの区分け4行目（ファクス）
        /// </summary>
        private readonly string BOTTOM_FOURTH_ROW_COMMENT_FAX = "protocol: t30";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック1行目（ファクス）
        /// </summary>
        private readonly string BOTTOM_FIRST_ROW_COMMENT_FAX = "objectclass: g3fax";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック4行目（IPファクス）
        /// </summary>
        private readonly string BOTTOM_FOURTH_ROW_COMMENT_IPFAX = "protocol: t30";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック1行目（IPファクス）
        /// </summary>
        private readonly string BOTTOM_FIRST_ROW_COMMENT_IPFAX = "objectclass: ipfax";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック1行目（ファイル）
        /// </summary>
        private readonly string BOTTOM_FIRST_ROW_COMMENT_FILE = "objectclass: remotefilesystem";
        /// <summary>
        /// 【定数】ABKファイルの末尾ブロック1行目（グループ）
        /// </summary>
        private readonly string BOTTOM_FIRST_ROW_COMMENT_GROUP = "objectclass: groupofids";

        /// <summary>
        /// 【定数】URIフラグ(デフォルトfalse）
        /// </summary>
        private readonly string DEFAULT_URI_FLAG = "false";

        /// <summary>
        /// 【定数】URI通信モード(デフォルトip_g3）
        /// </summary>
        private readonly string DEFAULT_URI_COM_MODE = "ip_g3";

        /// <summary>
        /// 【定数】IPファクスプロトコル(デフォルトecm）
        /// </summary>
        private readonly string CONST_IPFAX_FAXPROTOCOL = "ecm";

        /// <summary>定型文取得用</summary>
        private Hashtable _ht = new Hashtable();

        /// <summary>読込用文字コードフラグ</summary>
        private string _rdCharSetFlag = string.Empty;

        /// <summary>書込用文字コードフラグ</summary>
        private string _wtCharSetFlag = string.Empty;

        /// <summary>読込時のDNと割り当て後のDNの対応</summary>
        private Hashtable _htOldDn = new Hashtable();

        /*--------------------------------------------------*/
        /* パブリックメソッド                                    */
        /*--------------------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ABKFile() { }

        /// <summary>
        /// abkファイルを読み込む（デフォルト　SJIS）
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns>= 0 成功, != 0 失敗</returns>
        public int ReadABKFile(
                    string filePath,
                    AddressList addrList,
                    SettingInfo sInfo
        ) {
            // Convenience overload. It reads the file as Shift_JIS with bCrypto false, so pwd rows
            // are imported. It passes locals to the ref parameters, so the one-touch flag and the
            // table that the full overload hands back are dropped. These locals share their names
            // with the instance fields but are separate variables.
            bool _openAsOneTouch = false;
            // The exact text "SJIS" is the one value the full overload maps to Shift_JIS.
            string fileCharSet = "SJIS";
            Hashtable _ht = new Hashtable();
            // Returns the full overload's code unchanged: 0 when reading ended, 9007 when the file
            // or the import log could not be opened.
            return ReadABKFile(
                    filePath,
                    fileCharSet,
                    addrList,
                    sInfo,
                    ref _openAsOneTouch,
                    ref _ht,
                    false);
        }

        /// <summary>
        /// abkファイルを読み込む
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <param name="fileCharSet">読み込むファイルの文字コード</param>
        /// <param name="openAsOneTouch">ワンタッチで保存したか【True：した False：しない】</param>
        /// <returns>= 0 成功, != 0 失敗</returns>
        public int ReadABKFile(string filePath, string fileCharSet, AddressList addrList, SettingInfo sInfo, ref bool openAsOneTouch, ref Hashtable ht, bool bCrypto)
        {
            // Returns 0 once reading ends, for any of three reasons: the whole file was read, a
            // standard or one-touch list reached its capacity, or more than MAX_IMPORT_ERROR_COUNT
            // blocks failed. It returns 9007 when the file cannot be opened or the import log
            // cannot be created. Exceptions are rethrown after the reader is closed and the trace
            // exit is written. Problems with single records go to ImportLog, not into the return
            // value.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 宣言定義
                string fleVal = "";             // 行データ
                // The counters are instance fields because the per-kind setters and
                // createPUGroupAddr update them directly. Resetting them here stops a second call
                // on the same instance from adding to the totals of the first.
                this._dnCount = 0;              // 取込件数初期化
                this._dnErrCount = 0;           // 失敗件数初期化
                StreamReader srFile;            // ストリームリーダー
                // Book number for personal files. It starts at 0 and goes up by one at each
                // AddressBook Type: Personal row, so the first book becomes "1". For group files
                // it is replaced by the number written after the Group marker.
                int serialNumber = 0;           // シリアルナンバ
                // Maps each book number to the first title read for it. createPUGroupAddrList uses
                // it to name the user-group entries it builds.
                Hashtable htSubAddressBookName = new Hashtable();                 // アドレス帳名

                // These must be set before any record is parsed, because every length and
                // character check in SetAddr and the per-kind setters reads its limits from
                // _MgInfo.
                this._SInfo = sInfo;
                this._MgInfo = this._SInfo.GetMachineGroup(addrList.MachineId);

                // ストリームリーダーインスタンスの初期化
                try
                {
                    // Only the exact text "SJIS" opens the file as Shift_JIS. Every other value,
                    // including "UTF-8" and misspellings, opens it as UTF-8. The file's own
                    // CharSet row does not change this reader's encoding; it only sets the flag
                    // used when decoding Base64 values.
                    srFile = new StreamReader(filePath, fileCharSet.Equals("SJIS") ? Encoding.GetEncoding("Shift_JIS") : Encoding.GetEncoding("UTF-8"));
                }
                catch
                {
                    // A path that cannot be opened or an unsupported encoding ends the import
                    // here, before anything is logged or counted and before the finally block
                    // below that closes the reader.
                    return 9007;
                }

                // abkファイルを１行づつ読み込み、データをセットしていく
                this._htOldDn.Clear();
                try
                {
                    // _maxCount starts from the general limit and is replaced below according to
                    // the list type. The limits are strings, so a non-numeric value makes
                    // int.Parse throw, and the exception leaves through the rethrowing catch after
                    // the reader is closed.
                    this._maxCount = 0;
                    MachineGroupInfo mgInfo = sInfo.GetMachineGroup(addrList.MachineId);
                    this._maxCount = int.Parse(mgInfo.MaxAddressCount);
                    // The member limit is set only for personal and user-group lists. For standard
                    // and one-touch lists it stays 0, and it is read only by
                    // createPUGroupAddrList, which runs only for the first two types.
                    this._maxCountMember = 0;
                    // Example: a one-touch list whose MaxAddressCountOneTouch is "200" gets
                    // _maxCount 200. The per-kind setters then stop the import when the list
                    // already holds 200 entries.
                    switch (addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Standard:
                            this._maxCount = int.Parse(mgInfo.MaxAddressCount);
                            break;
                        case CommonUtil.AddressType.OneTouch:
                            this._maxCount = int.Parse(mgInfo.MaxAddressCountOneTouch);
                            break;
                        case CommonUtil.AddressType.Personal:
                            this._maxCount = int.Parse(mgInfo.MaxAddressCountPersonal);
                            this._maxCountMember = int.Parse(mgInfo.MaxAddressCountPersonalMember);
                            break;
                        case CommonUtil.AddressType.UserGroup:
                            this._maxCount = int.Parse(mgInfo.MaxAddressCountUserGroup);
                            this._maxCountMember = int.Parse(mgInfo.MaxAddressCountUserGroupMember);
                            break;
                        default:
                            break;
                    }

                    // 機種グループの「アドレス種別」からファイル送信の有効なプロトコルを判定
                    foreach (string authType in mgInfo.AddressType)
                    {
                        // Codes "80" to "83" among the machine group's address types turn on SMB,
                        // FTP, IPX and WEBDAV file destinations. SetFileAddr rejects a file
                        // address whose protocol flag is not set here. Within this class these
                        // flags are only ever set to true.
                        if (authType.Equals("80"))
                        {
                            // SMB
                            this._enableSMB = true;
                        }
                        else if (authType.Equals("81"))
                        {
                            // FTP
                            this._enableFTP = true;
                        }
                        else if (authType.Equals("82"))
                        {
                            // IPX
                            this._enableIPX = true;
                        }
                        else if (authType.Equals("83"))
                        {
                            // WEBDAV
                            this._enableWEBDAV = true;
                        }
                    }

                    // 1行目
                    fleVal = srFile.ReadLine();

                    // ログ出力
                    if (!ImportLog.CreateLogFile())
                    {
                        // The log file is created only after the first header line has been read
                        // and dropped. A failure here ends the import with 9007 before any record
                        // is read; the finally block below still closes the reader.
                        return 9007;
                    }

                    // The first line was already consumed, so the loop starts at the second line.
                    // Each pass reads one line and routes it by its text. Whole address blocks are
                    // consumed by the helper readers, not here, so after a helper returns the next
                    // pass resumes after that block.
                    this._sum = 0;
                    do
                    {
                        // Lines that match none of the tests below, such as the DB Version,
                        // subdbid and blank separator rows, are read and ignored.
                        fleVal = srFile.ReadLine();
                        // ファイル末尾に到達した場合
                        if (srFile.EndOfStream && string.IsNullOrEmpty(fleVal))
                        {
                            // The loop stops only when the stream is at its end and the last read
                            // returned nothing. A final non-empty line without a trailing newline
                            // still goes through the tests below.
                            break;
                        }
                        // The order of these tests matters. The type markers and the
                        // SubAddressBookName row are tried before the generic "dn:" test, and "dn:
                        // fixed" is tried before plain "dn:". Since the text "dn: fixed" also
                        // contains "dn:", the one-touch marker is never taken for the start of a
                        // record.
                        if (CommonUtil.HasString(fleVal, SECOND_ROW_COMMENT_TYPE_PERSONAL))
                        {
                            // AddressBook Type Personal の場合、アドレス帳番号を進める
                            serialNumber++;
                            // SetAddr copies AddressNo into the Subdbid of each record that
                            // follows, until the next marker row changes it.
                            addrList.AddressNo = serialNumber.ToString();
                        }
                        else if (CommonUtil.HasString(fleVal, SECOND_ROW_COMMENT_TYPE_GROUP))
                        {
                            // AddressBook Type Groupの場合、アドレス帳番号を取得
                            serialNumber = int.Parse(fleVal.Replace(SECOND_ROW_COMMENT_TYPE_GROUP, ""));
                            // Example: the line "# AddressBook Type: Group3" loses the marker text
                            // and leaves "3", which int.Parse turns into book number 3. This is
                            // the form WriteABKFile emits for a user-group book. Any other text
                            // after the marker makes int.Parse throw.
                            addrList.AddressNo = serialNumber.ToString();
                        }
                        else if (CommonUtil.HasString(fleVal, "SubAddressBookName:"))
                        {
                            // 3行目

                            // アドレス帳名
                            String abkName = fleVal.Substring(fleVal.IndexOf(" ", 2) + 1);
                            // Example: in "# SubAddressBookName: Sales" the search for a space
                            // starts at index 2, which skips the space after "#". It finds the
                            // space after the colon and keeps "Sales". A row with nothing after
                            // the colon gives an empty name.
                            bool cutOverFlag = false;
                            // The length is measured in bytes by CommonUtil.GetBytes, not in
                            // characters, against MAX_ABKTITLE_SIZE of 16. A longer name is cut to
                            // fit and the cut is only reported as a warning.
                            if (this.MAX_ABKTITLE_SIZE < CommonUtil.GetBytes(abkName))
                            {
                                // アドレス帳名の長さ切れる
                                abkName = CommonUtil.CutStringByte(abkName, this.MAX_ABKTITLE_SIZE);
                                cutOverFlag = true;
                            }
                            // 7 is the sum of the three character-class weights used by the field
                            // checks (1 for CharAscii, 2 for CharHankakuKana, 4 for CharSJIS), so
                            // all classes are allowed here. A failing name is blanked and logged
                            // as 5003. A name that was both cut and failing gets only the 5003
                            // entry.
                            if (!CommonUtil.ChkCode(7, abkName))
                            {
                                // アドレス帳名のチェック失敗
                                abkName = "";
                                ImportLog.WriteLog(Message.GetMessage("5003"));
                            }
                            else if (cutOverFlag)
                            {
                                // アドレス帳名の文字数エラー
                                ImportLog.WriteLog(Message.GetMessage("5002"));
                            }

                            // The title is set even when it was blanked. Title problems never
                            // reject the book and never count as failed records.
                            addrList.AddressBookName = abkName;

                            // アドレス帳名を保持
                            if (!htSubAddressBookName.ContainsKey(addrList.AddressNo))
                            {
                                // The first title read for a book number stays in the table. A
                                // later SubAddressBookName row for the same number still changes
                                // addrList.AddressBookName but not this table.
                                htSubAddressBookName.Add(addrList.AddressNo, addrList.AddressBookName);
                            }
                        }
                        else if (CommonUtil.HasString(fleVal, "dn: fixed"))
                        {
                            // 4行目：ワンタッチフラグ on
                            this._saveAsOneTouch = true;
                        }
                        else if (CommonUtil.HasString(fleVal, "dn:"))
                        {
                            // ここから各宛先の登録情報を読み込む
                            int result = 0;
                            // A dn: row starts a record. Standard and one-touch blocks end at
                            // their third objectclass row. Personal and user-group blocks carry
                            // identity rows after the objectclass rows and are read on to the next
                            // blank line, which is why there are two readers.
                            if (addrList.AddrType == CommonUtil.AddressType.Standard || addrList.AddrType == CommonUtil.AddressType.OneTouch)
                            {
                                result = this.GetABKAddress(srFile, fleVal, addrList, sInfo, bCrypto);
                            }
                            else
                            {
                                // Personal and user-group blocks are read by GetABKAddressPUGroup,
                                // which reads up to the blank line that separates blocks.
                                result = this.GetABKAddressPUGroup(srFile, fleVal, addrList, sInfo, bCrypto);
                            }

                            // -1 means one of three things: an unknown objectclass, a block too
                            // short to name its kind, or a standard or one-touch list already at
                            // _maxCount. The import then stops with 0 and skips createPUGroupAddr
                            // and the closing summary. The capacity path has already written its
                            // own summary.
                            if (result == -1)
                            {
                                return 0;
                            }
                            else if (result != 0)
                            {
                                // Any other non-zero result is a rejected block. The limit is
                                // strict: with MAX_IMPORT_ERROR_COUNT at 100, the import stops on
                                // the 101st failure, after group entries have been built from the
                                // records accepted so far.
                                this._dnErrCount++;
                                if (this.MAX_IMPORT_ERROR_COUNT < this._dnErrCount)
                                {
                                    createPUGroupAddr(addrList, htSubAddressBookName);
                                    ImportLog.WriteLog(Message.GetMessage("5017"));

                                    // 総件数、登録件数、エラー件数を取得
                                    this._sum = this._dnCount + this._dnErrCount;
                                    // _sum is the number of blocks seen, accepted plus failed.
                                    // createPUGroupAddr has already moved the addresses it refused
                                    // from the accepted count to the failed count.
                                    ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                                    return 0;
                                }
                            }
                        }
                        else if (CommonUtil.HasString(fleVal, "CharSet:"))
                        {
                            // 2行目に書いてる文字コードを判定
                            string charSet = fleVal.Substring(fleVal.IndexOf(" ", 2) + 1);
                            // Trim tolerates trailing spaces. Only "UTF-8" sets the flag to "1";
                            // any other name, including a misspelt one, gives "0".
                            // CommonUtil.Base64Decode reads this flag for "::" rows, so it has to
                            // be set before the first record, and the header order written by
                            // WriteABKFile makes sure of that.
                            if (charSet.Trim().Equals("UTF-8"))
                            {
                                this._rdCharSetFlag = "1";
                            }
                            else
                            {
                                this._rdCharSetFlag = "0";
                            }
                        }
                    } while (!srFile.EndOfStream);
                    // After a full read the group entries are built, which can move accepted
                    // addresses into the error count. The summary below is therefore computed
                    // afterwards.
                    createPUGroupAddr(addrList, htSubAddressBookName);

                    // 総件数、登録件数、エラー件数を取得
                    this._sum = this._dnCount + this._dnErrCount;
                    ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                    return 0;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // The DN remap table is only meant to last one read. It is cleared on every
                    // exit from this block, including when an exception ends it, so it cannot
                    // reach the next call.
                    this._htOldDn.Clear();
                    // Copies the instance one-touch flag, which SetAddr sets when it renumbers
                    // DNs, and the instance table back to the caller. This happens on every exit
                    // from this block, including the early returns with 0 and the 9007 after a
                    // failed log creation.
                    openAsOneTouch = this._openAsOneTouch;
                    ht = this._ht;

                    // ストリームリーダーインスタンスを閉じる
                    if (srFile != null)
                    {
                        // Closing the reader here covers normal completion, the early returns and
                        // exceptions alike.
                        srFile.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // The trace exit is written even when an exception is propagating.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /*--------------------------------------------------*/
        /* プライベートメソッド                                  */
        /*--------------------------------------------------*/

        #region 内部メソッド
        /// <summary>
        /// abkから登録・編集用宛先情報を取得
        /// </summary>
        /// <param name="srFile">ストリームリーダー</param>
        /// <param name="fleVal">読み込み済みの行データ（ブロック1行目）</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int GetABKAddress(StreamReader srFile, string fleVal, AddressList addrList, SettingInfo sInfo, bool bCrypto)
        {
            // Collects the lines of one standard or one-touch block, starting with the dn: line
            // the caller already read, and reads more lines from the shared reader up to the third
            // objectclass row. It returns what SetAddressData returns for the block, or -1 for an
            // unknown kind. If the file ends mid-block it returns 0 and drops the partial block
            // without counting it either way.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 宣言定義
                List<string> addrVal = new List<string>();    // アドレス行データ

                // 宛先情報の読み込み
                int writeLineCount = 0;         // 記載件数（「objectclass」の数で判断する）初期化
                // Codes 1 to 6 select the e-mail, I-fax, fax, file, group and IP fax setters in
                // SetAddressData. 0 means the kind is not known yet.
                int addrType = 0;               // 宛先区分
                // 1行目にブロック１行目を読み込んだ場合
                String tmpFleVal = fleVal;
                // Written blocks end with objectclass rows for top, then extensibleobject, then
                // the kind. The third objectclass row therefore both ends the block and names its
                // kind. All lines before it are kept in order for the setters.
                do
                {
                    addrVal.Add(tmpFleVal);
                    if (CommonUtil.HasString(tmpFleVal, "objectclass:"))
                    {
                        // 末尾ブロック１行目
                        writeLineCount++;
                        // Example: a fax block's rows "objectclass: top", "objectclass:
                        // extensibleobject" and "objectclass: g3fax" reach the count of 3 on the
                        // last row. That row matches "g3fax" and gives kind 3. "ipfax" is tested
                        // after "ifax", and neither text contains the other.
                        if (3 <= writeLineCount)
                        {
                            // 宛先区分
                            if (CommonUtil.HasString(tmpFleVal, "email"))
                            {
                                // Eメールアドレス
                                addrType = 1;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "ifax"))
                            {
                                // Iファクスアドレスの場合
                                addrType = 2;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "g3fax"))
                            {
                                // ファクスの場合
                                addrType = 3;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "remotefilesystem"))
                            {
                                // ファイルの場合
                                addrType = 4;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "groupofids"))
                            {
                                // グループの場合
                                addrType = 5;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "ipfax"))
                            {
                                // IPファクスの場合
                                addrType = 6;
                            }
                            else
                            {
                                // 宛先区分の種別が不明
                                ImportLog.WriteLog(Message.GetMessage("5004"));
                                // An unknown kind on the third objectclass row returns -1.
                                // ReadABKFile then stops the whole import instead of skipping this
                                // block.
                                return -1;
                            }

                            // The block is handed over as soon as its kind is known. The lines
                            // after it are left to ReadABKFile's loop, which ignores the blank
                            // separator and subdbid rows.
                            return this.SetAddressData(addrVal, addrList, addrType, sInfo, bCrypto);
                        }
                    }
                    // Reads from the same reader as ReadABKFile, so every line read here is
                    // consumed for the caller too.
                    tmpFleVal = srFile.ReadLine();
                    // 末尾ブロックの途中でファイルが終わった場合
                    if (srFile.EndOfStream && string.IsNullOrEmpty(tmpFleVal))
                    {
                        // The file ended before the third objectclass row. The collected lines are
                        // dropped and 0 is returned, so ReadABKFile counts neither a success nor a
                        // failure.
                        return 0;
                    }
                } while (writeLineCount < 3);
                return 0;
            }
            catch
            {
                throw;
            }
            finally
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 個人・ユーザーグループのみ　abk情報からアドレス帳情報の取得
        /// </summary>
        /// <param name="srFile">ストリームリーダー</param>
        /// <param name="fleVal">読み込み済みの行データ（ブロック1行目）</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int GetABKAddressPUGroup(StreamReader srFile, string fleVal, AddressList addrList, SettingInfo sInfo, bool bCrypto)
        {
            // Same block collection as GetABKAddress, but for personal and user-group blocks.
            // These carry loginusername, logindomainname, usergroupname or personalid rows after
            // the objectclass rows, so reading goes on to the next blank line or the end of the
            // file. The kind is fixed at the third objectclass row, and the whole block is then
            // passed to SetAddressData.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 宣言定義
                List<string> addrVal = new List<string>();    // アドレス行データ

                // 宛先情報の読み込み
                int writeLineCount = 0;         // 記載件数（「objectclass」の数で判断する）初期化
                int addrType = 0;               // 宛先区分
                // 1行目にブロック１行目を読み込んだ場合
                String tmpFleVal = fleVal;
                // Each pass stores the current line, checks it for the kind, then reads the next
                // line.
                do
                {
                    addrVal.Add(tmpFleVal);
                    if (CommonUtil.HasString(tmpFleVal, "objectclass:"))
                    {
                        // 末尾ブロック１行目
                        writeLineCount++;
                        // Reaching the third objectclass row here only records the kind. The block
                        // is handed over when it ends, not at this row.
                        if (3 <= writeLineCount)
                        {
                            // 宛先区分
                            if (CommonUtil.HasString(tmpFleVal, "email"))
                            {
                                // Eメールアドレス
                                addrType = 1;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "ifax"))
                            {
                                // Iファクスアドレスの場合
                                addrType = 2;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "g3fax"))
                            {
                                // ファクスの場合
                                addrType = 3;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "remotefilesystem"))
                            {
                                // ファイルの場合
                                addrType = 4;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "groupofids"))
                            {
                                // グループの場合
                                addrType = 5;
                            }
                            else if (CommonUtil.HasString(tmpFleVal, "ipfax"))
                            {
                                // IPファクスの場合
                                addrType = 6;
                            }
                            else
                            {
                                // 宛先区分の種別が不明
                                ImportLog.WriteLog(Message.GetMessage("5004"));
                                // An unknown kind returns -1, which ReadABKFile treats as the end
                                // of the import.
                                return -1;
                            }
                        }
                    }
                    tmpFleVal = srFile.ReadLine();
                    // A blank line or the end of the stream closes the block. The blank separator
                    // line is consumed here, so ReadABKFile's loop resumes at the next block's
                    // first row.
                    if (srFile.EndOfStream || string.IsNullOrEmpty(tmpFleVal))
                    {
                        // At the end of the stream the last line read still belongs to the block
                        // unless it is empty, so it is added before the block is parsed.
                        if (!string.IsNullOrEmpty(tmpFleVal))
                        {
                            addrVal.Add(tmpFleVal);
                        }

                        // If the block had fewer than three objectclass rows the kind is still 0.
                        // SetAddressData then reports it as unknown and returns -1, which stops
                        // the import.
                        return this.SetAddressData(addrVal, addrList, addrType, sInfo, bCrypto);
                    }
                } while (!srFile.EndOfStream && !string.IsNullOrEmpty(tmpFleVal));
                return 0;
            }
            catch
            {
                throw;
            }
            finally
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// Addressクラスの宛先データをセットするメソッドを呼ぶ
        /// </summary>
        /// <param name="addrVal">登録するアドレスのabkファイルから読み込み用の情報</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="addrType">アドレスタイプ</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int SetAddressData(
                    List<string> addrVal,
                    AddressList addrList,
                    int addrType,
                    SettingInfo sInfo,
                    bool bCrypto
        ) {
            // Sends a collected block to the setter for its kind. Only the fax, file and IP fax
            // setters receive bCrypto, since only they read pwd rows. The setter's result is
            // returned unchanged: 0 means added, 1 means rejected and counted as a failure, and -1
            // stops the import.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 宣言定義
                int result = 0;     // 結果

                // 宛先種別ごとに処理を分ける
                if (addrType == 1)
                {
                    // Eメールアドレス
                    result = this.SetEMailAddr(addrVal, addrList, sInfo);
                }
                else if (addrType == 2)
                {
                    // Iファクスアドレス
                    result = this.SetIFaxAddr(addrVal, addrList, sInfo);
                }
                else if (addrType == 3)
                {
                    // ファクスの場合
                    result = this.SetFaxAddr(addrVal, addrList, sInfo, bCrypto);
                }
                else if (addrType == 4)
                {
                    // ファイルの場合
                    result = this.SetFileAddr(addrVal, addrList, sInfo, bCrypto);
                }
                else if (addrType == 5)
                {
                    // グループの場合
                    result = this.SetGroupAddr(addrVal, addrList, sInfo);
                }
                else if (addrType == 6)
                {
                    // IPファクスの場合
                    result = this.SetIPFaxAddr(addrVal, addrList, sInfo, bCrypto);
                }
                else
                {
                    // 宛先区分の種別が不明
                    ImportLog.WriteLog(Message.GetMessage("5004"));
                    // In practice this is reached only with kind 0, because both block readers
                    // return -1 themselves for any other unknown kind.
                    return -1;
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return result;
            }
            catch
            {
                throw;
            }
        }
        #region 宛先種別ごとの登録情報取得メソッド
        /// <summary>
        /// Eメール情報をセット
        /// </summary>
        /// <param name="addrVal">アドレス行データ</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int SetEMailAddr(
                    List<string> addrVal,
                    AddressList addrList,
                    SettingInfo sInfo
        ) {
            // Builds one EMailAddress. SetAddr fills the fields every kind shares, this loop reads
            // the e-mail rows, and the address is added unless a check fails. Returns 1 for a
            // rejected record, -1 when a standard or one-touch list is full, and otherwise the
            // result of the checks.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 共通部分
                EMailAddress eMailAddr = new EMailAddress();
                // SetAddr's result is held until after the enable check. A record for a disabled
                // kind is therefore reported as 5005 even if its shared fields also failed, and
                // SetAddr has already logged those field problems itself.
                int result = this.SetAddr(addrVal, eMailAddr, addrList, sInfo);
                eMailAddr.AccesscodeEnable = addrList.AccesscodeEnable;

                // A list that does not accept e-mail rejects every e-mail record with 1, and
                // ReadABKFile counts each one as a failure.
                if (!addrList.EmailEnable)
                {
                    ImportLog.WriteLog(Message.GetMessage("5005", "[" + eMailAddr.Cn + "]"));
                    return 1;
                }

                // Eメール独自情報を取出し
                if (result != 0)
                {
                    // A failure in the shared fields returns here before any e-mail row is parsed.
                    return result;
                }
                // Each row is handled once. msgId and itemName are reset for every row, while
                // result carries across rows. The first row whose check sets result to 1 ends the
                // method.
                foreach (string row in addrVal)
                {
                    string msgId = "";          // メッセージID
                    string itemName = "";       // 項目名
                    string val = "";            // 読み込んだ行の値

                    if (CommonUtil.HasString(row, "mailaddress:"))
                    {
                        // Eメールアドレス
                        val = this.GetLongData(addrVal, row);
                        // GetLongData has already joined the continuation lines, so this drops the
                        // key up to its first space. Example: "mailaddress: a@b" gives "a@b". For
                        // the "mailaddress:: " form the rest is Base64, decoded with the flag set
                        // from the file's CharSet row.
                        val = val.Substring(val.IndexOf(" ") + 1);

                        // The single-colon test above also matches the double-colon form, so the
                        // Base64 case is picked out here.
                        if (CommonUtil.HasString(row, "mailaddress::"))
                        {
                            // Base64で変換
                            val = CommonUtil.Base64Decode(val, this._rdCharSetFlag);
                        }
                        // An empty address is an error (5006). result stays 1 even if a later
                        // check in this branch replaces the message id.
                        if (string.IsNullOrEmpty(val))
                        {
                            // 文字数が空の場合
                            msgId = "5006";
                            itemName = "Eメールアドレス";
                            result = 1;
                        }
                        bool cutOverFlag = false;
                        // When the machine group does not enable this field, a 128-byte limit is
                        // written into _MgInfo itself. That limit then applies to every later
                        // record checked through the same _MgInfo.
                        if (this._MgInfo.Mailaddress.Enable != 1)
                        {
                            this._MgInfo.Mailaddress.MaxLength = 128;
                        }
                        // A value that is too long is cut by bytes and kept. This is only a
                        // warning (5007) unless the character check also fails.
                        if (this._MgInfo.Mailaddress.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.Mailaddress.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.Mailaddress.CharAscii) + Convert.ToInt32(this._MgInfo.Mailaddress.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.Mailaddress.CharSJIS * 4);
                        // charEnable adds the allowed character classes as weights: 1 for
                        // CharAscii, 2 for CharHankakuKana, 4 for CharSJIS. Example: CharAscii 1,
                        // CharHankakuKana 0 and CharSJIS 1 give 1 + 0 + 4 = 5. A value that fails
                        // is blanked and rejects the record with 5008.
                        if (!CommonUtil.ChkCode(charEnable, val))
                        {
                            //文字種チェック失敗
                            val = "";
                            msgId = "5008";
                            itemName = "Eメールアドレス";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "Eメールアドレス";
                        }

                        // The address is stored even when it was blanked, but a blanked value
                        // always comes with result 1, so such a record is never added to the list.
                        eMailAddr.MailAddress = val;
                    }
                    else if (CommonUtil.HasString(row, "enablepartial:"))
                    {
                        // データ分割
                        val = row.Substring(row.IndexOf(" ") + 1);
                        // An empty value keeps the default. Only the exact lower-case words "true"
                        // and "false" are accepted; anything else rejects the record with 5009.
                        if (!string.IsNullOrEmpty(val))
                        {
                            if ((val.CompareTo("true") == 0) || (val.CompareTo("false") == 0))
                            {
                                eMailAddr.Enablepartial = val;
                            }
                            else
                            {
                                msgId = "5009";
                                itemName = "データ分割";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "protocol:"))
                    {
                        // プロトコル
                        val = row.Substring(row.IndexOf(" ") + 1);
                        // The protocol text is stored as written, without a check.
                        eMailAddr.Protocol = val;
                    }

                    // Warnings and errors are logged per row with the destination name SetAddr
                    // stored. Only an error (result 1) stops parsing, so one record can log
                    // several warnings.
                    if (!string.IsNullOrEmpty(msgId))
                    {
                        ImportLog.WriteLog(Message.GetMessage(msgId, "[" + eMailAddr.Cn + "]", "[" + itemName + "]"));
                        if (result == 1)
                        {
                            return 1;
                        }
                    }
                }

                // ワンタッチで同じDNが既にある場合、空きDNを割り当てる
                if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(eMailAddr.Dn) != null)
                {
                    // On a one-touch list, a DN already in use is replaced by the one
                    // GetFreeDnOntouch returns. The pair from the DN it held to the new one goes
                    // into _htOldDn, so group members that name it are redirected. The move is
                    // logged only for files marked dn: fixed, with the DN padded to three digits:
                    // free DN "7" is shown as 007.
                    string freeDn = addrList.GetFreeDnOntouch();
                    if (this._saveAsOneTouch)
                    {
                        ImportLog.WriteLog(Message.GetMessage("5015", "[" + eMailAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(freeDn)) + "]"));
                    }
                    // This entry must be written before any group block is read, since
                    // SetGroupAddr resolves member DNs through _htOldDn.
                    this._htOldDn[eMailAddr.Dn] = freeDn;
                    eMailAddr.Dn = freeDn;
                }

                // 件数チェック
                if (addrList.AddrType == CommonUtil.AddressType.Personal || addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    // Personal and user-group records are added without a count check here. Their
                    // limits are applied later by createPUGroupAddr, which counts group entries
                    // and members rather than addresses.
                    addrList.AddAdress(eMailAddr);
                    this._dnCount += 1;
                }
                else
                {
                    // For standard and one-touch lists the check uses the list's current size,
                    // which includes entries that were there before the import. Example: with
                    // _maxCount 300 and 300 entries present, the record is refused, the summary is
                    // logged, and -1 makes ReadABKFile stop.
                    if (this._maxCount <= addrList.GetCountAll())
                    {
                        ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));

                        // 総件数、登録件数、エラー件数を取得
                        this._sum = this._dnCount + this._dnErrCount;
                        ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                        return -1;
                    }
                    addrList.AddAdress(eMailAddr);
                    this._dnCount += 1;																// 件数の正常取得
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Iファクスアドレス情報をセット
        /// </summary>
        /// <param name="addrVal">アドレス行データ</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int SetIFaxAddr(
                    List<string> addrVal,
                    AddressList addrList,
                    SettingInfo sInfo
        ) {
            // Same flow as SetEMailAddr, for an IFaxAddress: shared fields first, then the enable
            // check, then one pass over the rows with per-field limits from _MgInfo, then the
            // one-touch DN remap and the count check. Fields with a fixed set of values reject
            // anything else with 5010.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 共通部分
                IFaxAddress ifaxAddr = new IFaxAddress();
                int result = this.SetAddr(addrVal, ifaxAddr, addrList, sInfo);

                ifaxAddr.AccesscodeEnable = addrList.AccesscodeEnable;

                // A list that does not accept I-fax rejects every I-fax record with 1.
                if (!addrList.IfaxEnable)
                {
                    ImportLog.WriteLog(Message.GetMessage("5005", "[" + ifaxAddr.Cn + "]"));
                    return 1;
                }

                // Iファクス独自情報を取出し
                if (result != 0)
                {
                    return result;
                }
                foreach (string row in addrVal)
                {
                    string msgId = "";          // メッセージID
                    string itemName = "";       // 項目名
                    string val = "";            // 読み込んだ行の値

                    if (CommonUtil.HasString(row, "mailaddress:"))
                    {
                        // Iファクスアドレス
                        val = this.GetLongData(addrVal, row);
                        // The joined value without its key. The "mailaddress::" form holds Base64
                        // text, decoded with the file's charset flag.
                        val = val.Substring(val.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "mailaddress::"))
                        {
                            // Base64で変換
                            val = CommonUtil.Base64Decode(val, this._rdCharSetFlag);
                        }
                        if (string.IsNullOrEmpty(val))
                        {
                            // 文字数が空の場合
                            msgId = "5006";
                            itemName = "Iファクスアドレス";
                            result = 1;
                        }
                        bool cutOverFlag = false;
                        // When the machine group does not enable this field, a 128-byte default
                        // limit is written into _MgInfo.
                        if (this._MgInfo.MailaddressIfax.Enable != 1)
                        {
                            this._MgInfo.MailaddressIfax.MaxLength = 128;
                        }
                        if (this._MgInfo.MailaddressIfax.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.MailaddressIfax.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.MailaddressIfax.CharAscii) + Convert.ToInt32(this._MgInfo.MailaddressIfax.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.MailaddressIfax.CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, val))
                        {
                            //文字種チェック失敗
                            val = "";
                            msgId = "5008";
                            itemName = "Iファクスアドレス";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "Iファクスアドレス";
                        }

                        ifaxAddr.MailAddress = val;
                    }
                    else if (CommonUtil.HasString(row, "transsvcstr1:"))
                    {
                        // 定型文1
                        val = this.GetLongData(addrVal, row);
                        // transsvcstr1 goes through the same joining, decoding, cutting and
                        // character checks as the address, but an empty value is allowed.
                        val = val.Substring(val.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "transsvcstr1::"))
                        {
                            // Base64で変換
                            val = CommonUtil.Base64Decode(val, this._rdCharSetFlag);
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.Transsvcstr1.Enable != 1)
                        {
                            // 40-byte default for transsvcstr1 when the machine group does not
                            // enable it, stored in _MgInfo.
                            this._MgInfo.Transsvcstr1.MaxLength = 40;
                        }
                        if (this._MgInfo.Transsvcstr1.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.Transsvcstr1.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.Transsvcstr1.CharAscii) + Convert.ToInt32(this._MgInfo.Transsvcstr1.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.Transsvcstr1.CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, val))
                        {
                            //文字種チェック失敗
                            val = "";
                            msgId = "5008";
                            itemName = "定型文１";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "定型文１";
                        }

                        ifaxAddr.Transsvcstr1 = val;
                    }
                    else if (CommonUtil.HasString(row, "transsvcstr2:"))
                    {
                        // 定型文2
                        val = this.GetLongData(addrVal, row);
                        val = val.Substring(val.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "transsvcstr2::"))
                        {
                            // Base64で変換
                            val = CommonUtil.Base64Decode(val, this._rdCharSetFlag);
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.Transsvcstr2.Enable != 1)
                        {
                            // 16-byte default for transsvcstr2, also stored in _MgInfo.
                            this._MgInfo.Transsvcstr2.MaxLength = 16;
                        }
                        if (this._MgInfo.Transsvcstr2.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.Transsvcstr2.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.Transsvcstr2.CharAscii) + Convert.ToInt32(this._MgInfo.Transsvcstr2.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.Transsvcstr2.CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, val))
                        {
                            //文字種チェック失敗
                            val = "";
                            msgId = "5008";
                            itemName = "定型文２";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "定型文２";
                        }

                        ifaxAddr.Transsvcstr2 = val;
                    }
                    else if (CommonUtil.HasString(row, "ifaxmode:"))
                    {
                        // モード選択
                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Case-sensitive: only "simple" or "full" are accepted. An empty value
                            // keeps the default.
                            if ((val.CompareTo("simple") == 0) || (val.CompareTo("full") == 0))
                            {
                                ifaxAddr.Ifaxmode = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "モード選択";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "ifaxdirectmode:"))
                    {
                        // サーバを経由する
                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Only "true" or "false" are accepted. Any other value rejects the
                            // record with 5010.
                            if ((val.CompareTo("true") == 0) || (val.CompareTo("false") == 0))
                            {
                                ifaxAddr.Ifaxdirectmode = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "サーバを経由する";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "documenttype:"))
                    {
                        //　カラー受信
                        val = row.Substring(row.IndexOf(" ") + 1);
                        val = val.ToLower();            // 大文字で記載されている場合を考慮
                        if (!string.IsNullOrEmpty(val))
                        {
                            // After lower-casing, "BW" and "Mixed" are accepted as "bw" and
                            // "mixed". GetIFaxABK writes the colour rows only for "mixed".
                            if ((val.CompareTo("bw") == 0) || (val.CompareTo("mixed") == 0))
                            {
                                ifaxAddr.Documenttype = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "カラー受信";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "bwpapersize:"))
                    {
                        // 用紙サイズ
                        val = row.Substring(row.IndexOf(" ") + 1);
                        val = val.ToLower();            // 大文字で記載されている場合を考慮
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Sizes are lower-cased first, so "A4" passes. Only a4, b4 and a3 are
                            // accepted.
                            if ((val.CompareTo("a4") == 0)
                             || (val.CompareTo("b4") == 0)
                             || (val.CompareTo("a3") == 0))
                            {
                                // GetIFaxABK writes back one bwpapersize row for each entry
                                // GetBwpapersize returns.
                                ifaxAddr.SetBwpapersize(val);
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "用紙サイズ";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "bwcompressiontype:"))
                    {
                        // 圧縮方式
                        val = row.Substring(row.IndexOf(" ") + 1);
                        val = val.ToLower();            // 大文字で記載されている場合を考慮
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Compression must be mh, mr or mmr after lower-casing.
                            if ((val.CompareTo("mh") == 0)
                             || (val.CompareTo("mr") == 0)
                             || (val.CompareTo("mmr") == 0))
                            {
                                ifaxAddr.SetBwcompressiontype(val);
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "圧縮方式";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "bwpixeltype:"))
                    {
                        // Pixel type and bits per pixel are stored without a check. GetIFaxABK
                        // ignores them and always writes "bw" and "1".
                        val = row.Substring(row.IndexOf(" ") + 1);
                        ifaxAddr.Bwpixeltype = val;
                    }
                    else if (CommonUtil.HasString(row, "bwbitsperpixel:"))
                    {
                        val = row.Substring(row.IndexOf(" ") + 1);
                        ifaxAddr.Bwbitsperpixel = val;
                    }
                    else if (CommonUtil.HasString(row, "bwresolution:"))
                    {
                        // 解像度
                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Resolution is matched case-sensitively against six fixed values,
                            // without lower-casing.
                            if ((val.CompareTo("200x100") == 0)
                             || (val.CompareTo("200x200") == 0)
                             || (val.CompareTo("200x400") == 0)
                             || (val.CompareTo("300x300") == 0)
                             || (val.CompareTo("400x400") == 0)
                             || (val.CompareTo("600x600") == 0))
                            {
                                // Shrinks the value to two digits, one from each side of the "x".
                                // Example: "200x400" keeps index 0 ("2") and index 4 ("4") and
                                // gives "24". GetIFaxABK expands "24" back to "200x400".
                                val = val.Substring(0, 1) + val.Substring(4, 1);
                                ifaxAddr.SetBwresolution(val);
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "解像度";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "clpapersize:"))
                    {
                        // 用紙サイズ（カラー）
                        val = row.Substring(row.IndexOf(" ") + 1);
                        val = val.ToLower();            // 大文字で記載されている場合を考慮
                        if (!string.IsNullOrEmpty(val))
                        {
                            if ((val.CompareTo("a4") == 0)
                             || (val.CompareTo("b4") == 0)
                             || (val.CompareTo("a3") == 0))
                            {
                                ifaxAddr.SetClpapersize(val);
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "用紙サイズ（カラー）";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "clcompressiontype:"))
                    {
                        // 圧縮方式
                        val = row.Substring(row.IndexOf(" ") + 1);
                        // Colour compression is stored without a check. GetIFaxABK always writes
                        // "jpeg" for it.
                        ifaxAddr.Clcompressiontype = val;
                    }
                    else if (CommonUtil.HasString(row, "clpixeltype:"))
                    {
                        // Stored without a check. GetIFaxABK always writes "rgb" and "8" for the
                        // colour pixel rows.
                        val = row.Substring(row.IndexOf(" ") + 1);
                        ifaxAddr.Clpixeltype = val;
                    }
                    else if (CommonUtil.HasString(row, "clbitsperpixel:"))
                    {
                        val = row.Substring(row.IndexOf(" ") + 1);
                        ifaxAddr.Clbitsperpixel = val;
                    }
                    else if (CommonUtil.HasString(row, "clresolution:"))
                    {
                        // 解像度（カラー）
                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Colour resolution allows 100x100 but not 200x100 or 200x400.
                            if ((val.CompareTo("100x100") == 0)
                             || (val.CompareTo("200x200") == 0)
                             || (val.CompareTo("300x300") == 0)
                             || (val.CompareTo("400x400") == 0)
                             || (val.CompareTo("600x600") == 0))
                            {
                                // Shortened in the same way as the black-and-white resolution:
                                // "100x100" becomes "11".
                                val = val.Substring(0, 1) + val.Substring(4, 1);
                                ifaxAddr.SetClresolution(val);
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "解像度（カラー）";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "enablepartial:"))
                    {
                        // データ分割
                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // The I-fax setter reports a bad value here as 5010, where the e-mail
                            // setter reports the same check as 5009.
                            if ((val.CompareTo("true") == 0) || (val.CompareTo("false") == 0))
                            {
                                ifaxAddr.Enablepartial = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "データ分割";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "protocol:"))
                    {
                        // プロトコル
                        val = row.Substring(row.IndexOf(" ") + 1);
                        ifaxAddr.Protocol = val;
                    }

                    if (!string.IsNullOrEmpty(msgId))
                    {
                        // Logged per row as in SetEMailAddr. The first error ends parsing with 1.
                        ImportLog.WriteLog(Message.GetMessage(msgId, "[" + ifaxAddr.Cn + "]", "[" + itemName + "]"));
                        if (result == 1)
                        {
                            return 1;
                        }
                    }
                }

                // ワンタッチで同じDNが既にある場合、空きDNを割り当てる
                if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(ifaxAddr.Dn) != null)
                {
                    // Same one-touch DN remap as for e-mail, recorded in _htOldDn so that later
                    // group members follow it.
                    string freeDn = addrList.GetFreeDnOntouch();
                    if (this._saveAsOneTouch)
                    {
                        ImportLog.WriteLog(Message.GetMessage("5015", "[" + ifaxAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(freeDn)) + "]"));
                    }
                    this._htOldDn[ifaxAddr.Dn] = freeDn;
                    ifaxAddr.Dn = freeDn;
                }

                // 件数チェック
                if (addrList.AddrType == CommonUtil.AddressType.Personal || addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    // Personal and user-group records are always added here; createPUGroupAddr
                    // applies their limits.
                    addrList.AddAdress(ifaxAddr);
                    this._dnCount += 1;
                }
                else
                {
                    // Stops the import with -1 once a standard or one-touch list already holds
                    // _maxCount entries.
                    if (this._maxCount <= addrList.GetCountAll())
                    {
                        ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));

                        // 総件数、登録件数、エラー件数を取得
                        this._sum = this._dnCount + this._dnErrCount;
                        ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                        return -1;
                    }
                    addrList.AddAdress(ifaxAddr);
                    this._dnCount += 1;																// 件数の正常取得
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ファクスアドレス情報をセット
        /// </summary>
        /// <param name="addrVal">アドレス行データ</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int SetFaxAddr(
                    List<string> addrVal,
                    AddressList addrList,
                    SettingInfo sInfo,
                    bool bCrypto
        ) {
            // Builds a FaxAddress in the same order as the other setters. Fax rows are never
            // Base64-decoded here. The number and sub are checked with CommonUtil.ChkFaxNo and
            // CommonUtil.ChkPass instead of the class weights. pwd rows are skipped entirely when
            // bCrypto is true, which leaves the password unset.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 共通部分
                FaxAddress faxAddr = new FaxAddress();
                int result = this.SetAddr(addrVal, faxAddr, addrList, sInfo);

                faxAddr.AccesscodeEnable = addrList.AccesscodeEnable;

                // FaxEnable is an integer here, and only 0 turns fax records away.
                if (addrList.FaxEnable == 0)
                {
                    ImportLog.WriteLog(Message.GetMessage("5005", "[" + faxAddr.Cn + "]"));
                    return 1;
                }

                // Fax独自情報を取出し
                if (result != 0)
                {
                    return result;
                }
                foreach (string row in addrVal)
                {
                    string msgId = "";          // メッセージID
                    string itemName = "";       // 項目名
                    string val = "";            // 読み込んだ行の値

                    if (CommonUtil.HasString(row, "dialdata:"))
                    {
                        // ファクス番号
                        val = this.GetLongData(addrVal, row);
                        // The dial data is taken as written, continuation lines included.
                        val = val.Substring(val.IndexOf(" ") + 1);

                        if (string.IsNullOrEmpty(val))
                        {
                            // 文字数が空の場合
                            msgId = "5006";
                            itemName = "ファクス番号";
                            result = 1;
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.Dialdata.Enable != 1)
                        {
                            // 120-byte default, stored in _MgInfo, when the machine group does not
                            // enable dial data.
                            this._MgInfo.Dialdata.MaxLength = 120;
                        }
                        if (this._MgInfo.Dialdata.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.Dialdata.MaxLength);
                            cutOverFlag = true;
                        }
                        // A number that fails ChkFaxNo is blanked and rejects the record. A number
                        // that was cut but is valid only gives a warning.
                        if (!CommonUtil.ChkFaxNo(val))
                        {
                            // 文字コード検査失敗
                            val = "";
                            msgId = "5008";
                            itemName = "ファクス番号";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "ファクス番号";
                        }

                        faxAddr.Dialdata = val;
                    }
                    else if (CommonUtil.HasString(row, "sub:"))
                    {
                        // Fコード
                        val = this.GetLongData(addrVal, row);
                        // Unlike the dial data, an empty sub has no emptiness error of its own; it
                        // is judged only by ChkPass.
                        val = val.Substring(val.IndexOf(" ") + 1);

                        bool cutOverFlag = false;
                        if (this._MgInfo.Sub.Enable != 1)
                        {
                            // 20-byte default for sub, and below for pwd, when the machine group
                            // does not enable them.
                            this._MgInfo.Sub.MaxLength = 20;
                        }
                        if (this._MgInfo.Sub.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.Sub.MaxLength);
                            cutOverFlag = true;
                        }
                        // A failing sub is blanked and rejects the record with 5008.
                        if (!CommonUtil.ChkPass(val))
                        {
                            // 文字コード検査失敗
                            val = "";
                            msgId = "5008";
                            itemName = "Fコード";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "Fコード";
                        }

                        faxAddr.Sub = val;
                    }
                    else if (CommonUtil.HasString(row, "pwd:"))
                    {
                        // With bCrypto set, the pwd row is ignored, so no password check can
                        // reject the record.
                        if (!bCrypto)
                        {
                            // パスワード
                            val = this.GetLongData(addrVal, row);
                            val = val.Substring(val.IndexOf(" ") + 1);

                            bool cutOverFlag = false;
                            if (this._MgInfo.Pwd.Enable != 1)
                            {
                                this._MgInfo.Pwd.MaxLength = 20;
                            }
                            if (this._MgInfo.Pwd.MaxLength < CommonUtil.GetBytes(val))
                            {
                                // 文字数切れる
                                val = CommonUtil.CutStringByte(val, this._MgInfo.Pwd.MaxLength);
                                cutOverFlag = true;
                            }
                            if (!CommonUtil.ChkPass(val))
                            {
                                // 文字コード検査失敗
                                val = "";
                                msgId = "5008";
                                itemName = "パスワード";
                                result = 1;
                            }
                            else if (cutOverFlag)
                            {
                                // 文字数エラー
                                msgId = "5007";
                                itemName = "パスワード";
                            }

                            faxAddr.Pwd = val;
                        }
                    }
                    else if (CommonUtil.HasString(row, "txstartspeed:"))
                    {
                        // 伝送速度
                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // The speed must be one of four exact values. Others reject the record
                            // with 5009.
                            if ((val.CompareTo("4800") == 0)
                             || (val.CompareTo("9600") == 0)
                             || (val.CompareTo("14400") == 0)
                             || (val.CompareTo("33600") == 0))
                            {
                                faxAddr.Txstartspeed = val;
                            }
                            else
                            {
                                msgId = "5009";
                                itemName = "スピード";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.StartsWithString(row, "commode:"))
                    {
                        // 国際送信
                        val = row.Substring(row.IndexOf(" ") + 1);
                        // This row was matched with the prefix test StartsWithString, while most
                        // keys use HasString. A "uricommode:" row, which GetFaxABK can write, also
                        // contains the text "commode:". The value must then be one of four exact
                        // words.
                        if (!string.IsNullOrEmpty(val))
                        {
                            if ((val.CompareTo("domestic") == 0)
                             || (val.CompareTo("international1") == 0)
                             || (val.CompareTo("international2") == 0)
                             || (val.CompareTo("international3") == 0))
                            {
                                faxAddr.Commode = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "国際送信";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "lineselect:"))
                    {
                        // ライン
                        val = row.Substring(row.IndexOf(" ") + 1);

                        // An invalid or empty value falls back silently to line1 with no log
                        // entry, so this field never rejects a record.
                        faxAddr.Lineselect = "line1";       // 不正な値の場合は line1 で補うため
                        if (!string.IsNullOrEmpty(val)
                            && ((val.CompareTo("line1") == 0)
                             || (val.CompareTo("line2") == 0)
                             || (val.CompareTo("line3") == 0)
                             || (val.CompareTo("line4") == 0)
                             || (val.CompareTo("line5") == 0)
                             || (val.CompareTo("line6") == 0)
                             || (val.CompareTo("line7") == 0)
                             || (val.CompareTo("line8") == 0)
                             || (val.CompareTo("auto") == 0)))
                        {
                            faxAddr.Lineselect = val;
                        }
                    }
                    else if (CommonUtil.HasString(row, "faxprotocol:"))
                    {
                        //　ECM送信
                        val = row.Substring(row.IndexOf(" ") + 1);
                        // faxprotocol is tested before protocol because the text "faxprotocol:"
                        // also contains "protocol:". Only ecm, g3 and g4 are accepted.
                        if (!string.IsNullOrEmpty(val))
                        {
                            if ((val.CompareTo("ecm") == 0)
                             || (val.CompareTo("g3") == 0)
                             || (val.CompareTo("g4") == 0))
                            {
                                faxAddr.Faxprotocol = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "ECM送信";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "protocol:"))
                    {
                        // プロトコル
                        val = row.Substring(row.IndexOf(" ") + 1);
                        faxAddr.Protocol = val;
                    }

                    if (!string.IsNullOrEmpty(msgId))
                    {
                        ImportLog.WriteLog(Message.GetMessage(msgId, "[" + faxAddr.Cn + "]", "[" + itemName + "]"));
                        if (result == 1)
                        {
                            return 1;
                        }
                    }
                }

                // ワンタッチで同じDNが既にある場合、空きDNを割り当てる
                if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(faxAddr.Dn) != null)
                {
                    // Same one-touch DN remap as the other kinds.
                    string freeDn = addrList.GetFreeDnOntouch();
                    if (this._saveAsOneTouch)
                    {
                        ImportLog.WriteLog(Message.GetMessage("5015", "[" + faxAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(freeDn)) + "]"));
                    }
                    this._htOldDn[faxAddr.Dn] = freeDn;
                    faxAddr.Dn = freeDn;
                }

                // 件数チェック
                if (addrList.AddrType == CommonUtil.AddressType.Personal || addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    // Added without a count check; the group pass applies the limits.
                    addrList.AddAdress(faxAddr);
                    this._dnCount += 1;
                }
                else
                {
                    // Capacity stop for standard and one-touch lists, as in the other setters.
                    if (this._maxCount <= addrList.GetCountAll())
                    {
                        ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));

                        // 総件数、登録件数、エラー件数を取得
                        this._sum = this._dnCount + this._dnErrCount;
                        ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                        return -1;
                    }
                    addrList.AddAdress(faxAddr);
                    this._dnCount += 1;																// 件数の正常取得
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// IPファクスアドレス情報をセット
        /// </summary>
        /// <param name="addrVal">アドレス行データ</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int SetIPFaxAddr(
                     List<string> addrVal,
                     AddressList addrList,
                     SettingInfo sInfo,
                     bool bCrypto
         )
        {
            // Builds an IPFaxAddress. The dial-data, sub and pwd limits come from the _ip members
            // of _MgInfo, and URI fields are added. IpfaxEnable is an integer, and 0 turns every
            // IP fax record away.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 共通部分
                IPFaxAddress ipfaxAddr = new IPFaxAddress();
                int result = this.SetAddr(addrVal, ipfaxAddr, addrList, sInfo);

                ipfaxAddr.AccesscodeEnable = addrList.AccesscodeEnable;

                // Checked before the shared-field result, as in the other setters.
                if (addrList.IpfaxEnable == 0)
                {
                    ImportLog.WriteLog(Message.GetMessage("5005", "[" + ipfaxAddr.Cn + "]"));
                    return 1;
                }

                // IPファクス独自情報を取出し
                if (result != 0)
                {
                    return result;
                }

                // URIフラグ、URI通信モードの初期値
                ipfaxAddr.Uriflag = this.DEFAULT_URI_FLAG;
                // The defaults are set before the rows are read, so a block without uriflag or
                // uricommode rows keeps "false" and "ip_g3".
                ipfaxAddr.Uricommode = this.DEFAULT_URI_COM_MODE;

                foreach (string row in addrVal)
                {
                    string msgId = "";          // メッセージID
                    string itemName = "";       // 項目名
                    string val = "";            // 読み込んだ行の値

                    if (CommonUtil.HasString(row, "dialdata:"))
                    {
                        // ファクス番号
                        val = this.GetLongData(addrVal, row);
                        val = val.Substring(val.IndexOf(" ") + 1);
                        if (string.IsNullOrEmpty(val))
                        {
                            // 文字数が空の場合
                            msgId = "5006";
                            itemName = "ファクス番号";
                            result = 1;
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.Dialdata_ip.Enable != 1)
                        {
                            // When the machine group does not enable these fields, the defaults
                            // are 120 bytes for dial data and, below, 20 bytes each for sub and
                            // pwd, stored in the _ip members.
                            this._MgInfo.Dialdata_ip.MaxLength = 120;
                        }
                        if (this._MgInfo.Dialdata_ip.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.Dialdata_ip.MaxLength);
                            cutOverFlag = true;
                        }
                        if (!CommonUtil.ChkFaxNo(val))
                        {
                            // 文字コード検査失敗
                            val = "";
                            msgId = "5008";
                            itemName = "ファクス番号";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "ファクス番号";
                        }

                        ipfaxAddr.Dialdata = val;
                    }
                    else if (CommonUtil.HasString(row, "sub:"))
                    {
                        // Fコード
                        val = this.GetLongData(addrVal, row);
                        val = val.Substring(val.IndexOf(" ") + 1);

                        bool cutOverFlag = false;
                        if (this._MgInfo.Sub_ip.Enable != 1)
                        {
                            this._MgInfo.Sub_ip.MaxLength = 20;
                        }
                        if (this._MgInfo.Sub_ip.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.Sub_ip.MaxLength);
                            cutOverFlag = true;
                        }

                        if (!CommonUtil.ChkPass(val))
                        {
                            // 文字コード検査失敗
                            val = "";
                            msgId = "5008";
                            itemName = "Fコード";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "Fコード";
                        }

                        ipfaxAddr.Sub = val;
                    }
                    else if (CommonUtil.HasString(row, "pwd:"))
                    {
                        // pwd rows are skipped when bCrypto is set, as for fax.
                        if (!bCrypto)
                        {
                            // パスワード
                            val = this.GetLongData(addrVal, row);
                            val = val.Substring(val.IndexOf(" ") + 1);

                            bool cutOverFlag = false;
                            if (this._MgInfo.Pwd_ip.Enable != 1)
                            {
                                this._MgInfo.Pwd_ip.MaxLength = 20;
                            }
                            if (this._MgInfo.Pwd_ip.MaxLength < CommonUtil.GetBytes(val))
                            {
                                // 文字数切れる
                                val = CommonUtil.CutStringByte(val, this._MgInfo.Pwd_ip.MaxLength);
                                cutOverFlag = true;
                            }

                            if (!CommonUtil.ChkPass(val))
                            {
                                // 文字コード検査失敗
                                val = "";
                                msgId = "5008";
                                itemName = "パスワード";
                                result = 1;
                            }
                            else if (cutOverFlag)
                            {
                                // 文字数エラー
                                msgId = "5007";
                                itemName = "パスワード";
                            }

                            ipfaxAddr.Pwd = val;
                        }
                    }
                    else if (CommonUtil.HasString(row, "txstartspeed:"))
                    {
                        // 伝送速度
                        val = row.Substring(row.IndexOf(" ") + 1);
                        // Same four speeds as fax; others reject the record with 5009.
                        if (!string.IsNullOrEmpty(val))
                        {
                            if ((val.CompareTo("4800") == 0)
                             || (val.CompareTo("9600") == 0)
                             || (val.CompareTo("14400") == 0)
                             || (val.CompareTo("33600") == 0))
                            {
                                ipfaxAddr.Txstartspeed = val;
                            }
                            else
                            {
                                msgId = "5009";
                                itemName = "スピード";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.StartsWithString(row, "commode:"))
                    {
                        // 国際送信
                        val = row.Substring(row.IndexOf(" ") + 1);
                        // commode is matched by prefix as for fax. It must be one of four exact
                        // words.
                        if (!string.IsNullOrEmpty(val))
                        {
                            if ((val.CompareTo("domestic") == 0)
                             || (val.CompareTo("international1") == 0)
                             || (val.CompareTo("international2") == 0)
                             || (val.CompareTo("international3") == 0))
                            {
                                ipfaxAddr.Commode = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "国際送信";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "lineselect:"))
                    {
                        // ライン
                        val = row.Substring(row.IndexOf(" ") + 1);

                        ipfaxAddr.Lineselect = "line1";        // 不正な値の場合は line1 で補うため
                        if (!string.IsNullOrEmpty(val)
                            && ((val.CompareTo("line1") == 0)
                             || (val.CompareTo("line2") == 0)
                             || (val.CompareTo("line3") == 0)
                             || (val.CompareTo("line4") == 0)
                             || (val.CompareTo("line5") == 0)
                             || (val.CompareTo("line6") == 0)
                             || (val.CompareTo("line7") == 0)
                             || (val.CompareTo("line8") == 0)
                             || (val.CompareTo("auto") == 0)))
                        {
                            ipfaxAddr.Lineselect = val;
                        }
                    }
                    // URIフラグ設定
                    else if (CommonUtil.StartsWithString(row, "uriflag:"))
                    {
                        // The flag is stored as written, with no check of its value, and replaces
                        // the "false" default.
                        val = this.GetLongData(addrVal, row);
                        val = val.Substring(val.IndexOf(" ") + 1);
                        ipfaxAddr.Uriflag = val;
                    }
                    // URI情報セット
                    else if (CommonUtil.StartsWithString(row, "uri:"))
                    {
                        val = this.GetLongData(addrVal, row);
                        val = val.Substring(val.IndexOf(" ") + 1);
                        // An empty URI rejects the record with 5006.
                        if (string.IsNullOrEmpty(val))
                        {
                            // 文字数が空の場合
                            msgId = "5006";
                            itemName = "URI";
                            result = 1;
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.Uri_ip.Enable != 1)
                        {
                            // 120-byte default when the machine group does not enable the URI.
                            this._MgInfo.Uri_ip.MaxLength = 120;
                        }
                        if (this._MgInfo.Uri_ip.MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.Uri_ip.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        if (!CommonUtil.ChkCode(1, val))
                        {
                            // 文字種チェック失敗
                            val = "";
                            // The weight 1 passed to ChkCode above allows only the CharAscii
                            // class, whatever the machine group sets. A failing URI is blanked and
                            // rejects the record.
                            msgId = "5008";
                            itemName = "URI";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "URI";
                        }

                        ipfaxAddr.Uri = val;
                    }
                    // URI通信モード
                    else if (CommonUtil.StartsWithString(row, "uricommode:"))
                    {
                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Four exact modes are accepted. An empty value keeps the default set
                            // before the loop, and any other value rejects the record with 5010.
                            if ((val.CompareTo("ip_ngn") == 0)
                             || (val.CompareTo("ip_lsv") == 0)
                             || (val.CompareTo("ip_gw") == 0)
                             || (val.CompareTo("ip_ngnmnum") == 0))
                            {
                                ipfaxAddr.Uricommode = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "URI通信モード";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "faxprotocol:"))
                    {
                        //　ECM送信
                        val = row.Substring(row.IndexOf(" ") + 1);
                        // Tested before protocol for the same reason as in the fax setter.
                        if (!string.IsNullOrEmpty(val))
                        {
                            if ((val.CompareTo("ecm") == 0)
                             || (val.CompareTo("g3") == 0)
                             || (val.CompareTo("g4") == 0))
                            {
                                ipfaxAddr.Faxprotocol = val;
                            }
                            else
                            {
                                msgId = "5010";
                                itemName = "ECM送信";
                                result = 1;
                            }
                        }
                    }
                    else if (CommonUtil.HasString(row, "protocol:"))
                    {
                        // プロトコル
                        val = row.Substring(row.IndexOf(" ") + 1);
                        ipfaxAddr.Protocol = val;
                    }

                    if (!string.IsNullOrEmpty(msgId))
                    {
                        ImportLog.WriteLog(Message.GetMessage(msgId, "[" + ipfaxAddr.Cn + "]", "[" + itemName + "]"));
                        if (result == 1)
                        {
                            return 1;
                        }
                    }
                }

                // ワンタッチで同じDNが既にある場合、空きDNを割り当てる
                if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(ipfaxAddr.Dn) != null)
                {
                    // Same one-touch DN remap as the other kinds.
                    string freeDn = addrList.GetFreeDnOntouch();
                    if (this._saveAsOneTouch)
                    {
                        ImportLog.WriteLog(Message.GetMessage("5015", "[" + ipfaxAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(freeDn)) + "]"));
                    }
                    this._htOldDn[ipfaxAddr.Dn] = freeDn;
                    ipfaxAddr.Dn = freeDn;
                }

                // 件数チェック
                if (addrList.AddrType == CommonUtil.AddressType.Personal || addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    // Added without a count check; the group pass applies the limits.
                    addrList.AddAdress(ipfaxAddr);
                    this._dnCount += 1;
                }
                else
                {
                    // Capacity stop for standard and one-touch lists.
                    if (this._maxCount <= addrList.GetCountAll())
                    {
                        ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));

                        // 総件数、登録件数、エラー件数を取得
                        this._sum = this._dnCount + this._dnErrCount;
                        ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                        return -1;
                    }
                    addrList.AddAdress(ipfaxAddr);
                    this._dnCount += 1;																// 件数の正常取得
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ファイル情報をセット
        /// </summary>
        /// <param name="addrVal">アドレス行データ</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int SetFileAddr(
                    List<string> addrVal,
                    AddressList addrList,
                    SettingInfo sInfo,
                    bool bCrypto
        ) {
            // Builds a FileAddress in two passes. The first finds the protocol row and picks the
            // machine-group slot for it; the second reads url, path, username and pwd against that
            // slot's limits. An unknown protocol, or one the machine group has not enabled,
            // rejects the record.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 共通部分
                FileAddress fileAddr = new FileAddress();
                int result = this.SetAddr(addrVal, fileAddr, addrList, sInfo);

                fileAddr.AccesscodeEnable = addrList.AccesscodeEnable;

                // A list that does not accept file destinations rejects every file record with 1.
                if (!addrList.FileEnable)
                {
                    ImportLog.WriteLog(Message.GetMessage("5005", "[" + fileAddr.Cn + "]"));
                    return 1;
                }

                // File独自情報を取出し
                if (result != 0)
                {
                    return result;
                }

                // Index into UrlFile, PathFile, UsernameFile and PwdFile: ftp 0, smb 1, ipx 2,
                // addonprotocol0225 3. A block without a protocol row keeps 0 and is checked under
                // the ftp slot and the FTP flag.
                int typeNumber = 0;       // プロトコル種別（機種グループ情報の取得用）

                foreach (string row in addrVal)
                {
                    string val = "";
                    if (CommonUtil.HasString(row, "protocol:"))
                    {
                        // プロトコル
                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // Only four exact protocol names are allowed. Anything else is logged
                            // as 5010 and rejects the record at once.
                            if ((val.CompareTo("ftp") == 0)
                             || (val.CompareTo("smb") == 0)
                             || (val.CompareTo("ipx") == 0)
                             || (val.CompareTo("addonprotocol0225") == 0))
                            {
                                fileAddr.Protocol = val;
                            }
                            else
                            {
                                ImportLog.WriteLog(Message.GetMessage("5010", "[" + fileAddr.Cn + "]", "[プロトコル]"));
                                return 1;
                            }

                            // The switch repeats the accepted names, so each one gets its own
                            // slot.
                            switch (val)
                            {
                                case "ftp":
                                    typeNumber = 0;
                                    break;
                                case "smb":
                                    typeNumber = 1;
                                    break;
                                case "ipx":
                                    typeNumber = 2;
                                    break;
                                case "addonprotocol0225":
                                    typeNumber = 3;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                // プロトコルチェック
                if ((typeNumber == 0 && 
                    !this._enableFTP) ||
                    (typeNumber == 1 && 
                     !this._enableSMB) ||
                    (typeNumber == 2 &&
                     !this._enableIPX) ||
                     (typeNumber == 3 &&
                     !this._enableWEBDAV))
                {
                    // Each slot is tied to a flag set from the machine group's address types in
                    // ReadABKFile; addonprotocol0225 uses the WEBDAV flag. Example: an smb block
                    // on a machine group without code "80" is rejected with 5005.
                    ImportLog.WriteLog(Message.GetMessage("5005", "[" + fileAddr.Cn + "]"));
                    return 1;
                }

                // Second pass. The protocol is now known, so every field uses the limits of that
                // protocol's slot.
                foreach (string row in addrVal)
                {
                    string msgId = "";          // メッセージID
                    string itemName = "";       // 項目名
                    string val = "";            // 読み込んだ行の値

                    if (CommonUtil.HasString(row, "url:"))
                    {
                        // ホスト名
                        val = this.GetLongData(addrVal, row);
                        val = val.Substring(val.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "url::"))
                        {
                            // Base64で変換
                            val = CommonUtil.Base64Decode(val, this._rdCharSetFlag);
                        }
                        // An empty url rejects the record with 5006.
                        if (string.IsNullOrEmpty(val))
                        {
                            // 文字数が空の場合
                            msgId = "5006";
                            itemName = "ホスト名";
                            result = 1;
                        }
                        bool cutOverFlag = false;
                        // When the slot does not enable the url, a 128-byte default is stored in
                        // that slot of _MgInfo.
                        if (this._MgInfo.UrlFile[typeNumber].Enable != 1)
                        {
                            this._MgInfo.UrlFile[typeNumber].MaxLength = 128;
                        }
                        if (this._MgInfo.UrlFile[typeNumber].MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.UrlFile[typeNumber].MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.UrlFile[typeNumber].CharAscii) + Convert.ToInt32(this._MgInfo.UrlFile[typeNumber].CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.UrlFile[typeNumber].CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, val))
                        {
                            // 文字種チェック失敗
                            val = "";
                            msgId = "5008";
                            itemName = "ホスト名";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "ホスト名";
                        }

                        fileAddr.Url = val;
                    }
                    else if (CommonUtil.HasString(row, "path:"))
                    {
                        // パス
                        val = this.GetLongData(addrVal, row);
                        val = val.Substring(val.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "path::"))
                        {
                            // Base64で変換
                            val = CommonUtil.Base64Decode(val, this._rdCharSetFlag);
                        }

                        bool cutOverFlag = false;
                        if (this._MgInfo.PathFile[typeNumber].Enable != 1)
                        {
                            // 255-byte default for the path.
                            this._MgInfo.PathFile[typeNumber].MaxLength = 255;
                        }
                        if (this._MgInfo.PathFile[typeNumber].MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.PathFile[typeNumber].MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.PathFile[typeNumber].CharAscii) + Convert.ToInt32(this._MgInfo.PathFile[typeNumber].CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.PathFile[typeNumber].CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, val))
                        {
                            // 文字種チェック失敗
                            val = "";
                            msgId = "5008";
                            itemName = "パス";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "パス";
                        }

                        fileAddr.Path = val;
                    }
                    else if (CommonUtil.StartsWithString(row, "username:"))
                    {
                        // ユーザ名
                        val = this.GetLongData(addrVal, row);
                        // username is matched by prefix because the text of a "loginusername:"
                        // row, present in personal blocks, also contains "username:".
                        val = val.Substring(val.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "username::"))
                        {
                            // Base64で変換
                            val = CommonUtil.Base64Decode(val, this._rdCharSetFlag);
                        }

                        bool cutOverFlag = false;
                        if (this._MgInfo.UsernameFile[typeNumber].Enable != 1)
                        {
                            // The default limit depends on the protocol read in the first pass: 24
                            // bytes for ipx and ftp, 128 for the others.
                            if ((fileAddr.Protocol.CompareTo("ipx") == 0) || (fileAddr.Protocol.CompareTo("ftp") == 0))
                            {
                                this._MgInfo.UsernameFile[typeNumber].MaxLength = 24;
                            }
                            else
                            {
                                this._MgInfo.UsernameFile[typeNumber].MaxLength = 128;
                            }
                        }
                        if (this._MgInfo.UsernameFile[typeNumber].MaxLength < CommonUtil.GetBytes(val))
                        {
                            // 文字数切れる
                            val = CommonUtil.CutStringByte(val, this._MgInfo.UsernameFile[typeNumber].MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.UsernameFile[typeNumber].CharAscii) + Convert.ToInt32(this._MgInfo.UsernameFile[typeNumber].CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.UsernameFile[typeNumber].CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, val))
                        {
                            // 文字種チェック失敗
                            val = "";
                            msgId = "5008";
                            itemName = "ユーザ名";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "ユーザ名";
                        }

                        fileAddr.Username = val;
                    }
                    else if (CommonUtil.HasString(row, "pwd:"))
                    {
                        // The pwd row is skipped when bCrypto is set.
                        if (!bCrypto)
                        {
                            // パスワード
                            val = this.GetLongData(addrVal, row);
                            val = val.Substring(val.IndexOf(" ") + 1);

                            bool cutOverFlag = false;
                            if (this._MgInfo.PwdFile[typeNumber].Enable != 1)
                            {
                                // Default password limit: 14 bytes for smb, 24 for the others.
                                if (fileAddr.Protocol.CompareTo("smb") == 0)
                                {
                                    this._MgInfo.PwdFile[typeNumber].MaxLength = 14;
                                }
                                else
                                {
                                    this._MgInfo.PwdFile[typeNumber].MaxLength = 24;
                                }
                            }
                            if (this._MgInfo.PwdFile[typeNumber].MaxLength < CommonUtil.GetBytes(val))
                            {
                                // 文字数切れる
                                val = CommonUtil.CutStringByte(val, this._MgInfo.PwdFile[typeNumber].MaxLength);
                                cutOverFlag = true;
                            }

                            // 文字種チェック
                            int charEnable = Convert.ToInt32(this._MgInfo.PwdFile[typeNumber].CharAscii) + Convert.ToInt32(this._MgInfo.PwdFile[typeNumber].CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.PwdFile[typeNumber].CharSJIS * 4);
                            if (!CommonUtil.ChkCode(charEnable, val))
                            {
                                // 文字種チェック失敗
                                val = "";
                                msgId = "5008";
                                itemName = "パスワード";
                                result = 1;
                            }
                            else if (cutOverFlag)
                            {
                                // 文字数エラー
                                msgId = "5007";
                                itemName = "パスワード";
                            }

                            fileAddr.Pwd = val;
                        }
                    }
                    else if (CommonUtil.HasString(row, "pwdinputflag:"))
                    {
                        // パスワード入力フラグ
                        val = this.GetLongData(addrVal, row);
                        val = val.Substring(val.IndexOf(" ") + 1);

                        // pwdinputflag is stored without a check. GetFileABK writes it back only
                        // when the machine group enables PwdInputFlag.
                        fileAddr.Pwdinputflag = val;
                    }

                    if (!string.IsNullOrEmpty(msgId))
                    {
                        ImportLog.WriteLog(Message.GetMessage(msgId, "[" + fileAddr.Cn + "]", "[" + itemName + "]"));
                        if (result == 1)
                        {
                            return 1;
                        }
                    }
                }

                // ワンタッチで同じDNが既にある場合、空きDNを割り当てる
                if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(fileAddr.Dn) != null)
                {
                    // Same one-touch DN remap as the other kinds.
                    string freeDn = addrList.GetFreeDnOntouch();
                    if (this._saveAsOneTouch)
                    {
                        ImportLog.WriteLog(Message.GetMessage("5015", "[" + fileAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(freeDn)) + "]"));
                    }
                    this._htOldDn[fileAddr.Dn] = freeDn;
                    fileAddr.Dn = freeDn;
                }

                // 件数チェック
                if (addrList.AddrType == CommonUtil.AddressType.Personal || addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    // Added without a count check; the group pass applies the limits.
                    addrList.AddAdress(fileAddr);
                    this._dnCount += 1;
                }
                else
                {
                    // Capacity stop for standard and one-touch lists.
                    if (this._maxCount <= addrList.GetCountAll())
                    {
                        ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));

                        // 総件数、登録件数、エラー件数を取得
                        this._sum = this._dnCount + this._dnErrCount;
                        ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                        return -1;
                    }
                    addrList.AddAdress(fileAddr);
                    this._dnCount += 1;																// 件数の正常取得
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return result;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// グループ情報をセット
        /// </summary>
        /// <param name="addrVal">アドレス行データ</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int SetGroupAddr(
                    List<string> addrVal,
                    AddressList addrList,
                    SettingInfo sInfo
        ) {
            // Builds a GroupAddress from its member rows. Numeric members are resolved to
            // addresses already in the list, so a member must appear earlier in the file than its
            // group. localbox members are kept as text and localprinter members are dropped. A
            // group left with no members and no local box is rejected with 5013.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 共通部分
                GroupAddress groupAddr = new GroupAddress();
                int result = this.SetAddr(addrVal, groupAddr, addrList, sInfo);

                groupAddr.AccesscodeEnable = addrList.AccesscodeEnable;

                // A list that does not accept groups rejects every group record with 1.
                if (!addrList.GroupEnable)
                {
                    ImportLog.WriteLog(Message.GetMessage("5005", "[" + groupAddr.Cn + "]"));
                    return 1;
                }

                // Group独自情報を取出し
                if (result != 0)
                {
                    return result;
                }

                // Counts accepted members, local boxes included, against MaxMember.MaxLength.
                int memberCount = 0;    // メンバ登録数
                foreach (string row in addrVal)
                {
                    string msgId = "";          // メッセージID
                    string itemName = "";       // 項目名
                    string val = "";            // 読み込んだ行の値

                    if (CommonUtil.HasString(row, "member:"))
                    {
                        // メンバ
                        if (this._MgInfo.MaxMember.MaxLength <= memberCount)
                        {
                            // Once the limit is reached, every remaining row is dropped with a
                            // single 5011 entry, and the group is still kept. Example: with a
                            // limit of 2, the third member row ends the loop.
                            ImportLog.WriteLog(Message.GetMessage("5011", "[" + groupAddr.Cn + "]", "[" + itemName + "]"));
                            break;
                        }

                        val = row.Substring(row.IndexOf(" ") + 1);
                        if (!string.IsNullOrEmpty(val))
                        {
                            // "localbox" followed by a number is kept as text. When the list or
                            // the machine group has boxes turned off, the row is skipped silently.
                            if (val.StartsWith("localbox"))
                            {
                                // 問い合わせ先がローカルボックスの場合
                                if (!addrList.BoxEnable || this._MgInfo.Box.Enable == 0)
                                {
                                    // 「アドレス帳ボックス配信設定」区分が無効
                                    continue;
                                }

                                int boxNo = 0;
                                // "localbox" is 8 characters, so the number starts at index 8.
                                // "localbox05" gives 5 and is accepted. "localbox100" and
                                // "localboxA" reject the group with 5009. Only the last accepted
                                // box is kept, but each accepted box counts as a member.
                                if (int.TryParse(val.Substring(8), out boxNo))
                                {
                                    if (0 <= boxNo && boxNo <= 99)
                                    {
                                        groupAddr.Localbox = val;
                                        memberCount += 1;
                                        continue;
                                    }
                                    msgId = "5009";
                                    itemName = "メンバ";
                                    result = 1;
                                }
                                else
                                {
                                    msgId = "5009";
                                    itemName = "メンバ";
                                    result = 1;
                                }
                            }
                            else if (val.CompareTo("localprinter") == 0)
                            {
                                // 問い合わせ先がローカルプリンターの場合
                                continue;
                            }

                            // Every other member must be a positive whole number that names a DN.
                            // 0, negative numbers and text reject the group with 5009.
                            if (string.IsNullOrEmpty(msgId))
                            {
                                int dnNo = 0;
                                if (!int.TryParse(val, out dnNo))
                                {
                                    msgId = "5009";
                                    itemName = "メンバ";
                                    result = 1;
                                }
                                else if (dnNo <= 0)
                                {
                                    msgId = "5009";
                                    itemName = "メンバ";
                                    result = 1;
                                }

                                if (string.IsNullOrEmpty(msgId))
                                {
                                    // メンバがすでに存在するか
                                    bool isExist = true;
                                    // isExist starts true and turns false when the DN is already a
                                    // member, so true means the member still has to be added. On a
                                    // one-touch list the file DN is first looked up in _htOldDn,
                                    // because the member's own record may have been moved to a
                                    // free DN.
                                    for (int i = 0; i < groupAddr.GetMember().Count; i++)
                                    {
                                        Address addrTmp = (Address)groupAddr.GetMember()[i];
                                        if (addrList.AddrType == CommonUtil.AddressType.OneTouch)
                                        {
                                            string dn;
                                            if (!string.IsNullOrEmpty(val) && this._htOldDn.ContainsKey(val))
                                            {
                                                dn = this._htOldDn[val].ToString();
                                            }
                                            else
                                            {
                                                dn = val;
                                            }

                                            if (!addrTmp.Dn.Equals(dn))
                                            {
                                                continue;
                                            }

                                            isExist = false;
                                            break;
                                        }

                                        if (addrTmp.Dn.Equals(val))
                                        {
                                            isExist = false;
                                            break;
                                        }
                                    }

                                    if (isExist)
                                    {
                                        // The lookup uses the remapped DN on one-touch lists.
                                        // Example: a record written as dn 5 and moved to 12 is
                                        // found by member 5 through the 5-to-12 entry.
                                        if (addrList.AddrType == CommonUtil.AddressType.OneTouch && !string.IsNullOrEmpty(val) && this._htOldDn.ContainsKey(val))
                                        {
                                            val = this._htOldDn[val].ToString();
                                        }

                                        // アドレスリストから宛先を取得する
                                        Address targetAddr = addrList.GetAddressFromDn(val);
                                        // A DN with no address in the list is only a warning
                                        // (5012) with result 0. The member is left out and parsing
                                        // goes on.
                                        if (targetAddr == null)
                                        {
                                            msgId = "5012";
                                            result = 0;
                                        }
                                        else
                                        {
                                            groupAddr.SetMember(targetAddr);
                                            memberCount += 1;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(msgId))
                    {
                        ImportLog.WriteLog(Message.GetMessage(msgId, "[" + groupAddr.Cn + "]", "[" + itemName + "]"));
                        if (result == 1)
                        {
                            return 1;
                        }
                    }
                }
                // メンバ情報が０の場合
                if ((groupAddr.GetMember().Count < 1) && string.IsNullOrEmpty(groupAddr.Localbox))
                {
                    // エラー
                    ImportLog.WriteLog(Message.GetMessage("5013", "[" + groupAddr.Cn + "]"));
                    // Fails only when nothing was taken: no list member and no local box.
                    return 1;
                }

                // ワンタッチで同じDNが既にある場合、空きDNを割り当てる
                if (addrList.AddrType == CommonUtil.AddressType.OneTouch && addrList.GetAddressFromDn(groupAddr.Dn) != null)
                {
                    // Same one-touch DN remap as the other kinds. The group's own DN can itself be
                    // redirected for groups read later.
                    string freeDn = addrList.GetFreeDnOntouch();
                    if (this._saveAsOneTouch)
                    {
                        ImportLog.WriteLog(Message.GetMessage("5015", "[" + groupAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(freeDn)) + "]"));
                    }
                    this._htOldDn[groupAddr.Dn] = freeDn;
                    groupAddr.Dn = freeDn;
                }

                // 件数チェック
                if (addrList.AddrType == CommonUtil.AddressType.Personal || addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    // SetRead(true) is applied before the group is added, in both branches.
                    groupAddr.SetRead(true);
                    addrList.AddAdress(groupAddr);
                    this._dnCount += 1;
                }
                else
                {
                    if (this._maxCount <= addrList.GetCountAll())
                    {
                        ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));

                        // 総件数、登録件数、エラー件数を取得
                        this._sum = this._dnCount + this._dnErrCount;
                        ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                        return -1;
                    }
                    groupAddr.SetRead(true);
                    addrList.AddAdress(groupAddr);
                    this._dnCount += 1;																// 件数の正常取得
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return result;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// 宛先共通データ設定
        /// </summary>
        /// <param name="addrVal">アドレス行データ</param>
        /// <param name="addr">アドレス</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <returns> =0成功, !=0失敗</returns>
        private int SetAddr(
                    List<string> addrVal,
                    Address addr,
                    AddressList addrList,
                    SettingInfo sInfo
        ) {
            // Fills the fields every kind shares from the block's rows, and logs each field
            // problem itself with the destination name. It returns 1 when any field fails. Unlike
            // the per-kind setters it reads all rows before returning, so one call can log several
            // problems.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 宣言定義
                string itemName;                // 項目名
                int result;						// 結果

                // The book number always comes from addrList.AddressNo. The file's own subdbid row
                // comes before dn:, so it is not in the collected block.
                addr.Subdbid = addrList.AddressNo;
                itemName = "";
                result = 0;     // 初期化
                bool uuidFlag = false;
                bool serialNumberFlag = false;

                foreach (string row in addrVal)
                {
                    string msgId = "";
                    string imort = "";

                    if (CommonUtil.HasString(row, "dn:"))
                    {
                        // Everything after the first space is the DN.
                        imort = row.Substring(row.IndexOf(" ") + 1);

                        // ワンタッチ用の対応
                        if (addr.Subdbid == "0")
                        {
                            // Book number "0" is the one used for one-touch lists. For a dn: fixed
                            // file the file's DN is kept and only checked against the one-touch
                            // maximum. Example: with MaxAddressCountOneTouch "200", dn 201 is
                            // flagged and rejected with 5019 after the loop, while dn 200 passes.
                            if (this._saveAsOneTouch)
                            {
                                // ワンタッチフラグ on(4行目がdn: fixedだった場合）
                                if (int.Parse(this._MgInfo.MaxAddressCountOneTouch) < int.Parse(imort))        // ワンタッチの最大登録数を超える場合
                                {
                                    serialNumberFlag = true;
                                }
                            }
                            else
                            {
                                // ワンタッチフラグ off
                                string importDn = imort;
                                // Without dn: fixed, each one-touch DN is renumbered to the
                                // smaller of list size plus one and the first free DN. Example: 5
                                // entries with free DN 3 give 3; 2 entries with free DN 10 give 3.
                                int freeDn = int.Parse(addrList.GetFreeDnOntouch());
                                int nextDn = addrList.GetCountAll() + 1;
                                if (nextDn > freeDn)
                                {
                                    imort = freeDn.ToString();
                                }
                                else
                                {
                                    imort = nextDn.ToString();
                                }
                                // The old DN is mapped to the new one so that group members follow
                                // it. _openAsOneTouch is set, and ReadABKFile reports it to its
                                // caller.
                                this._htOldDn[importDn] = imort;
                                this._openAsOneTouch = true;
                            }
                        }
                        addr.Dn = imort;
                    }
                    else if (CommonUtil.HasString(row, "uuid:"))
                    {
                        imort = row.Substring(row.IndexOf(" ") + 1);
                        // An empty uuid is recorded here and rejects the record after the loop
                        // with 5006.
                        if (string.IsNullOrEmpty(imort))
                        {
                            uuidFlag = true;
                        }

                        addr.Uuid = imort;
                    }
                    else if (CommonUtil.HasString(row, "cn:"))
                    {
                        // 宛先名
                        imort = this.GetLongData(addrVal, row);
                        // Name rows may run over several lines and may use the Base64 "cn::" form,
                        // decoded with the file's charset flag.
                        imort = imort.Substring(imort.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "cn::"))
                        {
                            // Base64で変換
                            imort = CommonUtil.Base64Decode(imort, this._rdCharSetFlag);
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.Cn.Enable != 1)
                        {
                            // Default limits, stored in _MgInfo when the field is not enabled: 24
                            // bytes for cn, 24 for cnread and 12 for cnshort.
                            this._MgInfo.Cn.MaxLength = 24;
                        }
                        if (this._MgInfo.Cn.MaxLength < CommonUtil.GetBytes(imort))
                        {
                            // 文字数切れる
                            imort = CommonUtil.CutStringByte(imort, this._MgInfo.Cn.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.Cn.CharAscii) + Convert.ToInt32(this._MgInfo.Cn.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.Cn.CharSJIS * 4);
                        // A failing name rejects the record but, unlike cnread and cnshort, is not
                        // blanked. The log entries here and in the per-kind setter still show it.
                        if (!CommonUtil.ChkCode(charEnable, imort))
                        {
                            // 文字種チェック失敗
                            msgId = "5008";
                            itemName = "宛先名";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "宛先名";
                        }

                        // 宛先名
                        addr.Cn = imort;
                        if (!string.IsNullOrEmpty(msgId))
                        {
                            ImportLog.WriteLog(Message.GetMessage(msgId, "[" + addr.Cn + "]", "[" + itemName + "]"));
                        }
                    }
                    else if (CommonUtil.HasString(row, "cnread:"))
                    {
                        // フリガナ
                        imort = this.GetLongData(addrVal, row);
                        imort = imort.Substring(imort.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "cnread::"))
                        {
                            // Base64で変換
                            imort = CommonUtil.Base64Decode(imort, this._rdCharSetFlag);
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.Cnread.Enable != 1)
                        {
                            this._MgInfo.Cnread.MaxLength = 24;
                        }
                        if (this._MgInfo.Cnread.MaxLength < CommonUtil.GetBytes(imort))
                        {
                            // 文字数切れる
                            imort = CommonUtil.CutStringByte(imort, this._MgInfo.Cnread.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.Cnread.CharAscii) + Convert.ToInt32(this._MgInfo.Cnread.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.Cnread.CharSJIS * 4);
                        // A failing reading is blanked and rejects the record; the warning or
                        // error is logged right away.
                        if (!CommonUtil.ChkCode(charEnable, imort))
                        {
                            // 文字種チェック失敗
                            imort = "";
                            msgId = "5008";
                            itemName = "フリガナ";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "フリガナ";
                        }

                        addr.Cnread = imort;
                        if (!string.IsNullOrEmpty(msgId))
                        {
                            ImportLog.WriteLog(Message.GetMessage(msgId, "[" + addr.Cn + "]", "[" + itemName + "]"));
                        }
                    }
                    else if (CommonUtil.HasString(row, "cnshort:"))
                    {
                        // ワンタッチ名称
                        imort = this.GetLongData(addrVal, row);
                        imort = imort.Substring(imort.IndexOf(" ") + 1);

                        if (CommonUtil.HasString(row, "cnshort::"))
                        {
                            // Base64で変換
                            imort = CommonUtil.Base64Decode(imort, this._rdCharSetFlag);
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.Cnshort.Enable != 1)
                        {
                            // The one-touch name is read from any block. GetCommonABK writes it
                            // back only for one-touch books.
                            this._MgInfo.Cnshort.MaxLength = 12;
                        }
                        if (this._MgInfo.Cnshort.MaxLength < CommonUtil.GetBytes(imort))
                        {
                            // 文字数切れる
                            imort = CommonUtil.CutStringByte(imort, this._MgInfo.Cnshort.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.Cnshort.CharAscii) + Convert.ToInt32(this._MgInfo.Cnshort.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.Cnshort.CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, imort))
                        {
                            // 文字種チェック失敗
                            imort = "";
                            msgId = "5008";
                            itemName = "ワンタッチ名称";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "ワンタッチ名称";
                        }

                        addr.Cnshort = imort;

                        if (!string.IsNullOrEmpty(msgId))
                        {
                            ImportLog.WriteLog(Message.GetMessage(msgId, "[" + addr.Cn + "]", "[" + itemName + "]"));
                        }
                    }
                    else if (CommonUtil.HasString(row, "accesscode:"))
                    {
                        // アクセスコード
                        addr.Accesscode = sInfo.AccessCode;
                        // The default from sInfo.AccessCode is set first, and the row's value
                        // replaces it only when that value is non-empty.
                        imort = this.GetLongData(addrVal, row);
                        imort = imort.Substring(imort.IndexOf(" ") + 1);

                        bool numberFlag = false;
                        bool failedFlag = false;
                        int accessCodeTmp = 0;
                        if (!string.IsNullOrEmpty(imort))
                        {
                            // Example: "1234" is kept. "-5" and "abc" fail with 5008. "12345678"
                            // is above 9999999 and fails with 5009. Text too large for an int
                            // fails TryParse and gives 5008.
                            if (!int.TryParse(imort, out accessCodeTmp))
                            {
                                failedFlag = true;
                            }
                            else
                            {
                                // ０より下かチェック
                                if (accessCodeTmp < 0)
                                {
                                    failedFlag = true;
                                }

                                // 9999999より上かチェック
                                if (9999999 < accessCodeTmp)
                                {
                                    numberFlag = true;
                                }
                            }

                            if (failedFlag)
                            {
                                // 文字種チェック失敗
                                msgId = "5008";
                                itemName = "アクセスコード";
                                result = 1;
                            }
                            else if (numberFlag)
                            {
                                // 範囲エラー
                                msgId = "5009";
                                itemName = "アクセスコード";
                                result = 1;
                            }

                            // The raw text is stored even when it failed, and result 1 rejects the
                            // record.
                            addr.Accesscode = imort;
                        }

                        if (!string.IsNullOrEmpty(msgId))
                        {
                            ImportLog.WriteLog(Message.GetMessage(msgId, "[" + addr.Cn + "]", "[" + itemName + "]"));
                        }
                    }
                    else if (CommonUtil.HasString(row, "objectclass:"))
                    {
                        // オブジェクトクラスを格納
                        imort = row.Substring(row.IndexOf(" ") + 1);
                        // Every objectclass row is passed to SetObjectClass, including top and
                        // extensibleobject.
                        addr.SetObjectClass(imort);
                    }
                    else if (CommonUtil.HasString(row, "loginusername:"))
                    {
                        // 個人宛先名：loginusername
                        imort = this.GetLongData(addrVal, row);
                        imort = imort.Substring(imort.IndexOf(" ") + 1);

                        // Base64 login names are always decoded with flag "1", whatever the file's
                        // CharSet says. This matches GetCommonABKPersonal, which always encodes
                        // them with "1".
                        if (CommonUtil.HasString(row, "loginusername::"))
                        {
                            // Base64で変換
                            imort = CommonUtil.Base64Decode(imort, "1");
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.LoginUserName.Enable != 1)
                        {
                            this._MgInfo.LoginUserName.MaxLength = 24;
                        }
                        if (this._MgInfo.LoginUserName.MaxLength < CommonUtil.GetBytes(imort))
                        {
                            // 文字数切れる
                            imort = CommonUtil.CutStringByte(imort, this._MgInfo.LoginUserName.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.LoginUserName.CharAscii) + Convert.ToInt32(this._MgInfo.LoginUserName.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.LoginUserName.CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, imort))
                        {
                            // 文字種チェック失敗
                            msgId = "5008";
                            itemName = "個人宛先名";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "個人宛先名";
                        }
                        addr.LoginUserName = imort;
                        if (!string.IsNullOrEmpty(msgId))
                        {
                            ImportLog.WriteLog(Message.GetMessage(msgId, "[" + addr.LoginUserName + "]", "[" + itemName + "]"));
                        }
                    }
                    else if (CommonUtil.HasString(row, "logindomainname:"))
                    {
                        // ドメイン名：logindomainname
                        imort = this.GetLongData(addrVal, row);
                        // logindomainname has no Base64 form here; GetCommonABKPersonal writes it
                        // plain.
                        imort = imort.Substring(imort.IndexOf(" ") + 1);
                        bool cutOverFlag = false;
                        if (this._MgInfo.LoginDomainName.Enable != 1)
                        {
                            this._MgInfo.LoginDomainName.MaxLength = 24;
                        }
                        if (this._MgInfo.LoginDomainName.MaxLength < CommonUtil.GetBytes(imort))
                        {
                            // 文字数切れる
                            imort = CommonUtil.CutStringByte(imort, this._MgInfo.LoginDomainName.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.LoginDomainName.CharAscii) + Convert.ToInt32(this._MgInfo.LoginDomainName.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.LoginDomainName.CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, imort))
                        {
                            // 文字種チェック失敗
                            msgId = "5008";
                            itemName = "ドメイン名";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "ドメイン名";
                        }
                        addr.LoginDomainName = imort;
                        if (!string.IsNullOrEmpty(msgId))
                        {
                            ImportLog.WriteLog(Message.GetMessage(msgId, "[" + addr.LoginDomainName + "]", "[" + itemName + "]"));
                        }
                    }
                    else if (CommonUtil.HasString(row, "usergroupname:"))
                    {
                        // ユーザーグループ宛先名
                        imort = this.GetLongData(addrVal, row);
                        imort = imort.Substring(imort.IndexOf(" ") + 1);

                        // usergroupname, like loginusername, is always decoded with flag "1",
                        // matching GetCommonABKUserGroup.
                        if (CommonUtil.HasString(row, "usergroupname::"))
                        {
                            // Base64で変換
                            imort = CommonUtil.Base64Decode(imort, "1");
                        }
                        bool cutOverFlag = false;
                        if (this._MgInfo.UserGroupName.Enable != 1)
                        {
                            this._MgInfo.UserGroupName.MaxLength = 24;
                        }
                        if (this._MgInfo.UserGroupName.MaxLength < CommonUtil.GetBytes(imort))
                        {
                            // 文字数切れる
                            imort = CommonUtil.CutStringByte(imort, this._MgInfo.UserGroupName.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.UserGroupName.CharAscii) + Convert.ToInt32(this._MgInfo.UserGroupName.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.UserGroupName.CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, imort))
                        {
                            // 文字種チェック失敗
                            msgId = "5008";
                            itemName = "ユーザーグループ宛先名";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "ユーザーグループ宛先名";
                        }
                        addr.UserGroupName = imort;
                        if (!string.IsNullOrEmpty(msgId))
                        {
                            ImportLog.WriteLog(Message.GetMessage(msgId, "[" + addr.UserGroupName + "]", "[" + itemName + "]"));
                        }
                    }
                    else if (CommonUtil.HasString(row, "personalid:"))
                    {
                        // ユーザーグループID
                        imort = this.GetLongData(addrVal, row);
                        // personalid is read plain, as GetCommonABKUserGroup writes it.
                        imort = imort.Substring(imort.IndexOf(" ") + 1);
                        bool cutOverFlag = false;
                        if (this._MgInfo.PersonalID.Enable != 1)
                        {
                            this._MgInfo.PersonalID.MaxLength = 24;
                        }
                        if (this._MgInfo.PersonalID.MaxLength < CommonUtil.GetBytes(imort))
                        {
                            // 文字数切れる
                            imort = CommonUtil.CutStringByte(imort, this._MgInfo.PersonalID.MaxLength);
                            cutOverFlag = true;
                        }

                        // 文字種チェック
                        int charEnable = Convert.ToInt32(this._MgInfo.PersonalID.CharAscii) + Convert.ToInt32(this._MgInfo.PersonalID.CharHankakuKana * 2) + Convert.ToInt32(this._MgInfo.PersonalID.CharSJIS * 4);
                        if (!CommonUtil.ChkCode(charEnable, imort))
                        {
                            // 文字種チェック失敗
                            msgId = "5008";
                            itemName = "ユーザーグループID";
                            result = 1;
                        }
                        else if (cutOverFlag)
                        {
                            // 文字数エラー
                            msgId = "5007";
                            itemName = "ユーザーグループID";
                        }
                        addr.PersonalID = imort;
                        if (!string.IsNullOrEmpty(msgId))
                        {
                            ImportLog.WriteLog(Message.GetMessage(msgId, "[" + addr.PersonalID + "]", "[" + itemName + "]"));
                        }
                    }
                }

                // Both checks come after the loop, so every field problem has been logged first.
                // Each one sets result to 1.
                if (uuidFlag)
                {
                    // UUIDの項目が空だった場合はエラー
                    result = 1;
                    ImportLog.WriteLog(Message.GetMessage("5006", "[" + addr.Cn + "]", "[Uuid]"));
                }

                if (serialNumberFlag)
                {
                    // ワンタッチの最大登録数を超えた場合はエラー
                    result = 1;
                    ImportLog.WriteLog(Message.GetMessage("5019", "[" + addr.Cn + "]"));
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// グループアドレスを作成
        /// </summary>
        private int createPUGroupAddr(AddressList addrList, Hashtable htSubAddressBookName)
        {
            // For personal and user-group lists, files the imported addresses under group entries.
            // Each address goes to createPUGroupAddrList, which finds or creates its owning entry
            // in a separate list. Those entries are then added to addrList with fresh DNs. For
            // other list types nothing happens. Always returns 0.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                if (addrList.AddrType == CommonUtil.AddressType.Personal || addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    // New group entries are kept apart from addrList, so the loop below walks only
                    // the imported addresses.
                    AddressList confirmAddrList = new AddressList();
                    List<Address> removeAddrList = new List<Address>();
                    // Serial numbers of new entries start at 1 and go up with each entry created.
                    // createPUGroupAddrList compares them with _maxCount.
                    int serialNumber = 1;
                    int errAddrCount = 0;
                    int errMemberCount = 0;

                    for (int i = 0; i < addrList.GetCountAll(); i++)
                    {
                        Address delAddr = addrList.GetAddress(i);
                        // Addresses refused for capacity are noted here and removed only after the
                        // loop, because removing them inside it would shift the indices the loop
                        // is walking.
                        if (createPUGroupAddrList(addrList.AddrType, delAddr, confirmAddrList, htSubAddressBookName, ref serialNumber, ref errAddrCount, ref errMemberCount) < 0)
                        {
                            removeAddrList.Add(delAddr);
                        }
                    }

                    // Refused addresses leave the list entirely, so they are neither written back
                    // nor shown.
                    for (int i = 0; i < removeAddrList.Count; i++)
                    {
                        addrList.RemoveAdress(removeAddrList[i]);
                    }

                    // Dn
                    string dn = (addrList.AddrType != CommonUtil.AddressType.Personal) ? CommonUtil.SERIALNUMBER_USERGROUP.ToString() : CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString();
                    Address addTgt;

                    // 新規追加分をセット
                    for (int i = 0; i < confirmAddrList.GetCountAll(); i++)
                    {
                        addTgt = confirmAddrList.GetAddress(i);
                        // Each DN search starts from the previous result, beginning at
                        // SERIALNUMBER_PERSONALGROUP or SERIALNUMBER_USERGROUP. An empty answer
                        // leaves the entry's DN unchanged.
                        dn = addrList.GetFreeDn2(dn);               // 空きdn
                        if (!string.IsNullOrEmpty(dn))
                        {
                            addTgt.Dn = dn;
                        }

                        addrList.AddAdress(addTgt);
                    }

                    // Countの取得
                    this._dnErrCount = this._dnErrCount + errAddrCount + errMemberCount;
                    // The setters counted refused addresses as successes, so they move from the
                    // success count to the error count. Example: 10 accepted with 2 refused leaves
                    // _dnCount at 8 and adds 2 to _dnErrCount.
                    this._dnCount -= errAddrCount + errMemberCount;
                }
                return 0;

            }
            catch
            {
                throw;
            }
            finally
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファイルから取得した各情報をグループに入れるアドレス情報を作成
        /// </summary>
        private int createPUGroupAddrList(CommonUtil.AddressType addrType, Address addr, AddressList addrList, Hashtable htSubAddressBookName, ref int serialNumber, ref int errAddrCount, ref int errMemberCount)
        {
            // Files one imported address under its owning entry in addrList, which here is the
            // list of new entries. Personal entries are keyed by login user name and domain name;
            // user-group entries by user-group name and personal id. Returns -1 when no new entry
            // can be made because _maxCount already exist, or when the entry already holds
            // _maxCountMember members. Otherwise returns 0.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // メンバ情報
                int result = 0;

                // 共通
                string abkDubdid = "";
                string abkDn = "";
                string abkLoginUserName = "";
                string abkLoginDomainName = "";
                string abkUserGroupName = "";
                string abkPersonalId = "";
                // The exact runtime type is tested, so an address of any other type leaves every
                // identity value empty.
                if (addr.GetType().Equals(typeof(EMailAddress)))
                {
                    EMailAddress eMail = (EMailAddress)addr;
                    abkDubdid = eMail.Subdbid;
                    abkDn = eMail.Dn;
                    abkLoginUserName = eMail.LoginUserName;
                    abkLoginDomainName = eMail.LoginDomainName;
                    abkUserGroupName = eMail.UserGroupName;
                    abkPersonalId = eMail.PersonalID;
                }
                else if (addr.GetType().Equals(typeof(IFaxAddress)))
                {
                    IFaxAddress iFax = (IFaxAddress)addr;
                    abkDubdid = iFax.Subdbid;
                    abkDn = iFax.Dn;
                    abkLoginUserName = iFax.LoginUserName;
                    abkLoginDomainName = iFax.LoginDomainName;
                    abkUserGroupName = iFax.UserGroupName;
                    abkPersonalId = iFax.PersonalID;
                }
                else if (addr.GetType().Equals(typeof(FaxAddress)))
                {
                    FaxAddress fax = (FaxAddress)addr;
                    abkDubdid = fax.Subdbid;
                    abkDn = fax.Dn;
                    abkLoginUserName = fax.LoginUserName;
                    abkLoginDomainName = fax.LoginDomainName;
                    abkUserGroupName = fax.UserGroupName;
                    abkPersonalId = fax.PersonalID;
                }
                else if (addr.GetType().Equals(typeof(IPFaxAddress)))
                {
                    IPFaxAddress ipFax = (IPFaxAddress)addr;
                    abkDubdid = ipFax.Subdbid;
                    abkDn = ipFax.Dn;
                    abkLoginUserName = ipFax.LoginUserName;
                    abkLoginDomainName = ipFax.LoginDomainName;
                    abkUserGroupName = ipFax.UserGroupName;
                    abkPersonalId = ipFax.PersonalID;
                }
                else if (addr.GetType().Equals(typeof(FileAddress)))
                {
                    FileAddress file = (FileAddress)addr;
                    abkDubdid = file.Subdbid;
                    abkDn = file.Dn;
                    abkLoginUserName = file.LoginUserName;
                    abkLoginDomainName = file.LoginDomainName;
                    abkUserGroupName = file.UserGroupName;
                    abkPersonalId = file.PersonalID;
                }
                else if (addr.GetType().Equals(typeof(GroupAddress)))
                {
                    GroupAddress group = (GroupAddress)addr;
                    abkDubdid = group.Subdbid;
                    abkDn = group.Dn;
                    abkLoginUserName = group.LoginUserName;
                    abkLoginDomainName = group.LoginDomainName;
                    abkUserGroupName = group.UserGroupName;
                    abkPersonalId = group.PersonalID;
                }

                // Personal branch. Anything that is not Personal takes the user-group branch
                // below.
                if (addrType == CommonUtil.AddressType.Personal)
                {
                    // 既に存在しているかチェック
                    bool addCheck = true;
                    // On this branch the list only holds PersonalGroupAddress entries made below,
                    // so the cast holds.
                    for (int j = 0; j < addrList.GetCountAll(); j++)
                    {
                        PersonalGroupAddress tempAddr = (PersonalGroupAddress)addrList.GetAddress(j);
                        if (tempAddr.LoginUserName.Equals(abkLoginUserName) && tempAddr.LoginDomainName.Equals(abkLoginDomainName))
                        {
                            // ログイン名とドメイン名のペアが既に存在している
                            addCheck = false;
                            break;
                        }
                    }

                    if (addCheck)
                    {
                        // serialNumber is the number of entries made so far plus one. Example:
                        // with _maxCount 2, a third distinct user and domain pair gives 3 > 2 and
                        // is refused. 5021 is logged only for the first refusal, but every refusal
                        // is counted.
                        if (serialNumber > this._maxCount)
                        {
                            if (errAddrCount <= 0)
                            {
                                ImportLog.WriteLog(Message.GetMessage("5021", this._maxCount.ToString()));
                            }
                            errAddrCount = errAddrCount + 1;
                            return -1;
                        }

                        // 存在していない場合は各属性をセット
                        PersonalGroupAddress pugroupAddr = new PersonalGroupAddress();
                        // The new entry takes the serial as its book number, the login name as its
                        // name and the domain name as its reading.
                        pugroupAddr.Subdbid = serialNumber.ToString();
                        pugroupAddr.Cn = abkLoginUserName;
                        pugroupAddr.Cnread = abkLoginDomainName;
                        pugroupAddr.LoginUserName = abkLoginUserName;
                        pugroupAddr.LoginDomainName = abkLoginDomainName;
                        pugroupAddr.SetRead(true);
                        addrList.AddAdress(pugroupAddr);
                        serialNumber += 1;
                    }

                    // メンバ情報を追加
                    // 既に存在しているかチェック
                    bool addMemberChk = true;
                    // A DN is never added twice to one entry. A duplicate returns 0 and does not
                    // count as an error.
                    for (int j = 0; j < addrList.GetCountAll(); j++)
                    {
                        PersonalGroupAddress tempAddr = (PersonalGroupAddress)addrList.GetAddress(j);
                        if (tempAddr.LoginUserName.Equals(abkLoginUserName) && tempAddr.LoginDomainName.Equals(abkLoginDomainName))
                        {
                            for (int j2 = 0; j2 < tempAddr.GetMember().Count; j2++)
                            {
                                Address tempGroupMemberAddr = (Address)tempAddr.GetMember()[j2];
                                if (tempGroupMemberAddr.Dn.Equals(abkDn))
                                {
                                    // memberがすでに存在している
                                    addMemberChk = false;
                                    break;
                                }

                            }

                            if (addMemberChk)
                            {
                                // A full entry refuses the address with -1, and 5022 is logged for
                                // each refusal.
                                if(tempAddr.GetMember().Count >= this._maxCountMember)
                                {
                                    ImportLog.WriteLog(Message.GetMessage("5022", tempAddr.LoginUserName, this._maxCountMember.ToString()));
                                    errMemberCount = errMemberCount + 1;
                                    return -1;
                                }

                                // The address takes the entry's book number. Group addresses stop
                                // here: they are not attached as members and stay in addrList on
                                // their own.
                                addr.Subdbid = tempAddr.Subdbid;
                                if(addr.GetType().Equals(typeof(GroupAddress)))
                                {
                                    break;
                                }
                                tempAddr.SetMember(addr);
                                break;
                            }
                        }
                    }
                }
                else    // addrType == CommonUtil.AddressType.UserGroup
                {
                    // 既に存在しているかチェック
                    bool addCheck = true;
                    // On this branch the list holds only UserGroupAddress entries made below.
                    for (int j = 0; j < addrList.GetCountAll(); j++)
                    {
                        UserGroupAddress tempAddr = (UserGroupAddress)addrList.GetAddress(j);
                        if (tempAddr.UserGroupName.Equals(abkUserGroupName) && tempAddr.PersonalID.Equals(abkPersonalId))
                        {
                            // ユーザーグループ名とIDのペアが既に存在している
                            addCheck = false;
                            break;
                        }
                    }

                    if (addCheck)
                    {
                        // Same capacity rule as for personal entries, logged once as 5023.
                        if (serialNumber > this._maxCount)
                        {
                            if (errAddrCount <= 0)
                            {
                                ImportLog.WriteLog(Message.GetMessage("5023", this._maxCount.ToString()));
                            }
                            errAddrCount = errAddrCount + 1;
                            return -1;
                        }

                        // 存在していない場合は各属性をセット
                        UserGroupAddress ugroupAddr = new UserGroupAddress();
                        // User-group entries keep the book number the address was read under, from
                        // the AddressBook Type: Group row. Their display name comes from
                        // htSubAddressBookName for that number.
                        ugroupAddr.Subdbid = abkDubdid;
                        ugroupAddr.Cn = abkUserGroupName;
                        ugroupAddr.Cnread = abkPersonalId;
                        ugroupAddr.UserGroupName = abkUserGroupName;
                        ugroupAddr.PersonalID = abkPersonalId;
                        ugroupAddr.SetRead(true);
                        // 表示名の作成
                        if (htSubAddressBookName.ContainsKey(abkDubdid))
                        {
                            ugroupAddr.AddressBookName = htSubAddressBookName[abkDubdid].ToString();
                        }
                        addrList.AddAdress(ugroupAddr);
                        serialNumber += 1;
                    }

                    // メンバ情報を追加
                    // 既に存在しているかチェック
                    bool addMemberChk = true;
                    for (int j = 0; j < addrList.GetCountAll(); j++)
                    {
                        UserGroupAddress tempAddr = (UserGroupAddress)addrList.GetAddress(j);
                        if (tempAddr.UserGroupName.Equals(abkUserGroupName) && tempAddr.PersonalID.Equals(abkPersonalId))
                        {
                            for (int j2 = 0; j2 < tempAddr.GetMember().Count; j2++)
                            {
                                Address tempGroupMemberAddr = (Address)tempAddr.GetMember()[j2];
                                if (tempGroupMemberAddr.Dn.Equals(abkDn))
                                {
                                    // memberがすでに存在している
                                    addMemberChk = false;
                                    break;
                                }

                            }

                            if (addMemberChk)
                            {
                                // Same member limit, logged as 5024. Here the address keeps its
                                // own book number.
                                if (tempAddr.GetMember().Count >= this._maxCountMember)
                                {
                                    ImportLog.WriteLog(Message.GetMessage("5024", tempAddr.UserGroupName, this._maxCountMember.ToString()));
                                    errMemberCount = errMemberCount + 1;
                                    return -1;
                                }

                                // Group addresses are not attached as members, as on the personal
                                // branch.
                                if (addr.GetType().Equals(typeof(GroupAddress)))
                                {
                                    break;
                                }
                                tempAddr.SetMember(addr);
                                break;
                            }
                        }
                    }
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 複数行に分割された値を連結して取得
        /// </summary>
        /// <param name="addrVal">ファイルから読み込んだ行単位のデータ列挙</param>
        /// <param name="targetData">対象データ</param>
        /// <returns>継続行を連結したデータ</returns>
        private string GetLongData(List<string> addrVal, string targetData)
        {
            // Rejoins a value that SetLongData split. It finds targetData in addrVal and appends
            // each following line that starts with a space, minus that space, stopping at the
            // first line that does not. Example: "cn: abc" followed by " def" gives "cn: abcdef".
            // IndexOf returns the first equal line, so if two rows are identical, the continuation
            // lines of the first one are used.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 宣言定義
                int getIndex = addrVal.IndexOf(targetData) + 1;	// indexの取得

                if (getIndex <= addrVal.Count)
                {
                    for (int i = getIndex; i < addrVal.Count; i++)
                    {
                        // スペース１個で始まる行はデータが続くと判断
                        string str = addrVal[i];
                        // A line without a leading space is the next key, so the value ends here.
                        if (!str.StartsWith(" ")) {
                            break;
                        }

                        // 実行
                        targetData += str.Substring(1);
                    }
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 処理を返す
                return targetData;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        //------------------------------------------------

        #region 書き込みメソット
        #region オーバーロード
        /// <summary>
        /// ABKファイルを書き込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="ofdCharSet">ファイルの文字コード</param>
        /// <returns>true:成功/false:失敗</returns>
        /// <param name='machineId'> 認証種別 </param>
        public bool WriteABKFile(string filePath, AddressList addrList, SettingInfo sInfo, string machineId, string ofdCharSet)
        {
            // Starts at serial number 1 and drops the updated value. Callers that write several
            // books to one file use the overload that hands the value back.
            int serialNumber = 1;
            return this.WriteABKFile(filePath, addrList, sInfo, machineId, ofdCharSet, ref serialNumber);
        }
        #endregion

        /// <summary>
        /// ABKファイルを書き込む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="addrList">アドレスリスト</param>
        /// <param name="ofdCharSet">ファイルの文字コード</param>
        /// <param name="serialNumber">アドレス帳No</param>
        /// <returns>true:成功/false:失敗</returns>
        /// <param name='machineId'> 認証種別 </param>
        public bool WriteABKFile(string filePath, AddressList addrList, SettingInfo sInfo, string machineId, string ofdCharSet, ref int serialNumber)
        {
            // Builds the whole file as a list of lines: header rows for the book type, then one
            // blank-line-separated block per address from the Get*ABK method for its exact type.
            // CommonUtil.WriteLineFile then writes them in ofdCharSet. serialNumber decides
            // whether the header is written and is passed by reference to SortGroup. Returns true,
            // or rethrows.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this._SInfo = sInfo;
                // _MgInfo comes from the machineId argument, not from the list. It decides
                // optional rows such as cnreadlang, uriflag, uricommode, pwdinputflag and the
                // colour rows.
                this._MgInfo = this._SInfo.GetMachineGroup(machineId);

                ArrayList abkList = new ArrayList();

                // 文字コードを判断
                this._wtCharSetFlag = ofdCharSet.Equals("UTF-8") ? "1" : "0";

                // フラグ区分ごとに処理を分ける
                switch (addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        // The header is written only when serialNumber equals
                        // CommonUtil.SERIALNUMBER_STANDARD.
                        if (serialNumber == CommonUtil.SERIALNUMBER_STANDARD)
                        {
                            // 個人，ユーザグループ以外
                            abkList.Add(this.FIRST_ROW_COMMENT);
                            // The CharSet row follows _wtCharSetFlag, which is "1" only for
                            // exactly "UTF-8". ReadABKFile reads this row back to decode Base64
                            // values.
                            abkList.Add(this._wtCharSetFlag.Equals("1") ? this.SECOND_ROW_COMMENT_UTF8 : this.SECOND_ROW_COMMENT);
                            // The reader takes the title from after the space that follows the
                            // colon, and cuts it to 16 bytes.
                            abkList.Add(this.THIRD_ROW_COMMENT_NORMAL + addrList.AddressBookName);
                            abkList.Add("# DB Version: " + this._MgInfo.DBVersion);
                        }
                        addrList.Sort();
                        break;
                    case CommonUtil.AddressType.OneTouch:
                        if (serialNumber == CommonUtil.SERIALNUMBER_ONETOUCH)
                        {
                            // ワンタッチ
                            abkList.Add(this.FIRST_ROW_COMMENT);
                            abkList.Add(this._wtCharSetFlag.Equals("1") ? this.SECOND_ROW_COMMENT_UTF8 : this.SECOND_ROW_COMMENT);
                            abkList.Add(this.THIRD_ROW_COMMENT_ONETOUCH);
                            abkList.Add("# DB Version: " + this._MgInfo.DBVersion);
                        }
                        // One-touch books use "dn: fixed" as their third row. On read, this makes
                        // SetAddr keep the written DNs instead of renumbering them.
                        addrList.SortOneTouch();
                        break;
                    case CommonUtil.AddressType.Personal:
                        if (serialNumber == CommonUtil.SERIALNUMBER_PERSONALGROUP)
                        {
                            // 個人
                            abkList.Add(this.FIRST_ROW_COMMENT);
                            // Each AddressBook Type: Personal row that ReadABKFile reads back
                            // raises the book number by one.
                            abkList.Add(this.SECOND_ROW_COMMENT_TYPE_PERSONAL);
                            abkList.Add(this._wtCharSetFlag.Equals("1") ? this.SECOND_ROW_COMMENT_UTF8 : this.SECOND_ROW_COMMENT);
                            abkList.Add(this.THIRD_ROW_COMMENT_NORMAL);
                            abkList.Add("# DB Version: " + this._MgInfo.DBVersion);
                        }
                        addrList.SortGroup(ref serialNumber);
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        // Every user-group book gets its own header, with its book number after
                        // the Group marker. Books after the first are separated by a blank line,
                        // since they all go into one file.
                        if (serialNumber != CommonUtil.SERIALNUMBER_USERGROUP)
                        {
                            // 空行を追加
                            abkList.Add("");
                        }
                        //グループ
                        abkList.Add(this.FIRST_ROW_COMMENT);
                        // ReadABKFile parses the number from this row by removing the marker text.
                        abkList.Add(this.SECOND_ROW_COMMENT_TYPE_GROUP + addrList.AddressNo);
                        abkList.Add(this._wtCharSetFlag.Equals("1") ? this.SECOND_ROW_COMMENT_UTF8 : this.SECOND_ROW_COMMENT);
                        abkList.Add(this.THIRD_ROW_COMMENT_NORMAL + addrList.AddressBookName);
                        abkList.Add("# DB Version: " + this._MgInfo.DBVersion);
                        abkList.Add(this.THIRD_ROW_COMMENT_USERGROUPNAME + addrList.UserGroupName);
                        abkList.Add(this.THIRD_ROW_COMMENT_PERSONALID + addrList.PersonalID);
                        addrList.SortGroup(ref serialNumber);
                        break;
                }

                /* アドレス帳に載っているアドレスを出力 */
                for (int i = 0; i < addrList.GetCountAll(); i++)
                {
                    // The exact type picks the block writer, and an address of any other type
                    // writes nothing. On one-touch lists a missing access code is set to "0" on
                    // the address object itself before the block is built.
                    if (addrList.GetAddress(i).GetType().Equals(typeof(EMailAddress)))
                    {

                        EMailAddress emailAddr = (EMailAddress)addrList.GetAddress(i);
                        // This change to the address stays after the write returns.
                        if(addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(emailAddr.Accesscode))
                        {
                            emailAddr.Accesscode = "0";
                        }
                        // Eメール
                        ArrayList abkTemp = new ArrayList();
                        if (this.GetEmailABK(emailAddr, addrList.AddrType, addrList.AddressNo, ref abkTemp))
                        {
                            for (int j = 0; j < abkTemp.Count; j++)
                            {
                                abkList.Add(abkTemp[j].ToString());
                            }
                        }
                    }

                    if (addrList.GetAddress(i).GetType().Equals(typeof(IFaxAddress)))
                    {
                        IFaxAddress ifaxAddr = (IFaxAddress)addrList.GetAddress(i);
                        if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(ifaxAddr.Accesscode))
                        {
                            ifaxAddr.Accesscode = "0";
                        }

                        // Iファクス
                        ArrayList abkTemp = new ArrayList();
                        if (this.GetIFaxABK(ifaxAddr, addrList.AddrType, addrList.AddressNo, ref abkTemp))
                        {
                            for (int j = 0; j < abkTemp.Count; j++)
                            {
                                abkList.Add(abkTemp[j].ToString());
                            }
                        }
                    }

                    if (addrList.GetAddress(i).GetType().Equals(typeof(FaxAddress)))
                    {
                        FaxAddress faxAddr = (FaxAddress)addrList.GetAddress(i);
                        if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(faxAddr.Accesscode))
                        {
                            faxAddr.Accesscode = "0";
                        }

                        // ファクス
                        ArrayList abkTemp = new ArrayList();
                        if (this.GetFaxABK(faxAddr, addrList.AddrType, addrList.AddressNo, ref abkTemp))
                        {
                            for (int j = 0; j < abkTemp.Count; j++)
                            {
                                abkList.Add(abkTemp[j].ToString());
                            }
                        }
                    }

                    if (addrList.GetAddress(i).GetType().Equals(typeof(IPFaxAddress)))
                    {
                        IPFaxAddress ipfaxAddr = (IPFaxAddress)addrList.GetAddress(i);
                        if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(ipfaxAddr.Accesscode))
                        {
                            ipfaxAddr.Accesscode = "0";
                        }

                        // IPファクス
                        ArrayList abkTemp = new ArrayList();
                        if (this.GetIPFaxABK(ipfaxAddr, addrList.AddrType, addrList.AddressNo, ref abkTemp))
                        {
                            for (int j = 0; j < abkTemp.Count; j++)
                            {
                                abkList.Add(abkTemp[j].ToString());
                            }
                        }

                    }

                    if (addrList.GetAddress(i).GetType().Equals(typeof(FileAddress)))
                    {
                        FileAddress fileAddr = (FileAddress)addrList.GetAddress(i);
                        if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(fileAddr.Accesscode))
                        {
                            fileAddr.Accesscode = "0";
                        }

                        // ファイル
                        ArrayList abkTemp = new ArrayList();
                        if (this.GetFileABK(fileAddr, addrList.AddrType, addrList.AddressNo, ref abkTemp))
                        {
                            for (int j = 0; j < abkTemp.Count; j++)
                            {
                                abkList.Add(abkTemp[j].ToString());
                            }
                        }
                    }

                    if (addrList.GetAddress(i).GetType().Equals(typeof(GroupAddress)))
                    {
                        GroupAddress groupAddr = (GroupAddress)addrList.GetAddress(i);
                        if (addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(groupAddr.Accesscode))
                        {
                            groupAddr.Accesscode = "0";
                        }

                        // グループ
                        ArrayList abkTemp = new ArrayList();
                        if (this.GetGroupABK(groupAddr, addrList.AddrType, addrList.AddressNo, ref abkTemp))
                        {
                            for (int j = 0; j < abkTemp.Count; j++)
                            {
                                abkList.Add(abkTemp[j].ToString());
                            }
                        }
                    }
                }

                // 個人・ユーザーグループは同じファイルに追記するため、既存ファイルは削除しない
                if (addrList.AddrType == CommonUtil.AddressType.Personal
                    || addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                }
                else if (File.Exists(filePath))
                {
                    // Only standard and one-touch writes delete an existing file first. Personal
                    // and user-group calls leave it in place.
                    File.Delete(filePath);
                }

                // ファイルを出力
                CommonUtil.WriteLineFile(filePath, abkList, ofdCharSet, false);

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }


        #region 書き込むファイルの編集

        #region 宛先種別ごと

        /// <summary>
        /// Eメール情報
        /// </summary>
        /// <param name="email">アドレス</param>
        /// <param name="addrType">アドレス区分</param>
        /// <param name="addrNo">アドレス帳ナンバ</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetEmailABK(
                EMailAddress email,
                CommonUtil.AddressType addrType,
                String addrNo,
                ref ArrayList abkList
        ) {
            // Appends one e-mail block: a blank separator, the shared rows, the address, optional
            // rows, the four trailer rows and, for personal or user-group books, the identity
            // rows. ReadABKFile counts the three objectclass rows at the end to find where the
            // block ends and what kind it is.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                abkList.Add("");

                // 共通部分
                if (!this.GetCommonABK(email, addrType, addrNo, ref abkList))
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(email.MailAddress))
                {
                    // Eメールアドレス
                    string str = email.MailAddress;
                    string val = "";
                    // A value that passes ChkCode with weight 1 (the CharAscii class) is written
                    // plain. Anything else is written as "key:: " plus Base64 using the output
                    // charset flag, which the reader decodes again.
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "mailaddress: " + str;
                    }
                    else
                    {
                        val = "mailaddress:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    // SetLongData splits rows longer than 77 bytes into continuation lines.
                    this.SetLongData(val, ref abkList);
                }          

                if (!string.IsNullOrEmpty(email.Enablepartial))
                {
                    // データ分割
                    abkList.Add("enablepartial: " + email.Enablepartial);                    
                }

                if (!string.IsNullOrEmpty(email.Accesscode))
                {
                    // アクセスコード
                    abkList.Add("accesscode: " + email.Accesscode);                    
                }

                // 末尾
                abkList.Add(this.BOTTOM_FOURTH_ROW_COMMENT_EMAIL);
                abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
                abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
                // The third objectclass row names the kind, as GetABKAddress expects.
                abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_EMAIL);

                // フラグ区分ごとに処理を分ける
                switch (addrType)
                {
                    case CommonUtil.AddressType.Personal:
                        // The identity rows go after the objectclass rows. This is why the
                        // personal and user-group reader reads on to the blank line.
                        if (!this.GetCommonABKPersonal(email.LoginUserName, email.LoginDomainName, ref abkList))
                        {
                            return false;
                        }
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        if (!this.GetCommonABKUserGroup(email.UserGroupName, email.PersonalID, ref abkList))
                        {
                            return false;
                        }
                        break;
                    default:
                        break;
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Iファクス情報
        /// </summary>
        /// <param name="ifax">アドレス</param>
        /// <param name="addrType">アドレス区分</param>
        /// <param name="addrNo">アドレス帳ナンバ</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetIFaxABK(
                IFaxAddress ifax,
                CommonUtil.AddressType addrType,
                String addrNo,
                ref ArrayList abkList
        ) {
            // Appends one I-fax block in the same layout as e-mail. Fixed pixel and compression
            // rows are written whatever values were read.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                abkList.Add("");
                // 共通部分
                if (!this.GetCommonABK(ifax, addrType, addrNo, ref abkList))
                {
                    return false;
                }
                // The address row is always written, even when the address is empty.
                string str = ifax.MailAddress;
                string val = "";
                if (CommonUtil.ChkCode(1, str))
                {
                    val = "mailaddress: " + str;
                }
                else
                {
                    val = "mailaddress:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                }

                this.SetLongData(val, ref abkList);

                if (!string.IsNullOrEmpty(ifax.Transsvcstr1))
                {
                    // 定型文１
                    str = ifax.Transsvcstr1;
                    val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "transsvcstr1: " + str;
                    }
                    else
                    {
                        val = "transsvcstr1:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);                    
                }

                if (!string.IsNullOrEmpty(ifax.Transsvcstr2))
                {
                    // 定型文２
                    str = ifax.Transsvcstr2;
                    val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "transsvcstr2: " + str;
                    }
                    else
                    {
                        val = "transsvcstr2:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);                    
                }

                // モード選択
                if ((ifax.Ifaxmode.Equals("simple")) || (ifax.Ifaxmode.Equals("full")))
                {
                    abkList.Add("ifaxmode: " + ifax.Ifaxmode);                    
                }

                // サーバを経由する
                if ((ifax.Ifaxdirectmode.Equals("true")) || (ifax.Ifaxdirectmode.Equals("false")))
                {
                    abkList.Add("ifaxdirectmode: " + ifax.Ifaxdirectmode);                    
                }

                // true only for "mixed". Together with the machine group's colour reception
                // setting, it decides whether the colour rows are written.
                bool documenttypeEnable = ifax.Documenttype.Equals("mixed");
                if ((documenttypeEnable) || ifax.Documenttype.Equals("bw"))
                {
                    // With colour reception turned off, "mixed" is written as "bw" and the colour
                    // section below is left out.
                    if (CommonUtil.IsEnabledMGVal(this._MgInfo.Ifaxclreception))
                    {
                        // カラー受信
                        abkList.Add("documenttype: " + ifax.Documenttype);
                    }
                    else
                    {
                        // カラー受信が無効の場合は白黒固定
                        abkList.Add("documenttype: bw");
                        documenttypeEnable = false;
                    }
                }

                // 用紙サイズ
                List<string> list = ifax.GetBwpapersize();
                for (int i = 0; i < list.Count; i++)
                {
                    abkList.Add("bwpapersize: " + list[i].ToLower());                    
                }

                // 圧縮方式
                list = ifax.GetBwcompressiontype();
                for (int i = 0; i < list.Count; i++)
                {
                    abkList.Add("bwcompressiontype: " + list[i].ToLower());                    
                }

                // Fixed values; the stored Bwpixeltype and Bwbitsperpixel are not used.
                abkList.Add("bwpixeltype: bw");
                abkList.Add("bwbitsperpixel: 1");

                // 解像度
                list = ifax.GetBwresolution();
                for (int i = 0; i < list.Count; i++)
                {
                    // Expands the two-digit form made on read. Example: "24" becomes "200x400".
                    abkList.Add("bwresolution: " + list[i].Substring(0, 1) + "00x" + list[i].Substring(1, 1) + "00");                    
                }

                // カラー受信
                if (documenttypeEnable)
                {
                    // 用紙サイズ
                    list = ifax.GetClpapersize();
                    for (int i = 0; i < list.Count; i++)
                    {
                        abkList.Add("clpapersize: " + list[i].ToLower());                        
                    }

                    // Colour compression, pixel type and bit depth are fixed values.
                    abkList.Add("clcompressiontype: jpeg");
                    abkList.Add("clpixeltype: rgb");
                    abkList.Add("clbitsperpixel: 8");

                    // 解像度
                    list = ifax.GetClresolution();
                    for (int i = 0; i < list.Count; i++)
                    {
                        abkList.Add("clresolution: " + list[i].Substring(0, 1) + "00x" + list[i].Substring(1, 1) + "00");                        
                    }
                }

                // データ分割
                if ((ifax.Enablepartial.Equals("true")) || (ifax.Enablepartial.Equals("false")))
                {
                    abkList.Add("enablepartial: " + ifax.Enablepartial);                    
                }

                if (!string.IsNullOrEmpty(ifax.Accesscode))
                {
                    // アクセスコード
                    abkList.Add("accesscode: " + ifax.Accesscode);                    
                }

                // 末尾
                abkList.Add(this.BOTTOM_FOURTH_ROW_COMMENT_IFAX);
                abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
                abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
                abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_IFAX);

                // フラグ区分ごとに処理を分ける
                switch (addrType)
                {
                    case CommonUtil.AddressType.Personal:
                        if (!this.GetCommonABKPersonal(ifax.LoginUserName, ifax.LoginDomainName, ref abkList))
                        {
                            return false;
                        }
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        if (!this.GetCommonABKUserGroup(ifax.UserGroupName, ifax.PersonalID, ref abkList))
                        {
                            return false;
                        }
                        break;
                    default:
                        break;
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ファクス情報
        /// </summary>
        /// <param name="fax">アドレス</param>
        /// <param name="addrType">アドレス区分</param>
        /// <param name="addrNo">アドレス帳ナンバ</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetFaxABK(
                FaxAddress fax,
                CommonUtil.AddressType addrType,
                String addrNo,
                ref ArrayList abkList
         ) {
            // Appends one fax block. The dial data is always written; sub and pwd only when set,
            // each plain or Base64 by the same weight-1 test.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                abkList.Add("");

                // 共通部分
                if (!this.GetCommonABK(fax, addrType, addrNo, ref abkList))
                {
                    return false;
                }

                // 宛先情報
                string str = fax.Dialdata;
                // Written even when empty. On read, an empty dial data rejects the record with
                // 5006.
                string val = "";
                if (CommonUtil.ChkCode(1, str))
                {
                    val = "dialdata: " + str;
                }
                else
                {
                    val = "dialdata:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                }

                this.SetLongData(val, ref abkList);

                if (!string.IsNullOrEmpty(fax.Sub))
                {
                    // サブアドレス
                    str = fax.Sub;
                    val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "sub: " + str;
                    }
                    else
                    {
                        val = "sub:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);                    
                }

                if (!string.IsNullOrEmpty(fax.Pwd))
                {
                    // パスワード
                    str = fax.Pwd;
                    val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "pwd: " + str;
                    }
                    else
                    {
                        val = "pwd:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(fax.Txstartspeed))
                {
                    // 伝送速度
                    abkList.Add("txstartspeed: " + fax.Txstartspeed);                    
                }

                if (!string.IsNullOrEmpty(fax.Commode))
                {
                    // 国際送信
                    abkList.Add("commode: " + fax.Commode);                    
                }

                if (!string.IsNullOrEmpty(fax.Lineselect))
                {
                    // ライン
                    abkList.Add("lineselect: " + fax.Lineselect);                    
                }

                // uriflag and uricommode are written with their default values whenever the
                // machine group enables them, whatever the fax entry holds. The fax reader matches
                // commode by prefix, so the uricommode row does not reach the commode branch.
                if (this._MgInfo.UriFlag.Enable == 1)
                {
                    // uriフラグ
                    abkList.Add("uriflag: " + this.DEFAULT_URI_FLAG);
                }

                if (this._MgInfo.UriComMode.Enable == 1)
                {
                    // uri通信モード
                    abkList.Add("uricommode: " + this.DEFAULT_URI_COM_MODE);
                }

                // Written as stored, before the trailer rows.
                if (!string.IsNullOrEmpty(fax.Faxprotocol))
                {
                    // ファクスプロトコル
                    abkList.Add("faxprotocol: " + fax.Faxprotocol);
                }

                if (!string.IsNullOrEmpty(fax.Accesscode))
                {
                    // アクセスコード
                    abkList.Add("accesscode: " + fax.Accesscode);
                }

                // 末尾
                abkList.Add(this.BOTTOM_FOURTH_ROW_COMMENT_FAX);
                abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
                abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
                abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_FAX);

                // フラグ区分ごとに処理を分ける
                switch (addrType)
                {
                    case CommonUtil.AddressType.Personal:
                        if (!this.GetCommonABKPersonal(fax.LoginUserName, fax.LoginDomainName, ref abkList))
                        {
                            return false;
                        }
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        if (!this.GetCommonABKUserGroup(fax.UserGroupName, fax.PersonalID, ref abkList))
                        {
                            return false;
                        }
                        break;
                    default:
                        break;
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// IPファクス情報
        /// </summary>
        /// <param name="ipfax">アドレス</param>
        /// <param name="addrType">アドレス区分</param>
        /// <param name="addrNo">アドレス帳ナンバ</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetIPFaxABK(
                    IPFaxAddress ipfax,
                    CommonUtil.AddressType addrType,
                    String addrNo,
                    ref ArrayList abkList
        ) {
            // Appends one IP fax block. Unlike the fax writer, dial data is written only when set,
            // and the URI rows come from the entry.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                abkList.Add("");
                // 共通部分
                if (!this.GetCommonABK(ipfax, addrType, addrNo, ref abkList))
                {
                    return false;
                }

                // A missing dial data row makes no line here.
                if (!string.IsNullOrEmpty(ipfax.Dialdata))
                {
                    // 宛先情報
                    string str = ipfax.Dialdata;
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "dialdata: " + str;
                    }
                    else
                    {
                        val = "dialdata:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(ipfax.Sub))
                {
                    // サブアドレス
                    string str = ipfax.Sub;
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "sub: " + str;
                    }
                    else
                    {
                        val = "sub:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(ipfax.Pwd))
                {
                    // パスワード
                    string str = ipfax.Pwd;
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "pwd: " + str;
                    }
                    else
                    {
                        val = "pwd:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(ipfax.Txstartspeed))
                {
                    // 伝送速度
                    abkList.Add("txstartspeed: " + ipfax.Txstartspeed);
                }

                if (!string.IsNullOrEmpty(ipfax.Commode))
                {
                    // 国際送信
                    abkList.Add("commode: " + ipfax.Commode);
                }

                if (!string.IsNullOrEmpty(ipfax.Lineselect))
                {
                    // ライン
                    abkList.Add("lineselect: " + ipfax.Lineselect);                   
                }

                // The flag is written as stored, the "false" default included.
                if (!string.IsNullOrEmpty(ipfax.Uriflag))
                {
                    // uriフラグ
                    abkList.Add("uriflag: " + ipfax.Uriflag);                    
                }

                if (!string.IsNullOrEmpty(ipfax.Uri))
                {
                    // uri
                    string str = ipfax.Uri;
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "uri: " + str;
                    }
                    else
                    {
                        val = "uri:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);                    
                }

                if (!string.IsNullOrEmpty(ipfax.Uriflag))
                {
                    // uri通信モード
                    abkList.Add("uricommode: " + ipfax.Uricommode);                    
                }

                // The stored protocol only decides whether the row appears. The value written is
                // always CONST_IPFAX_FAXPROTOCOL, "ecm".
                if (!string.IsNullOrEmpty(ipfax.Faxprotocol))
                {
                    // ファクスプロトコル
                    abkList.Add("faxprotocol: " + this.CONST_IPFAX_FAXPROTOCOL);
                }

                if (!string.IsNullOrEmpty(ipfax.Accesscode))
                {
                    // アクセスコード
                    abkList.Add("accesscode: " + ipfax.Accesscode);
                }

                // 末尾
                abkList.Add(this.BOTTOM_FOURTH_ROW_COMMENT_IPFAX);
                abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
                abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
                abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_IPFAX);

                // フラグ区分ごとに処理を分ける
                switch (addrType)
                {
                    case CommonUtil.AddressType.Personal:
                        if (!this.GetCommonABKPersonal(ipfax.LoginUserName, ipfax.LoginDomainName, ref abkList))
                        {
                            return false;
                        }
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        if (!this.GetCommonABKUserGroup(ipfax.UserGroupName, ipfax.PersonalID, ref abkList))
                        {
                            return false;
                        }
                        break;
                    default:
                        break;
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ファイル情報
        /// </summary>
        /// <param name="file">アドレス</param>
        /// <param name="addrType">アドレス区分</param>
        /// <param name="addrNo">アドレス帳ナンバ</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetFileABK(
                    FileAddress file,
                    CommonUtil.AddressType addrType,
                    String addrNo,
                    ref ArrayList abkList
         ) {
            // Appends one file block. The url row is always written; path, username and pwd only
            // when set. The protocol row comes from the entry, and three trailer rows follow
            // instead of four.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                abkList.Add("");
                // 共通部分
                if (!this.GetCommonABK(file, addrType, addrNo, ref abkList))
                {
                    return false;
                }

                // ホスト名
                string str = file.Url;
                // Plain when it passes the weight-1 test, Base64 otherwise; the reader decodes the
                // "url::" form.
                string val = "";
                if (CommonUtil.ChkCode(1, str))
                {
                    val = "url: " + str;
                }
                else
                {
                    val = "url:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                }

                this.SetLongData(val, ref abkList);

                if (!string.IsNullOrEmpty(file.Path))
                {
                    // パス
                    str = file.Path;
                    val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "path: " + str;
                    }
                    else
                    {
                        val = "path:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(file.Username))
                {
                    // ユーザ名
                    str = file.Username;
                    val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "username: " + str;
                    }
                    else
                    {
                        val = "username:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(file.Pwd))
                {
                    // パスワード
                    str = file.Pwd;
                    val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "pwd: " + str;
                    }
                    else
                    {
                        val = "pwd:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(file.Pwdinputflag))
                {
                    // Written only when CommonUtil.IsEnabledMGVal accepts the machine group's
                    // PwdInputFlag.
                    if (CommonUtil.IsEnabledMGVal(this._MgInfo.PwdInputFlag))
                    {
                        abkList.Add("pwdinputflag: " + file.Pwdinputflag);
                    }
                }

                if (!string.IsNullOrEmpty(file.Accesscode))
                {
                    // アクセスコード
                    abkList.Add("accesscode: " + file.Accesscode);
                }

                // SetFileAddr picks the slot index from this row on read. Without it the file
                // reads back under ftp rules.
                if (!string.IsNullOrEmpty(file.Protocol))
                {
                    // プロトコル
                    abkList.Add("protocol: " + file.Protocol);
                }

                // 末尾
                abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
                // Only top, extensibleobject and remotefilesystem follow, so the third objectclass
                // row still ends the block on read.
                abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
                abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_FILE);

                // フラグ区分ごとに処理を分ける
                switch (addrType)
                {
                    case CommonUtil.AddressType.Personal:
                        if (!this.GetCommonABKPersonal(file.LoginUserName, file.LoginDomainName, ref abkList))
                        {
                            return false;
                        }
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        if (!this.GetCommonABKUserGroup(file.UserGroupName, file.PersonalID, ref abkList))
                        {
                            return false;
                        }
                        break;
                    default:
                        break;
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// グループ情報
        /// </summary>
        /// <param name="group">アドレス</param>
        /// <param name="addrType">アドレス区分</param>
        /// <param name="addrNo">アドレス帳ナンバ</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetGroupABK(
                    GroupAddress group,
                    CommonUtil.AddressType addrType,
                    String addrNo,
                    ref ArrayList abkList
        ) {
            // Appends one group block that lists its members.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                abkList.Add("");
                // 共通部分
                if (!this.GetCommonABK(group, addrType, addrNo, ref abkList))
                {
                    return false;
                }

                List<object> list = group.GetMember();
                // Personal and user-group groups name members by UUID and skip members without
                // one. Other books name members by DnWrite, or by Dn when DnWrite is empty.
                if (addrType == CommonUtil.AddressType.Personal || addrType == CommonUtil.AddressType.UserGroup)
                {
                    // メンバはUUIDで出力
                    for (int i = 0; i < list.Count; i++)
                    {
                        Address addr = (Address)list[i];
                        if (!string.IsNullOrEmpty(addr.Uuid))
                        {
                            abkList.Add("member: " + addr.Uuid);
                        }
                    }

                    // ローカルボックス
                    if (!string.IsNullOrEmpty(group.Localbox))
                    {
                        // The single local box, if there is one, is written after the list
                        // members.
                        abkList.Add("member: " + group.Localbox);
                    }
                }
                else
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        Address addr = (Address)list[i];
                        // アドレス帳書込用対応
                        if (!string.IsNullOrEmpty(addr.DnWrite))
                        {
                            // DnWrite is preferred when it is set, so members follow the DNs
                            // written for the addresses themselves.
                            abkList.Add("member: " + addr.DnWrite);
                        }
                        else
                        {
                            abkList.Add("member: " + addr.Dn);
                        }
                    }

                    // ローカルボックス
                    if (!string.IsNullOrEmpty(group.Localbox))
                    {
                        abkList.Add("member: " + group.Localbox);
                    }
                }

                if (!string.IsNullOrEmpty(group.Accesscode))
                {
                    // アクセスコード
                    abkList.Add("accesscode: " + group.Accesscode);
                }

                // 末尾
                abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
                abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
                abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_GROUP);

                // フラグ区分ごとに処理を分ける
                switch (addrType)
                {
                    case CommonUtil.AddressType.Personal:
                        if (!this.GetCommonABKPersonal(group.LoginUserName, group.LoginDomainName, ref abkList))
                        {
                            return false;
                        }
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        if (!this.GetCommonABKUserGroup(group.UserGroupName, group.PersonalID, ref abkList))
                        {
                            return false;
                        }
                        break;
                    default:
                        break;
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region 書き込み用共通部分

        /// <summary>
        /// 宛先共通部
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="addrType">アドレス区分</param>
        /// <param name="addrNo">アドレス帳ナンバ</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetCommonABK(
                    Address address,
                    CommonUtil.AddressType addrType,
                    String addrNo,
                    ref ArrayList abkList
         ) {
            // Writes the rows every kind starts with: subdbid, dn, uuid, cnreadlang when enabled,
            // cn, cnread and, for one-touch books, cnshort. Book number "0" writes the stored Dn;
            // other books write DnWrite.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 初期値
                if (string.IsNullOrEmpty(address.Subdbid))
                {
                    // An address without a Subdbid takes the book number.
                    abkList.Add("subdbid: " + addrNo);
                }
                else
                {
                    // アドレス帳区分ごとにシリアル値を変える
                    switch (addrType)
                    {
                        // Otherwise the subdbid depends on the book type: one-touch is always 11;
                        // standard writes 12 in place of 11 and its own value otherwise; personal
                        // and user-group are always 63. On read this row is ignored and the book
                        // number is used.
                        case CommonUtil.AddressType.OneTouch:
                            abkList.Add("subdbid: 11");
                            break;
                        case CommonUtil.AddressType.Standard:
                            if (address.Subdbid.Equals("11"))
                            {
                                abkList.Add("subdbid: 12");
                            }
                            else
                            {
                                abkList.Add("subdbid: " + address.Subdbid);
                            }
                            break;
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            abkList.Add("subdbid: 63");
                            break;
                        default:
                            break;
                    }
                }

                // DN値
                if (addrNo.Equals("0"))
                {
                    // ワンタッチ
                    abkList.Add("dn: " + address.Dn);
                }
                else
                {
                    // 標準・個人・グループ
                    abkList.Add("dn: " + address.DnWrite);
                }

                // Written only when set. On read, an empty uuid row rejects the record.
                if (!string.IsNullOrEmpty(address.Uuid))
                {
                    // UUID
                    abkList.Add("uuid: " + address.Uuid);
                }

                // Written only when the machine group enables it. SetAddr has no branch for this
                // row.
                if (this._MgInfo.Cnreadlang.Enable == 1)
                {
                    // 言語
                    abkList.Add("cnreadlang: ja");
                }

                if (!string.IsNullOrEmpty(address.Cn))
                {
                    // 宛先名
                    string str = address.Cn;
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "cn: " + str;
                    }
                    else
                    {
                        val = "cn:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(address.Cnread))
                {
                    // フリガナ
                    string str = address.Cnread;
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "cnread: " + str;
                    }
                    else
                    {
                        val = "cnread:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                // ワンタッチの場合のみワンタッチ名称を出力
                if (addrNo.Equals("0") && !string.IsNullOrEmpty(address.Cnshort))
                {
                    // ワンタッチ名称
                    string str = address.Cnshort;
                    // cnshort is limited to one-touch books; other books drop it on write.
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "cnshort: " + str;
                    }
                    else
                    {
                        val = "cnshort:: " + CommonUtil.Base64Encode(str, this._wtCharSetFlag);
                    }

                    this.SetLongData(val, ref abkList);
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 個人アドレス帳の共通部
        /// </summary>
        /// <param name="loginUserName">ログインユーザー名</param>
        /// <param name="loginDomaiNname">ログインドメイン名</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetCommonABKPersonal(
                    string loginUserName,
                    string loginDomaiNname,
                    ref ArrayList abkList
        ) {
            // Appends the login user name and the domain name. The user name is written plain when
            // it passes the weight-1 test, otherwise as Base64 with flag "1" whatever the output
            // charset. The domain name is always written plain.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                if (!string.IsNullOrEmpty(loginUserName))
                {
                    // ログインユーザー名
                    string str = loginUserName;
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "loginusername: " + str;
                    }
                    else
                    {
                        // Flag "1" matches the fixed flag SetAddr decodes loginusername with.
                        val = "loginusername:: " + CommonUtil.Base64Encode(str, "1");
                    }

                    this.SetLongData(val, ref abkList);
                }

                // The reader has no Base64 form for this row, so it is written plain.
                if (!string.IsNullOrEmpty(loginDomaiNname))
                {
                    // ドメイン名
                    abkList.Add("logindomainname: " + loginDomaiNname);
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ユーザーグループアドレス帳の共通部
        /// </summary>
        /// <param name="userGroupName">ユーザーグループ名</param>
        /// <param name="personalID">ユーザー識別ID</param>
        /// <param name="abkList">タグ情報</param>
        /// <returns> true 成功　false 失敗</returns>
        private bool GetCommonABKUserGroup(
                    string userGroupName,
                    string personalID,
                    ref ArrayList abkList
        ) {
            // Appends the user-group name, plain or as Base64 with flag "1" whatever the output
            // charset, and the personal id, always plain.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                if (!string.IsNullOrEmpty(userGroupName))
                {
                    // ユーザーグループオブジェクト名
                    string str = userGroupName;
                    string val = "";
                    if (CommonUtil.ChkCode(1, str))
                    {
                        val = "usergroupname: " + str;
                    }
                    else
                    {
                        // Flag "1" matches the fixed flag SetAddr decodes usergroupname with.
                        val = "usergroupname:: " + CommonUtil.Base64Encode(str, "1");
                    }
                    this.SetLongData(val, ref abkList);
                }

                if (!string.IsNullOrEmpty(personalID))
                {
                    // ユーザー識別ＩＤ
                    abkList.Add("personalid: " + personalID);
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 最大バイト数を超える値を複数行に分割して追加する
        /// ２行目以降は先頭に半角スペース１つを付ける
        /// </summary>
        /// <param name="val">abkに保存する値</param>
        /// <param name="abkList">現状のabkファイルのArrayList</param>
        private void SetLongData(
                     string val,
                     ref ArrayList abkList
        ) {
            // Splits a row longer than MAX_ROW_BYTE (77) bytes into a first line and continuation
            // lines that start with one space; GetLongData joins them again. Example: a 100-byte
            // ASCII row becomes 77 bytes, then " " plus the remaining 23. A 160-byte row becomes
            // 77, " " plus 77, and " " plus 6.
            try
            {
                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                if (this.MAX_ROW_BYTE < CommonUtil.GetBytes(val))
                {
                    bool addCheckFlag = false;      // true の場合　ループ終了
                    bool checkFlag = true;          //初回でのみ空白文字を付けない

                    while (!addCheckFlag)
                    {
                        // CutStringByte gives the leading piece of at most 77 bytes. Each
                        // continuation line is that piece plus the leading space.
                        string pluVal = CommonUtil.CutStringByte(val, this.MAX_ROW_BYTE);
                        if (checkFlag)
                        {
                            // 一行目
                            abkList.Add(pluVal);
                            checkFlag = false;
                        }
                        else
                        {
                            // 二行目以降
                            abkList.Add(" " + pluVal);
                        }

                        // Removes as many characters as the piece holds, so the next cut starts
                        // exactly where this one ended.
                        val = val.Substring(pluVal.Length);
                        // When the rest fits, it becomes the last continuation line. Otherwise the
                        // loop cuts another 77-byte piece.
                        if (CommonUtil.GetBytes(val) <= this.MAX_ROW_BYTE)
                        {
                            abkList.Add(" " + val);
                            break;
                        }
                    }
                }
                else
                {
                    // 最大バイト数以下の場合はそのまま追加
                    abkList.Add(val);
                }

                // ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }
            catch
            {
                throw;
            }
        }

        #endregion

        #endregion
        #endregion

    }
}
