/*
 * Holds the shared settings of an address-book editor. These are the log options read from an INI
 * file in the application base directory, the per-user default address values kept in the
 * registry, and the per-machine-group format rules loaded from that INI file and the data files it
 * names. The constructor picks registry paths by processor architecture. GetBaseSetting must then
 * run first, because it sets the application path that every INI and data-file path is built from.
 * GetDefaultRegValue fills the default fields from the current-user hive, seeding that hive from
 * the local-machine hive when it is absent, and UpdateReg writes the fields back. GetMachineGroup
 * parses each group into a MachineGroupInfo kept in a dictionary keyed by group ID, which the
 * lookup methods then read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// [Method Name] SettingInfo
    /// [Ver] 3.0
    /// [概 要] 共通設定情報クラスです。
    /// </summary>
    public class SettingInfo
    {
        #region レジストリパス

        /// <summary>
        /// [REG_KEY] レジストリパス
        /// </summary>
        private readonly string REG_KEY;
        /// <summary>
        /// Plain SOFTWARE path, chosen only when neither architecture variable reports anything
        /// other than x86, that is, a 32-bit process on 32-bit Windows.
        /// </summary>
        private readonly string REG_KEY_32BIT = @"SOFTWARE\Selnevel Mj\iRAddressBookEditor\3.0";
        /// <summary>
        /// Path under Wow6432Node, chosen for a process reporting a non-x86 architecture or for a
        /// 32-bit process running on 64-bit Windows; the constructor copies it into REG_KEY.
        /// </summary>
        private readonly string REG_KEY_64BIT = @"SOFTWARE\Wow6432Node\Selnevel Mj\iRAddressBookEditor\3.0";

        /// <summary>
        /// [REG_DEFAULT_KEY] レジストリパス_初期値格納用
        /// </summary>
        private readonly string REG_DEFAULT_KEY;
        /// <summary>
        /// Subkey holding the stored default address values; after the constructor picks one of
        /// these two paths, every read in GetDefaultRegValue and every write in SetDefaultRegValue
        /// goes through REG_DEFAULT_KEY.
        /// </summary>
        private readonly string REG_DEFAULT_KEY_32BIT = @"SOFTWARE\Selnevel Mj\iRAddressBookEditor\3.0\Default";
        /// <summary>
        /// Wow6432Node variant of the default-value subkey, selected by the same architecture test
        /// as the other two 64-bit paths so that all three always point into the same branch.
        /// </summary>
        private readonly string REG_DEFAULT_KEY_64BIT = @"SOFTWARE\Wow6432Node\Selnevel Mj\iRAddressBookEditor\3.0\Default";

        /// <summary>
        /// [REG_KEY_RECENTFILELIST] レジストリパス_取出ファイルリスト格納用
        /// </summary>
        public readonly string REG_KEY_RECENTFILELIST;
        /// <summary>
        /// Recent-file-list subkey; the copy the constructor picks is exposed through the public
        /// readonly REG_KEY_RECENTFILELIST so code outside this class can use it.
        /// </summary>
        private readonly string REG_KEY_RECENTFILELIST_32BIT = @"SOFTWARE\Selnevel Mj\iRAddressBookEditor\3.0\Recent File List";
        private readonly string REG_KEY_RECENTFILELIST_64BIT = @"SOFTWARE\Wow6432Node\Selnevel Mj\iRAddressBookEditor\3.0\Recent File List";

        #endregion

        #region ファイル定数

        /// <summary>
        /// Relative folder that GetLogFolder appends to the drive root of the application path; it
        /// has no leading separator because Directory.GetDirectoryRoot returns a root such as C:\
        /// that already ends in one.
        /// </summary>
        private readonly string LOG_OUTPUT_PATH = @"Selnevel MJ\\iRAddressBookEditorV3";

        /// <summary>
        /// Settings file name, joined directly to _appPath when reading the log settings and the
        /// machine-group list and when UpdateFile writes LogTime, so _appPath must already end with
        /// a separator.
        /// </summary>
        private readonly string SETTING_FILENAME = "BelnoTo.ini";

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingInfo()
        {
            // 処理システム(WOW64判定)に合わせて参照レジストリを決定
            string stPA = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            // nullまたはX86の場合 32bit
            if (stPA == null || stPA.ToUpper().Equals("X86"))
            {
                // Reached only when the process itself reports x86 or nothing. A 32-bit process on
                // 64-bit Windows still sees PROCESSOR_ARCHITECTURE as x86, so this second
                // variable, which WOW64 sets to the real architecture such as AMD64, decides
                // whether the Wow6432Node paths apply.
                string pw6432 = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
                // nullまたはX86の場合 32bit
                if (pw6432 == null || pw6432.ToUpper().Equals("X86"))
                {
                    // Both variables are x86 or missing, which means a genuine 32-bit system, so
                    // all three paths use the plain SOFTWARE branch.
                    this.REG_KEY = this.REG_KEY_32BIT;
                    this.REG_DEFAULT_KEY = this.REG_DEFAULT_KEY_32BIT;
                    this.REG_KEY_RECENTFILELIST = this.REG_KEY_RECENTFILELIST_32BIT;
                }
                // nullまたはX86以外の場合 64bit
                else
                {
                    // Example: PROCESSOR_ARCHITECTURE=x86 with PROCESSOR_ARCHITEW6432=AMD64 lands
                    // here, so the three readonly fields take their Wow6432Node variants.
                    this.REG_KEY = this.REG_KEY_64BIT;
                    this.REG_DEFAULT_KEY = this.REG_DEFAULT_KEY_64BIT;
                    this.REG_KEY_RECENTFILELIST = this.REG_KEY_RECENTFILELIST_64BIT;
                }
            }
            // nullまたはX86以外の場合 64bit
            else
            {
                // A process reporting AMD64, or any value other than x86, also uses the
                // Wow6432Node paths. Every branch assigns all three fields because readonly fields
                // can only be set in the constructor.
                this.REG_KEY = this.REG_KEY_64BIT;
                this.REG_DEFAULT_KEY = this.REG_DEFAULT_KEY_64BIT;
                this.REG_KEY_RECENTFILELIST = this.REG_KEY_RECENTFILELIST_64BIT;
            }

            // Text settings start as empty strings, so their getters return "" rather than null
            // before anything is loaded; GetBaseSetting and GetDefaultRegValue replace them later.
            _appPath = "";
            _logTime = "";
            _logLevel = "";

            _modelId = "";
            // Array-valued defaults start as null rather than as empty arrays. They stay null
            // until GetDefaultRegValue splits the registry strings into them or
            // SetDefaultValuesWithoutValidation assigns arrays from its source.
            _modelDefaultType = null;
            _mailAddress = "";
            _iFaxAddress = "";
            _transSvcStr1 = "";
            _transSvcStr2 = "";
            _iFaxMode = "";
            _iFaxDirectMode = "";
            _bwPaperSize = null;
            _bwCompressionType = null;
            _bwResolution = null;

            // Fax defaults start empty and are later loaded from registry values such as dialdata,
            // faxsub and faxpwd, each validated as it is read.
            _dialData = "";
            _faxSub = "";
            _faxPwd = "";
            _txStartSpeed = "";
            _comMode = "";
            _faxProtocol = "";
            _lineSelect = "";
            _comProtocol = "";

            // File-send defaults start empty; GetDefaultRegValue loads them from the filepath,
            // fileprotocol, filehost, fileuser, filepwd and pwdInputFlag values.
            _fileHost = "";
            _filePath = "";
            _fileProtocol = "";
            _fileUser = "";
            _filePwd = "";
            _pwdInputFlag = "";

            _eMailPartial = "";
            _iFaxPartial = "";
            _iFaxClReception = "";
            _clPaperSize = null;
            _clResolution = null;

            // The access code starts as null, unlike the neighbouring strings. GetDefaultRegValue
            // accepts an empty stored value, but a non-empty one must be numeric.
            _accessCode = null;

            // Internet-fax values mirror the fax block above and are loaded from registry value
            // names that carry an _ip suffix.
            _dialData_ip = "";
            _faxSub_ip = "";
            _faxPwd_ip = "";
            _txStartSpeed_ip = "";
            _comMode_ip = "";
            _faxProtocol_ip = "";
            _lineSelect_ip = "";
            _comProtocol_ip = "";
            _uriFlag_ip = "";
            _uriComMode_ip = "";
            _uri_ip = "";
			
			// Stays empty until GetMachineGroup() fills it; if the lookup methods run first they
			// return null or an empty list.
			_machineGroupSetting = new Dictionary<string, MachineGroupInfo>();
        }

        #region メンバ変数

        /// <summary>
        /// [_appPath] アプリケーションパス
        /// </summary>
        private string _appPath;
        /// <summary>
        /// Has a public setter, unlike most properties here. GetBaseSetting overwrites the backing
        /// field from the application base directory, and every path built in this class reads
        /// _appPath directly.
        /// </summary>
        public string AppPath
        {
            get { return _appPath; }
            set { _appPath = value; }
        }

        #region base setting

        /// <summary>
        /// [_logTime] ログ有効期間(lower=0, upper=99)
        /// </summary>
        private string _logTime;
        /// <summary>
        /// Loaded as text by GetLogSettingFromIni after a numeric range check against
        /// CommonUtil.LOGTIME_MAX; UpdateFile writes this value back to the Log section of the
        /// settings file.
        /// </summary>
        public string LogTime
        {
            get { return _logTime; }
            private set { _logTime = value; }
        }

        /// <summary>
        /// [_logLevel] ログレベル(lower=0,upper=99)
        /// </summary>
        private string _logLevel;
        /// <summary>
        /// Checked against CommonUtil.LOGLEVEL_MAX when loaded. UpdateFile does not write it back,
        /// so of the two log settings only LogTime round-trips to the file.
        /// </summary>
        public string LogLevel
        {
            get { return _logLevel; }
            private set { _logLevel = value; }
        }

        #endregion

        #region default setting
        /*
         * レジストリに格納したデフォルト値を取得。
         * レジストリアクセスを繰り返さないように、 adsToolメインクラス(AddressEditor.cs)のフィールドとして保持。
         */

        /// <summary>
        /// [_modelId] 対象機種ID(lower=0, upper=65535)
        /// </summary>
        private string _modelId;
        /// <summary>
        /// Private setters like this one are called only by SetDefaultValuesWithoutValidation.
        /// GetDefaultRegValue bypasses them and writes the backing fields through out arguments.
        /// </summary>
        public string ModelId
        {
            get { return _modelId; }
            private set { _modelId = value; }
        }
        /// <summary>
        /// [_modelDefaultType] 対象機種のデフォルトタイプ(カンマ区切り)
        /// </summary>
        public string[] _modelDefaultType;
        /// <summary>
        /// Built by CommonUtil.SplitComma from the registry text and joined again with
        /// CreateCommaString when saved, so the array must stay in a form that survives that split
        /// and join.
        /// </summary>
        public string[] ModelDefaultType
        {
            get { return _modelDefaultType; }
            private set { _modelDefaultType = value; }
        }
        /// <summary>
        /// [_mailAddress] E-Mail時のセンダアドレス
        /// </summary>
        private string _mailAddress;
        /// <summary>
        /// On load the address passes ChkString and then a byte-length check with 0 as the lower
        /// argument and REG_DEFAULT_MAILADDRESS_MAXBYTES as the upper one, so an empty sender
        /// address is accepted.
        /// </summary>
        public string MailAddress
        {
            get { return _mailAddress; }
            private set { _mailAddress = value; }
        }
        /// <summary>
        /// [_iFaxAddress] ｉFAX時のセンダアドレス
        /// </summary>
        private string _iFaxAddress;
        /// <summary>
        /// Validated like MailAddress but against REG_DEFAULT_IFAXADDRESS_MAXBYTES, and stored
        /// under the registry name ifaxaddress.
        /// </summary>
        public string IFaxAddress
        {
            get { return _iFaxAddress; }
            private set { _iFaxAddress = value; }
        }
        /// <summary>
        /// [_transSvcStr1] 送信ドメイン名1
        /// </summary>
        private string _transSvcStr1;
        /// <summary>
        /// Each domain name has its own byte limit, REG_DEFAULT_TRANSSVCSTR1_MAXBYTES and
        /// REG_DEFAULT_TRANSSVCSTR2_MAXBYTES, applied after ChkString on load.
        /// </summary>
        public string TransSvcStr1
        {
            get { return _transSvcStr1; }
            private set { _transSvcStr1 = value; }
        }
        /// <summary>
        /// [_transSvcStr2] 送信ドメイン名2
        /// </summary>
        private string _transSvcStr2;
        public string TransSvcStr2
        {
            get { return _transSvcStr2; }
            private set { _transSvcStr2 = value; }
        }
        /// <summary>
        /// [_iFaxMode] iFAXモード(Direct/SMTP)
        /// </summary>
        private string _iFaxMode;
        /// <summary>
        /// Stored as a DWORD in the registry and held here as text. On load the text must match a
        /// member of CommonUtil.RegDwIFaxMode, and IFaxDirectMode is checked against the same enum.
        /// </summary>
        public string IFaxMode
        {
            get { return _iFaxMode; }
            private set { _iFaxMode = value; }
        }
        /// <summary>
        /// [_iFaxDirectMode] iFAXダイレクトモード(TIFF/JPEG)
        /// </summary>
        private string _iFaxDirectMode;
        public string IFaxDirectMode
        {
            get { return _iFaxDirectMode; }
            private set { _iFaxDirectMode = value; }
        }
        /// <summary>
        /// [_bwPaperSize] 自分の原稿サイズ(複数指定可、'+'区切り)
        /// </summary>
        private string[] _bwPaperSize;
        /// <summary>
        /// Loaded only when the stored text starts with A4: "A4+B4" passes, while "B4+A4" fails the
        /// whole load. The array is saved back with CreatePlusString.
        /// </summary>
        public string[] BwPaperSize
        {
            get { return _bwPaperSize; }
            private set { _bwPaperSize = value; }
        }
        /// <summary>
        /// [_bwCompressionType] 自分の原稿圧縮形式(複数指定可、'+'区切り)
        /// </summary>
        private string[] _bwCompressionType;
        /// <summary>
        /// The stored text must start with MH, or GetDefaultRegValue returns false for the whole
        /// set of defaults.
        /// </summary>
        public string[] BwCompressionType
        {
            get { return _bwCompressionType; }
            private set { _bwCompressionType = value; }
        }
        /// <summary>
        /// [_bwResolution] 自分の原稿画素密度(複数指定可、'+'区切り)
        /// </summary>
        private string[] _bwResolution;
        /// <summary>
        /// The stored text must begin with the literal prefix 21+22, or loading fails.
        /// </summary>
        public string[] BwResolution
        {
            get { return _bwResolution; }
            private set { _bwResolution = value; }
        }
        /// <summary>
        /// [_dialData] ダイヤル(空文字または空白を含まない文字列、1文字目が'+'の場合は連続ポーズ)
        /// </summary>
        private string _dialData;
        /// <summary>
        /// Checked on load by CommonUtil.ValidateRegSzDialdata and saved as a registry string
        /// value.
        /// </summary>
        public string DialData
        {
            get { return _dialData; }
            private set { _dialData = value; }
        }
        /// <summary>
        /// [_faxSub] 中継送信管理番号(0～9999)
        /// </summary>
        private string _faxSub;
        /// <summary>
        /// Must pass both the byte limit REG_DEFAULT_FAXSUB_MAXBYTES and CommonUtil.ChkPass on
        /// load; FaxSub_ip goes through the same two checks.
        /// </summary>
        public string FaxSub
        {
            get { return _faxSub; }
            private set { _faxSub = value; }
        }
        /// <summary>
        /// [_faxPwd] 中継送信パスコード(0～9999)
        /// </summary>
        private string _faxPwd;
        public string FaxPwd
        {
            get { return _faxPwd; }
            private set { _faxPwd = value; }
        }
        /// <summary>
        /// [_txStartSpeed] 送信開始速度(2400|4800|9600|14400|33600)
        /// </summary>
        private string _txStartSpeed;
        /// <summary>
        /// Stored as a string, not a DWORD, and checked against the candidate list
        /// CommonUtil.RegSzTxStartSpeed.
        /// </summary>
        public string TxStartSpeed
        {
            get { return _txStartSpeed; }
            private set { _txStartSpeed = value; }
        }
        /// <summary>
        /// [_comMode] 通信モード(ECM/標準)
        /// </summary>
        private string _comMode;
        /// <summary>
        /// A DWORD setting kept as text; it must match CommonUtil.RegDwComMode when loaded, and
        /// ComMode_ip uses the same enum.
        /// </summary>
        public string ComMode
        {
            get { return _comMode; }
            private set { _comMode = value; }
        }
        /// <summary>
        /// [_faxProtocol] FAXプロトコル方式(G3/G4)
        /// </summary>
        private string _faxProtocol;
        public string FaxProtocol
        {
            get { return _faxProtocol; }
            private set { _faxProtocol = value; }
        }
        /// <summary>
        /// [_lineSelect] 選択回線(内線/外線/自動)
        /// </summary>
        private string _lineSelect;
        public string LineSelect
        {
            get { return _lineSelect; }
            private set { _lineSelect = value; }
        }
        /// <summary>
        /// [_comProtocol] 通信プロトコル(TEL_G3/ISDN/LAN)
        /// </summary>
        private string _comProtocol;
        /// <summary>
        /// Matched against CommonUtil.RegDwComProtocol on load and read from the registry name
        /// comprotocol.
        /// </summary>
        public string ComProtocol
        {
            get { return _comProtocol; }
            private set { _comProtocol = value; }
        }
        /// <summary>
        /// [_uriFlag] URIを使用する/しない(0/1)
        /// </summary>
        private string _uriFlag;
        /// <summary>
        /// The constructor does not assign this field, so it and the Uri and UriComMode fields stay
        /// null until GetDefaultRegValue runs. A uriflag value that cannot be read becomes "0"
        /// instead of failing the load. SetDefaultValuesWithoutValidation leaves all three
        /// unchanged because the source interface has no matching members.
        /// </summary>
        public string UriFlag
        {
            get { return _uriFlag; }
            private set { _uriFlag = value; }
        }
        /// <summary>
        /// [_uri] URIを使用する場合に格納するURIテキスト(空も可能、基本的にはメールアドレスと同じ形式)
        /// </summary>
        private string _uri;
        /// <summary>
        /// Checked with ChkString and the byte limit REG_DEFAULT_URI_MAXBYTES. Unlike uriflag, a
        /// missing uri value fails the load.
        /// </summary>
        public string Uri
        {
            get { return _uri; }
            private set { _uri = value; }
        }
        /// <summary>
        /// [_uriComMode] URIを使用する場合の通信モード(AUTO/ECM/標準)
        /// </summary>
        private string _uriComMode;
        public string UriComMode
        {
            get { return _uriComMode; }
            private set { _uriComMode = value; }
        }
        /// <summary>
        /// [_fileHost] ホスト名
        /// </summary>
        private string _fileHost;
        /// <summary>
        /// Limited to REG_DEFAULT_FILEHOST_MAXBYTES on load and saved as a string value under
        /// filehost.
        /// </summary>
        public string FileHost
        {
            get { return _fileHost; }
            private set { _fileHost = value; }
        }
        /// <summary>
        /// [_filePath] ファイルパス
        /// </summary>
        private string _filePath;
        public string FilePath
        {
            get { return _filePath; }
            private set { _filePath = value; }
        }
        /// <summary>
        /// [_fileProtocol] プロトコル(FTP/NCP/WebDAV/WebDAV(SSL))
        /// </summary>
        private string _fileProtocol;
        /// <summary>
        /// Text form of a DWORD that must match CommonUtil.RegDwFileProtocol.
        /// </summary>
        public string FileProtocol
        {
            get { return _fileProtocol; }
            private set { _fileProtocol = value; }
        }
        /// <summary>
        /// [_fileUser] ユーザー名
        /// </summary>
        private string _fileUser;
        public string FileUser
        {
            get { return _fileUser; }
            private set { _fileUser = value; }
        }
        /// <summary>
        /// [_filePwd] 端末内パスワード
        /// </summary>
        private string _filePwd;
        /// <summary>
        /// Loaded and saved as a registry string like the other file-send values; on load it also
        /// passes ChkString before its byte-length check.
        /// </summary>
        public string FilePwd
        {
            get { return _filePwd; }
            private set { _filePwd = value; }
        }
        /// <summary>
        /// [_pwdInputFlag] パスワード入力区分
        /// </summary>
        private string _pwdInputFlag;
        /// <summary>
        /// Falls back to "0" when the registry value is missing, and must then match
        /// CommonUtil.RegDwPwdInputFlag.
        /// </summary>
        public string PwdInputFlag
        {
            get { return _pwdInputFlag; }
            private set { _pwdInputFlag = value; }
        }
        /// <summary>
        /// [_eMailPartial] メール送信部分操作制限(取得結果のみ、有無フラグ)
        /// </summary>
        private string _eMailPartial;
        /// <summary>
        /// Defaults to "0" when missing, as do IFaxPartial and IFaxClReception; each is then
        /// matched against its own enum.
        /// </summary>
        public string EMailPartial
        {
            get { return _eMailPartial; }
            private set { _eMailPartial = value; }
        }
        /// <summary>
        /// [_iFaxPartial] iFAX送信部分操作制限(取得結果のみ、有無フラグ)
        /// </summary>
        private string _iFaxPartial;
        public string IFaxPartial
        {
            get { return _iFaxPartial; }
            private set { _iFaxPartial = value; }
        }
        /// <summary>
        /// [_iFaxClReception] ｉFAX中継配布用(取得結果のみ、有無フラグ)
        /// </summary>
        private string _iFaxClReception;
        public string IFaxClReception
        {
            get { return _iFaxClReception; }
            private set { _iFaxClReception = value; }
        }
        /// <summary>
        /// [_clPaperSize] iFAX中継配布時の原稿サイズ(取得結果のみ)
        /// </summary>
        private string[] _clPaperSize;
        /// <summary>
        /// When the value is missing or empty, loading substitutes A4 before the prefix check, so
        /// an absent value yields that default instead of a failure.
        /// </summary>
        public string[] ClPaperSize
        {
            get { return _clPaperSize; }
            private set { _clPaperSize = value; }
        }
        /// <summary>
        /// [_clResolution] iFAX中継配布時の原稿画素密度(取得結果のみ)
        /// </summary>
        private string[] _clResolution;
        /// <summary>
        /// Uses the same fallback pattern, with 11 serving both as the substitute and as the
        /// required prefix.
        /// </summary>
        public string[] ClResolution
        {
            get { return _clResolution; }
            private set { _clResolution = value; }
        }
        /// <summary>
        /// [_accessCode] アクセスコード(アクセスコードの階層も管理するため、文字列として扱う、NULL可)
        /// </summary>
        private string _accessCode;
        /// <summary>
        /// When non-empty, the text must pass CommonUtil.ChkNumeric and fit within
        /// REG_DEFAULT_ACCESSCODE_MAXBYTES.
        /// </summary>
        public string AccessCode
        {
            get { return _accessCode; }
            private set { _accessCode = value; }
        }
        /// <summary>
        /// [_dialData_ip] インターネットファクス時のダイヤル(空文字または空白を含まない文字列、1文字目が'+'の場合は連続ポーズ)
        /// </summary>
        private string _dialData_ip;
        /// <summary>
        /// Validated with ValidateRegSzDialdata like DialData, but read from the dialdata_ip value.
        /// </summary>
        public string DialData_ip
        {
            get { return _dialData_ip; }
            private set { _dialData_ip = value; }
        }
        /// <summary>
        /// [_faxSub_ip] インターネットファクス時の中継送信管理番号(0～9999)
        /// </summary>
        private string _faxSub_ip;
        public string FaxSub_ip
        {
            get { return _faxSub_ip; }
            private set { _faxSub_ip = value; }
        }
        /// <summary>
        /// [_faxPwd_ip] インターネットファクス時の中継送信パスコード(0～9999)
        /// </summary>
        private string _faxPwd_ip;
        public string FaxPwd_ip
        {
            get { return _faxPwd_ip; }
            private set { _faxPwd_ip = value; }
        }
        /// <summary>
        /// [_txStartSpeed_ip] インターネットファクス時の送信開始速度(2400|4800|9600|14400|33600)
        /// </summary>
        private string _txStartSpeed_ip;
        public string TxStartSpeed_ip
        {
            get { return _txStartSpeed_ip; }
            private set { _txStartSpeed_ip = value; }
        }
        /// <summary>
        /// [_comMode_ip] インターネットファクス時の通信モード(ECM/標準)
        /// </summary>
        private string _comMode_ip;
        public string ComMode_ip
        {
            get { return _comMode_ip; }
            private set { _comMode_ip = value; }
        }
        /// <summary>
        /// [_faxProtocol_ip] インターネットファクス時のFAXプロトコル方式(G3/G4)
        /// </summary>
        private string _faxProtocol_ip;
        public string FaxProtocol_ip
        {
            get { return _faxProtocol_ip; }
            private set { _faxProtocol_ip = value; }
        }
        /// <summary>
        /// [_lineSelect_ip] インターネットファクス時の選択回線(内線/外線/自動)
        /// </summary>
        private string _lineSelect_ip;
        public string LineSelect_ip
        {
            get { return _lineSelect_ip; }
            private set { _lineSelect_ip = value; }
        }
        /// <summary>
        /// [_comProtocol_ip] インターネットファクス時の通信プロトコル(TEL_G3/ISDN/LAN)
        /// </summary>
        private string _comProtocol_ip;
        public string ComProtocol_ip
        {
            get { return _comProtocol_ip; }
            private set { _comProtocol_ip = value; }
        }
        /// <summary>
        /// [_uriFlag_ip] インターネットファクス時のURIを使用する/しない(0/1)
        /// </summary>
        private string _uriFlag_ip;
        /// <summary>
        /// Falls back to "0" like UriFlag. Unlike UriFlag, this field and the other _ip URI values
        /// are copied by SetDefaultValuesWithoutValidation.
        /// </summary>
        public string UriFlag_ip
        {
            get { return _uriFlag_ip; }
            private set { _uriFlag_ip = value; }
        }
        /// <summary>
        /// [_uri_ip] インターネットファクス時のURIを使用する場合に格納するURIテキスト(空も可能、基本的にはメールアドレスと同じ形式)
        /// </summary>
        private string _uri_ip;
        public string Uri_ip
        {
            get { return _uri_ip; }
            private set { _uri_ip = value; }
        }
        /// <summary>
        /// [_uriComMode_ip] インターネットファクス時のURIを使用する場合の通信モード(AUTO/ECM/標準)
        /// </summary>
        private string _uriComMode_ip;
        public string UriComMode_ip
        {
            get { return _uriComMode_ip; }
            private set { _uriComMode_ip = value; }
        }

        #endregion

        #region machine group setting

        /// <summary>
        /// [_machineGroupSetting] 機種グループごとの情報（現在の機種グループの情報を一覧で保持）
        /// </summary>
        private Dictionary<string, MachineGroupInfo> _machineGroupSetting;

        /// <summary>
        /// [getMachineGroup] 機種グループ情報の設定
        /// </summary>
        public void GetMachineGroup()
        {
            // Throws rather than returning false, so callers must handle AddressEditorException;
            // the catch below only logs and rethrows. Groups parsed before a failing entry stay in
            // _machineGroupSetting. Calling this again on the same instance re-adds the same IDs,
            // which makes Dictionary.Add throw inside LoadMachineGroupFormat and surfaces here as
            // error 9005.
            try
            {
                // Depends on GetBaseSetting having set _appPath. While _appPath is still "", this
                // is a bare file name resolved against the current directory.
                string iniPath = this._appPath + this.SETTING_FILENAME;

                if (!File.Exists(iniPath))
                {
                    //ファイルが存在しない場合は異常
                    throw new AddressEditorException(9004);
                }

                //機種グループ一覧を取得
                string[] groupInfo = null;
                // Fetches every line of the Name section as raw name=ID text. A read failure is
                // reported with the same code as a missing file.
                if (!CommonUtil.GetIniFileValueSection("Name", iniPath, out groupInfo))
                {
                    throw new AddressEditorException(9004);
                }


                //機種グループ情報格納ループ
                foreach (string strLine in groupInfo)
                {
                    //以下機種グループ一行の処理

                    //機種グループの名称とIDの分離
                    int intIndex = strLine.IndexOf('=');
                    // IndexOf returns -1 for a line without '=' and 0 for a line that starts with
                    // it. Neither gives a usable name, so anything below 1 is rejected.
                    if (intIndex < 1)
                    {
                        throw new AddressEditorException(9004);
                    }
                    // Splits at the first '=' only. For example, "Model A=G01" gives the name
                    // "Model A" and the ID "G01", and any later '=' signs stay part of the ID.
                    string strName = strLine.Substring(0, intIndex);
                    string strId = strLine.Substring(intIndex + 1);
                    // A line such as "Model A=" has a name but no ID and is rejected, because the
                    // ID is the key for every later lookup in the settings file and the
                    // dictionary.
                    if (string.IsNullOrEmpty(strId))
                    {
                        throw new AddressEditorException(9004);
                    }

                    //機種グループ情報をセット

                    MachineGroupInfo mgInfo = new MachineGroupInfo();

                    //名称とID
                    mgInfo.MachineGroupName = strName;
                    mgInfo.MachineGroupId = strId;

                    //対象アドレスタイプ
                    mgInfo.AddressType = this.GetSettingList("Type", strId, iniPath);
                    // Type and DefaultType are read from sections named after the setting, using
                    // the group ID as the key, and are split on commas by GetSettingList. A null
                    // result means the key was missing or unreadable.
                    if (mgInfo.AddressType == null || mgInfo.AddressType.Length < 1)
                    {
                        throw new AddressEditorException(9004);
                    }

                    //初期表示タイプ
                    mgInfo.DefaultAddressType = this.GetSettingList("DefaultType", strId, iniPath);
                    if (mgInfo.DefaultAddressType == null || mgInfo.DefaultAddressType.Length < 1)
                    {
                        throw new AddressEditorException(9004);
                    }

                    //最大アドレス件数
                    string[] addressMax = this.GetSettingList("MaxAddressCount", strId, iniPath);
                    // Exactly six comma-separated counts are required; five or seven entries fail.
                    // The numeric check covers only the first two entries, and the other four are
                    // stored as read.
                    if (addressMax == null || addressMax.Length != 6 ||
                       !CommonUtil.ChkNumeric(addressMax[0]) || !CommonUtil.ChkNumeric(addressMax[1]))
                    {
                        throw new AddressEditorException(9004);
                    }
                    mgInfo.MaxAddressCount = addressMax[0];
                    mgInfo.MaxAddressCountOneTouch = addressMax[1];
                    mgInfo.MaxAddressCountPersonal = addressMax[2];
                    mgInfo.MaxAddressCountPersonalMember = addressMax[3];
                    mgInfo.MaxAddressCountUserGroup = addressMax[4];
                    mgInfo.MaxAddressCountUserGroupMember = addressMax[5];

                    //機種グループ形式ファイルパス
                    string fileInfo = null;
                    // The read's return value is not checked here. Only fileInfo is tested, and a
                    // null or empty path is rejected.
                    CommonUtil.GetIniFileValue("File", strId, iniPath, out fileInfo);
                    if (string.IsNullOrEmpty(fileInfo))
                    {
                        throw new AddressEditorException(9004);
                    }
                    // This path is relative to the application path; GetMachineGroupFormat
                    // prefixes it with _appPath to open the group's data file.
                    mgInfo.FilePath = fileInfo;

                    //機種グループ形式ファイルから情報取得
                    if (!this.LoadMachineGroupFormat(mgInfo))
                    {
                        // A data file that is missing or fails any attribute check surfaces as
                        // 9005, distinct from the 9004 used for faults in the settings file
                        // itself.
                        throw new AddressEditorException(9005);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs under this method's name and rethrows the original exception, so an
                // AddressEditorException keeps its code for the caller.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetMachineGroup");
                throw;
            }
        }

        /// <summary>
        /// [LoadMachineGroupFormat] 指定機種グループの情報取得
        /// </summary>
        /// <param name="mgInfo">機種グループ情報</param>
        /// <returns></returns>
        private bool LoadMachineGroupFormat(MachineGroupInfo mgInfo)
        {
            // Parses the group's data file into mgInfo, then registers the group under its ID. The
            // group is added only after parsing succeeds, so a half-filled group never enters the
            // dictionary. A duplicate ID makes Dictionary.Add throw ArgumentException, which the
            // catch turns into false.
            try
            {
                //指定機種グループ情報設定
                if (!this.GetMachineGroupFormat(mgInfo))
                {
                    return false;
                }

                this._machineGroupSetting.Add(mgInfo.MachineGroupId, mgInfo);
            }
            catch (Exception ex)
            {
                // Every exception, including a duplicate key, is logged and reported as false; the
                // caller converts that into error 9005.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "LoadMachineGroupFormat");
                return false;
            }
            return true;
        }

        /// <summary>
        /// [GetSettingList] 機種グループ形式ファイル情報取得（リスト）
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="groupId">グループID</param>
        /// <param name="iniPath">設定ファイルパス</param>
        /// <returns>取得値</returns>
        private string[] GetSettingList(string section, string groupId, string iniPath)
        {
            string remoteSetting;
            string[] splitData;

            try
            {
                remoteSetting = null;
                splitData = new string[] { "," };
                CommonUtil.GetIniFileValue(section, groupId, iniPath, out remoteSetting);
                // Split with StringSplitOptions.None keeps empty fields: "1,,3" yields three
                // entries, and an empty string yields one empty entry, so a successful result is
                // never a zero-length array. A null remoteSetting makes Split throw, and the catch
                // turns that into a null return, which callers treat as a missing setting.
                return remoteSetting.Split(splitData, StringSplitOptions.None);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// [GetMachineGroupFormat] 機種グループ個別情報格納
        /// </summary>
        /// <param name="mgInfo">機種グループ情報</param>
        private bool GetMachineGroupFormat(MachineGroupInfo mgInfo)
        {
            // Fills every format attribute of mgInfo from its data file in a fixed section order
            // and stops at the first attribute that cannot be read or validated. Because each step
            // returns false at once, mgInfo may already hold some attributes when parsing fails;
            // LoadMachineGroupFormat then leaves it out of the dictionary.
            try
            {
                string datPath = this._appPath + mgInfo.FilePath;

                // The data-file path comes from the File entry in the settings file, resolved
                // against _appPath; a missing file makes the whole group fail.
                if (!File.Exists(datPath))
                {
                    //ファイルが存在しない場合は異常
                    return false;
                }

                #region [固定属性] 機種グループ形式

                //文字コード(SJIS)
                mgInfo.CharSetSJIS = GetMachineGroupFormatValue("Common", "CharSet:SJIS", datPath, false, false, false);
                // Fixed attributes call GetMachineGroupFormatValue with all three flags false, so
                // the stored value must be exactly -1 or 1. -1 marks the attribute unavailable
                // (Enable 0), 1 marks it available with MaxLength 1, and anything else fails the
                // group.
                if (mgInfo.CharSetSJIS == null)
                {
                    return false;
                }

                //文字コード(UTF-8)
                mgInfo.CharSetUTF8 = GetMachineGroupFormatValue("Common", "CharSet:UTF-8", datPath, false, false, false);
                if (mgInfo.CharSetUTF8 == null)
                {
                    return false;
                }

                //SubAddressBook名属性(fixed, max=11)
                mgInfo.SubAddressBookName = GetMachineGroupFormatValue("Common", "SubAddressBookName", datPath, false, false, false);
                if (mgInfo.SubAddressBookName == null)
                {
                    return false;
                }
                #endregion

                #region [可変属性] 機種グループ形式

                //VerType形式(レジストリの値：DataBase Version)
                string strVerType;
                // DBVersion is read directly instead of through GetMachineGroupFormatValue, and a
                // bad or missing value does not fail the group.
                CommonUtil.GetIniFileValue("Common", "DBVersion", datPath, out strVerType);
                // Accepts a hex value between CommonUtil.DBVERSION_MIN and int.MaxValue. Any other
                // text, including the result of a failed read, leaves DBVersion stored as an empty
                // string.
                if (!CommonUtil.ChkHexValue(strVerType, 1, CommonUtil.DBVERSION_MIN, int.MaxValue))
                {
                    strVerType = string.Empty;
                }
                mgInfo.DBVersion = strVerType;

                //サブアドレス帳名属性(cn,char,max=11,min=1)
                mgInfo.Cn = GetMachineGroupFormatValue("Common", "cn", datPath, false, true, true);
                // Variable attributes pass charTypeFlag and lengthFlag as true. The value is a
                // maximum length such as 11, and a companion key named cn-2 supplies the
                // character-type bit mask unless the length is -1.
                if (mgInfo.Cn == null)
                {
                    return false;
                }

                //サブアドレス帳名_読み属性(cnread,char,max=8,min=1)
                mgInfo.Cnread = GetMachineGroupFormatValue("Common", "cnread", datPath, false, true, true);
                if (mgInfo.Cnread == null)
                {
                    return false;
                }

                //登録名略名（サブアドレス帳名）(cnshort,char,max=14,min=1)
                mgInfo.Cnshort = GetMachineGroupFormatValue("Common", "cnshort", datPath, false, true, true);
                if (mgInfo.Cnshort == null)
                {
                    return false;
                }

                //アクセスコード属性(accesscode,char,max=8,min=1)
                mgInfo.Accesscode = GetMachineGroupFormatValue("Common", "accesscode", datPath, false, true, true);
                if (mgInfo.Accesscode == null)
                {
                    return false;
                }

                //ログイン名(loginusername,char,max=64,min=1)
                mgInfo.LoginUserName = GetMachineGroupFormatValue("Common", "loginusername", datPath, false, true, true);
                if (mgInfo.LoginUserName == null)
                {
                    return false;
                }

                //ドメイン名(logindomainname,char,max=64,min=1)
                mgInfo.LoginDomainName = GetMachineGroupFormatValue("Common", "logindomainname", datPath, false, true, true);
                if (mgInfo.LoginDomainName == null)
                {
                    return false;
                }

                //アドレス帳名(addressbookname,char,max=64,min=1)
                mgInfo.AddressBookName = GetMachineGroupFormatValue("Common", "addressbookname", datPath, false, true, true);
                if (mgInfo.AddressBookName == null)
                {
                    return false;
                }

                //グループ名(usergroupname,char,max=64,min=1)
                mgInfo.UserGroupName = GetMachineGroupFormatValue("Common", "usergroupname", datPath, false, true, true);
                if (mgInfo.UserGroupName == null)
                {
                    return false;
                }

                //個人ID(personalid,char,max=64,min=1)
                mgInfo.PersonalID = GetMachineGroupFormatValue("Common", "personalid", datPath, false, true, true);
                if (mgInfo.PersonalID == null)
                {
                    return false;
                }

                //既定の読みの表記言語(cnreadLang)
                mgInfo.Cnreadlang = GetMachineGroupFormatValue("Common", "cnreadlang", datPath, false, false, false);
                // Read as a fixed -1 or 1 flag with no character type, unlike the other Common
                // name attributes.
                if (mgInfo.Cnreadlang == null)
                {
                    return false;
                }

                /*
                 * email
                 */
                //センダアドレス属性(Mailaddress,char,max=80,min=1)
                mgInfo.Mailaddress = GetMachineGroupFormatValue("email", "mailaddress", datPath, false, true, true);
                // The email and ifax sections both use the key mailaddress; the section name keeps
                // them apart, storing them in Mailaddress and MailaddressIfax respectively.
                if (mgInfo.Mailaddress == null)
                {
                    return false;
                }
                //メール送信部分操作制限
                mgInfo.Enablepartial = GetMachineGroupFormatValue("email", "enablepartial", datPath, 
                    true, false, false);
                // With defFlag true, an empty value stands for -1, so a data file may leave
                // enablepartial blank and the attribute is simply disabled; a missing key still
                // fails.
                if (mgInfo.Enablepartial == null)
                {
                    return false;
                }

                /*
                 * ifax
                 */
                //センダアドレス(mailaddress,char,max=80,min=1)
                mgInfo.MailaddressIfax = GetMachineGroupFormatValue("ifax", "mailaddress", datPath, false, true, true);
                if (mgInfo.MailaddressIfax == null)
                {
                    return false;
                }

                //送信ドメイン名1(transsvcstr1,char,max=64,min=1)
                mgInfo.Transsvcstr1 = GetMachineGroupFormatValue("ifax", "transsvcstr1", datPath, false, true, true);
                if (mgInfo.Transsvcstr1 == null)
                {
                    return false;
                }

                //送信ドメイン名2(transsvcstr2,char,max=64,min=1)
                mgInfo.Transsvcstr2 = GetMachineGroupFormatValue("ifax", "transsvcstr2", datPath, false, true, true);
                if (mgInfo.Transsvcstr2 == null)
                {
                    return false;
                }

                //iFAXモード(ifaxmode)
                mgInfo.Ifaxmode = GetMachineGroupFormatValue("ifax", "ifaxmode", datPath, false, false, false);
                if (mgInfo.Ifaxmode == null)
                {
                    return false;
                }

                //iFAXダイレクトモード(ifaxdirectmode)
                mgInfo.Ifaxdirectmode = GetMachineGroupFormatValue("ifax", "ifaxdirectmode", datPath, false, false, false);
                if (mgInfo.Ifaxdirectmode == null)
                {
                    return false;
                }

                //原稿種別(documenttype)
                mgInfo.Documenttype = GetMachineGroupFormatValue("ifax", "documenttype", datPath, false, false, false);
                if (mgInfo.Documenttype == null)
                {
                    return false;
                }

                //自分の原稿サイズ(bwpapersize,csv,max=15,min=1)
                mgInfo.Bwpapersize = GetMachineGroupFormatValue("ifax", "bwpapersize", datPath, false, false, false);
                if (mgInfo.Bwpapersize == null)
                {
                    return false;
                }

                //自分の原稿圧縮形式(bwcompressiontype,csv,max=9,min=1)
                mgInfo.Bwcompressiontype = GetMachineGroupFormatValue("ifax", "bwcompressiontype", datPath, false, false, false);
                if (mgInfo.Bwcompressiontype == null)
                {
                    return false;
                }

                //自分の原稿画像モード(bwpixeltype,csv,max=15,min=1)
                mgInfo.Bwpixeltype = GetMachineGroupFormatValue("ifax", "bwpixeltype", datPath, false, false, false);
                if (mgInfo.Bwpixeltype == null)
                {
                    return false;
                }

                //自分の原稿ビット深度(bwbitsperpixel,csv,max=15,min=1)
                mgInfo.Bwbitsperpixel = GetMachineGroupFormatValue("ifax", "bwbitsperpixel", datPath, false, false, false);
                if (mgInfo.Bwbitsperpixel == null)
                {
                    return false;
                }

                //自分の原稿画素密度(bwresolution,csv,max=15,min=1)
                mgInfo.Bwresolution = GetMachineGroupFormatValue("ifax", "bwresolution", datPath, false, false, false);
                if (mgInfo.Bwresolution == null)
                {
                    return false;
                }
                //ｉFAX中継配布用
                mgInfo.Ifaxclreception = GetMachineGroupFormatValue("ifax", "ifaxclreception", datPath,
                    true, false, false);
                if (mgInfo.Ifaxclreception == null)
                {
                    return false;
                }
                // The relay-distribution attributes are read only when ifaxclreception came back
                // as 1. Otherwise the Cl* properties of mgInfo are not assigned here, and the data
                // file need not contain those keys.
                if (mgInfo.Ifaxclreception.Enable == 1)
                {
                    /*
                     *ifaxclreception==1場合のみ、中継配布時の属性を取得
                     */

                    //iFAX中継配布時の原稿サイズ(clpapersize,csv,max=15,min=1)
                    mgInfo.Clpapersize = GetMachineGroupFormatValue("ifax", "clpapersize", datPath, false, false, false);
                    if (mgInfo.Clpapersize == null)
                    {
                        return false;
                    }

                    //iFAX中継配布時の原稿圧縮形式(clcompressiontype,csv,max=9,min=1)
                    mgInfo.Clcompressiontype = GetMachineGroupFormatValue("ifax", "clcompressiontype", datPath, false, false, false);
                    if (mgInfo.Clcompressiontype == null)
                    {
                        return false;
                    }

                    //iFAX中継配布時の原稿画像モード(clpixeltype,csv,max=15,min=1)
                    mgInfo.Clpixeltype = GetMachineGroupFormatValue("ifax", "clpixeltype", datPath, false, false, false);
                    if (mgInfo.Clpixeltype == null)
                    {
                        return false;
                    }

                    //iFAX中継配布時の原稿ビット深度(clbitsperpixel,csv,max=15,min=1)
                    mgInfo.Clbitsperpixel = GetMachineGroupFormatValue("ifax", "clbitsperpixel", datPath, false, false, false);
                    if (mgInfo.Clbitsperpixel == null)
                    {
                        return false;
                    }

                    //iFAX中継配布時の原稿画素密度(clresolution,csv,max=15,min=1)
                    mgInfo.Clresolution = GetMachineGroupFormatValue("ifax", "clresolution", datPath, false, false, false);
                    if (mgInfo.Clresolution == null)
                    {
                        return false;
                    }
                }
                //ｉFAX送信部分操作制限
                mgInfo.EnablepartialIfax = GetMachineGroupFormatValue("ifax", "enablepartial", datPath, 
                    true, false, false);
                // Read after the relay block in both branches, so an ifax enablepartial entry is
                // required whether or not relay distribution is on.
                if (mgInfo.EnablepartialIfax == null)
                {
                    return false;
                }

                /*
                 * fax
                 */

                //ダイヤル(dialdata,char,max=128,min=0)
                mgInfo.Dialdata = GetMachineGroupFormatValue("fax", "dialdata", datPath, false, false, true);
                // Fax dial data, sub-address and password pass lengthFlag true but charTypeFlag
                // false, so any positive length becomes the maximum and no -2 key is read.
                if (mgInfo.Dialdata == null)
                {
                    return false;
                }

                //中継送信管理番号(sub,char,max=4,min=0)
                mgInfo.Sub = GetMachineGroupFormatValue("fax", "sub", datPath, false, false, true);
                if (mgInfo.Sub == null)
                {
                    return false;
                }

                //中継送信パスコード(pwd,char,max=4,min=0)
                mgInfo.Pwd = GetMachineGroupFormatValue("fax", "pwd", datPath, false, false, true);
                if (mgInfo.Pwd == null)
                {
                    return false;
                }

                //送信開始速度(txstartspeed,num,max=5,min=1)
                mgInfo.Txstartspeed = GetMachineGroupFormatValue("fax", "txstartspeed", datPath, false, false, false);
                // Read as a fixed -1 or 1 flag: with lengthFlag false, any other number fails the
                // group.
                if (mgInfo.Txstartspeed == null)
                {
                    return false;
                }

                //通信モード(commode,num,max=5,min=1)
                mgInfo.Commode = GetMachineGroupFormatValue("fax", "commode", datPath, false, false, false);
                if (mgInfo.Commode == null)
                {
                    return false;
                }

                //選択回線(lineselect,num,max=5,min=1)
                mgInfo.Lineselect = GetMachineGroupFormatValue("fax", "lineselect", datPath, false, false, false);
                if (mgInfo.Lineselect == null)
                {
                    return false;
                }

                //FAXプロトコル方式(faxprotocol,num,max=5,min=1)
                mgInfo.Faxprotocol = GetMachineGroupFormatValue("fax", "faxprotocol", datPath, false, false, false);
                if (mgInfo.Faxprotocol == null)
                {
                    return false;
                }

                //通信プロトコル(protocol,num,max=5,min=1)
                mgInfo.Protocol = GetMachineGroupFormatValue("fax", "protocol", datPath, false, false, false);
                if (mgInfo.Protocol == null)
                {
                    return false;
                }
                //URI有無
                mgInfo.UriFlag = GetMachineGroupFormatValue("fax", "uriflag", datPath, true, false, false);
                // The three URI attributes pass defFlag true, so a blank entry disables them
                // instead of failing. The uri entries in the fax and ipfax sections are the only
                // reads that set all three flags, which gives them a default, a free length and a
                // character-type key.
                if (mgInfo.UriFlag == null)
                {
                    return false;
                }
                //URI
                mgInfo.Uri = GetMachineGroupFormatValue("fax", "uri", datPath, true, true, true);
                if (mgInfo.Uri == null)
                {
                    return false;
                }
                //URI通信モード
                mgInfo.UriComMode = GetMachineGroupFormatValue("fax", "uricommode", datPath, true, false, false);
                if (mgInfo.UriComMode == null)
                {
                    return false;
                }
                /*
                 * remotefilesystem
                 */

                //ホスト名(url, char, max=255, min=1)
                mgInfo.UrlFile = GetMachineGroupFormatValueFile("remotefilesystem", "url", datPath);
                // remotefilesystem entries hold four comma-separated lengths instead of one.
                // GetMachineGroupFormatValueFile reads them into a four-element array, so url,
                // path, username and pwd each need both a value key and a -2 key with four
                // entries.
                if (mgInfo.UrlFile == null)
                {
                    return false;
                }

                //パス(path, char, max=255, min=1)
                mgInfo.PathFile = GetMachineGroupFormatValueFile("remotefilesystem", "path", datPath);
                if (mgInfo.PathFile == null)
                {
                    return false;
                }

                //ユーザー名(username, char, max=64, min=0)
                mgInfo.UsernameFile = GetMachineGroupFormatValueFile("remotefilesystem", "username", datPath);
                if (mgInfo.UsernameFile == null)
                {
                    return false;
                }

                //ユーザーパスワード(pwd, char, max=64, min=0)
                mgInfo.PwdFile = GetMachineGroupFormatValueFile("remotefilesystem", "pwd", datPath);
                if (mgInfo.PwdFile == null)
                {
                    return false;
                }

                //パスワード入力区分(pwdinputflag, num, max=5, min=1)
                mgInfo.PwdInputFlag = GetMachineGroupFormatValue("remotefilesystem", "pwdinputflag", datPath, false, false, false);
                // pwdinputflag sits in the same section but is a single -1 or 1 flag read through
                // the ordinary reader.
                if (mgInfo.PwdInputFlag == null)
                {
                    return false;
                }

                /*
                 * groupofids
                 */

                //最大メンバー数
                mgInfo.MaxMember = GetMachineGroupFormatValue("groupofids", "MaxMember", datPath, false, false, true);
                // MaxMember uses lengthFlag true, so its value is a positive count stored as
                // MaxLength; box and localprinter below are -1 or 1 flags.
                if (mgInfo.MaxMember == null)
                {
                    return false;
                }

                //ボックス
                mgInfo.Box = GetMachineGroupFormatValue("groupofids", "box", datPath, false, false, false);
                if (mgInfo.Box == null)
                {
                    return false;
                }

                //ローカルプリンタ
                mgInfo.Localprinter = GetMachineGroupFormatValue("groupofids", "localprinter", datPath, false, false, false);
                if (mgInfo.Localprinter == null)
                {
                    return false;
                }

                /*
                 * ipfax
                 */

                //ダイヤル(dialdata,char,max=128,min=0)
                mgInfo.Dialdata_ip = GetMachineGroupFormatValue("ipfax", "dialdata", datPath, false, false, true);
                // The ipfax section repeats the fax reads with identical flags, filling the _ip
                // attributes of mgInfo.
                if (mgInfo.Dialdata_ip == null)
                {
                    return false;
                }

                //中継送信管理番号(sub,char,max=4,min=0)
                mgInfo.Sub_ip = GetMachineGroupFormatValue("ipfax", "sub", datPath, false, false, true);
                if (mgInfo.Sub_ip == null)
                {
                    return false;
                }

                //中継送信パスコード(pwd,char,max=4,min=0)
                mgInfo.Pwd_ip = GetMachineGroupFormatValue("ipfax", "pwd", datPath, false, false, true);
                if (mgInfo.Pwd_ip == null)
                {
                    return false;
                }

                //送信開始速度(txstartspeed,num,max=5,min=1)
                mgInfo.Txstartspeed_ip = GetMachineGroupFormatValue("ipfax", "txstartspeed", datPath, false, false, false);
                if (mgInfo.Txstartspeed_ip == null)
                {
                    return false;
                }

                //通信モード(commode,num,max=5,min=1)
                mgInfo.Commode_ip = GetMachineGroupFormatValue("ipfax", "commode", datPath, false, false, false);
                if (mgInfo.Commode_ip == null)
                {
                    return false;
                }

                //選択回線(lineselect,num,max=5,min=1)
                mgInfo.Lineselect_ip = GetMachineGroupFormatValue("ipfax", "lineselect", datPath, false, false, false);
                if (mgInfo.Lineselect_ip == null)
                {
                    return false;
                }

                //FAXプロトコル方式(faxprotocol,num,max=5,min=1)
                mgInfo.Faxprotocol_ip = GetMachineGroupFormatValue("ipfax", "faxprotocol", datPath, false, false, false);
                if (mgInfo.Faxprotocol_ip == null)
                {
                    return false;
                }

                //通信プロトコル(protocol,num,max=5,min=1)
                mgInfo.Protocol_ip = GetMachineGroupFormatValue("ipfax", "protocol", datPath, false, false, false);
                if (mgInfo.Protocol_ip == null)
                {
                    return false;
                }
                //URI有無
                mgInfo.UriFlag_ip = GetMachineGroupFormatValue("ipfax", "uriflag", datPath, true, false, false);
                if (mgInfo.UriFlag_ip == null)
                {
                    return false;
                }
                //URI
                mgInfo.Uri_ip = GetMachineGroupFormatValue("ipfax", "uri", datPath, true, true, true);
                if (mgInfo.Uri_ip == null)
                {
                    return false;
                }
                //URI通信モード
                mgInfo.UriComMode_ip = GetMachineGroupFormatValue("ipfax", "uricommode", datPath, true, false, false);
                if (mgInfo.UriComMode_ip == null)
                {
                    return false;
                }

                #endregion

                // Reached only when every attribute has been read; LoadMachineGroupFormat adds the
                // group to the dictionary after this returns true.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as a failed parse instead of propagating, so
                // GetMachineGroup sees them only as error 9005.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetMachineGroupFormat");
                return false;
            }
        }

        /// <summary>
        /// [GetMachineGroupFormatValue] 機種グループ形式ファイルの値取得
        /// </summary>
        /// <param name="section">取得セクション</param>
        /// <param name="keyVal">取得キー</param>
        /// <param name="datPath">機種グループ形式ファイルのパス</param>
        /// <param name="defFlag">既定値サポートフラグ</param>
        /// <param name="charTypeFlag">文字種取得フラグ</param>
        /// <param name="lengthFlag">文字数指定フラグ</param>
        /// <returns>取得値</returns>
        private MachineGroupFormat GetMachineGroupFormatValue(string section, string keyVal, string datPath, bool defFlag, bool charTypeFlag, bool lengthFlag)
        {
            // Turns one data-file entry into a MachineGroupFormat. Trace with lengthFlag and
            // charTypeFlag true: "cn=11" gives Enable 1 and MaxLength 11, then cn-2=5 sets
            // CharAscii and CharSJIS. With lengthFlag false, the same 11 returns null. Every
            // failure yields null, which each caller treats as a reason to abandon the group.
            try
            {
                //取得値格納
                string lenVal;

                //読み込みNG
                if (!CommonUtil.GetIniFileValue(section, keyVal, datPath, out lenVal))
                {
                    return null;
                }

                //既定値サポートがある場合
                if (defFlag && lenVal.Equals(""))
                {
                    // Substituted only for an empty value that was read successfully. A missing
                    // key has already returned null above, so defFlag never rescues an absent
                    // entry.
                    lenVal = "-1";
                }

                //戻り値オブジェクト生成
                MachineGroupFormat mgFormat = new MachineGroupFormat();

                //文字数指定なしの属性は -1 または 1 のみ
                if (!lengthFlag && !lenVal.Equals("-1") && !lenVal.Equals("1"))
                {
                    // Flag-style attributes accept only the exact text -1 or 1, so "01" or " 1"
                    // fails here even though either would parse to 1.
                    return null;
                }

                //属性生成
                if (!this.SetAttrLen(mgFormat, int.Parse(lenVal)))
                {
                    // int.Parse throws on non-numeric text such as "abc", and the catch below
                    // turns that into null. A parsed 0, or anything below -1, makes SetAttrLen
                    // return false.
                    return null;
                }

                //文字種取得の場合
                if (!lenVal.Equals("-1"))
                {
                    // The character type is skipped for a disabled (-1) attribute, so a data file
                    // may omit the -2 key whenever the length is -1.
                    if (charTypeFlag)
                    {
                        // The companion key is the attribute key with -2 appended, so cnread
                        // becomes cnread-2, looked up in the same section.
                        string typeKey = keyVal + "-2";

                        //文字種取得値格納
                        string typeVal;

                        //読み込みNG
                        if (!CommonUtil.GetIniFileValue(section, typeKey, datPath, out typeVal))
                        {
                            return null;
                        }

                        //文字種不正
                        if (!CommonUtil.ChkNumericValue(typeVal, 1, 0, 7))
                        {
                            // The mask is checked by ChkNumericValue with the arguments 1, 0 and
                            // 7; 7 is the sum of the three bits that SetAttrType tests.
                            return null;
                        }

                        //属性生成
                        if (!this.SetAttrType(mgFormat, int.Parse(typeVal)))
                        {
                            return null;
                        }
                    }
                }

                //戻り値
                return mgFormat;
            }
            catch (Exception ex)
            {
                // Logs and returns null, the same result as a validation failure, so callers
                // cannot tell a parse exception from a bad value.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetMachineGroupFormatValue");
                return null;
            }
        }

        /// <summary>
        /// [GetMachineGroupFormatValueFile] 機種グループ形式ファイルの値取得（remotefilesystem用）
        /// </summary>
        /// <param name="section">取得セクション</param>
        /// <param name="keyVal">取得キー</param>
        /// <param name="datPath">機種グループ形式ファイルのパス</param>
        /// <returns>取得値</returns>
        private MachineGroupFormat[] GetMachineGroupFormatValueFile(string section, string keyVal, string datPath)
        {
            // Reads one remotefilesystem key whose value lists four lengths, plus its -2 key
            // listing four character-type masks, and pairs them by position. Example:
            // url=255,255,255,255 with url-2=1,1,1,1 yields four entries, each with Enable 1,
            // MaxLength 255 and CharAscii 1. Entries past the fourth are ignored, and fewer than
            // four fail.
            try
            {
                //デリミタ
                string[] splitData = new string[] { "," };

                //戻り値格納
                MachineGroupFormat[] mgFormat = new MachineGroupFormat[4];

                //取得値格納
                string valueSetting;
                if (!CommonUtil.GetIniFileValue(section, keyVal, datPath, out valueSetting))
                {
                    //読み込みNG
                    return null;
                }

                //分割
                string[] value = valueSetting.Split(splitData, StringSplitOptions.None);
                // Split with None keeps blanks, so "10,,10,10" has four entries, but the empty
                // second entry makes int.Parse throw and the catch returns null.
                if (value.Length < 4)
                {
                    return null;
                }

                //取得値(文字種)
                string valueType;
                string keyType = keyVal + "-2";
                if (!CommonUtil.GetIniFileValue(section, keyType, datPath, out valueType))
                {
                    //読み込みNG
                    return null;
                }
                string[] valueTypeSp = valueType.Split(splitData, StringSplitOptions.None);
                if (valueTypeSp.Length < 4)
                {
                    return null;
                }

                // Unlike the single-value reader, there is no default handling here, and the
                // character type is applied even to an entry whose length is -1.
                for (int index = 0; index < 4; index++)
                {
                    //各個別機能の値を終端にセット
                    MachineGroupFormat mgFormatName = new MachineGroupFormat();

                    //属性生成(文字数)
                    if (!this.SetAttrLen(mgFormatName, int.Parse(value[index])))
                    {
                        return null;
                    }

                    //属性生成(文字種)
                    //文字種不正
                    if (!CommonUtil.ChkNumericValue(valueTypeSp[index], 1, 0, 7))
                    {
                        // Each position's mask gets the same check as the single-value reader
                        // applies to its -2 key.
                        return null;
                    }
                    if (!this.SetAttrType(mgFormatName, int.Parse(valueTypeSp[index])))
                    {
                        return null;
                    }

                    // The slot is filled only after both checks pass. Any early return yields
                    // null, so callers never receive a partly filled array.
                    mgFormat[index] = mgFormatName;
                }

                //戻り値
                return mgFormat;
            }
            catch (Exception ex)
            {
                // Any parse exception in one of the four positions fails the whole key.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetMachineGroupFormatValueFile");
                return null;
            }
        }

        /// <summary>
        /// [SetAttrLen] 属性設定(文字数)
        /// </summary>
        /// <param name="mgFormat">機種グループ形式ファイルの一個の値</param>
        /// <param name="lenVal">名称が示す機能の詳細属性</param>
        /// <returns></returns>
        private bool SetAttrLen(MachineGroupFormat mgFormat, int lenVal)
        {
            // Maps a length to availability. -1 sets Enable 0 and leaves MaxLength untouched. Any
            // positive value, such as 64, sets Enable 1 and MaxLength 64. Zero and values below -1
            // return false, which callers treat as an invalid entry.
            try
            {
                if (lenVal == -1)
                {
                    //登録不可能属性
                    mgFormat.Enable = 0;
                }
                else if (lenVal > 0)
                {
                    //登録可能属性
                    mgFormat.Enable = 1;
                    mgFormat.MaxLength = lenVal;
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "SetAttrLen");
                return false;
            }
        }

        /// <summary>
        /// [SetAttrType] 属性設定(文字種)
        /// </summary>
        /// <param name="mgFormat">機種グループ形式ファイルの一個の値</param>
        /// <param name="typeVal">文字種の値</param>
        /// <returns></returns>
        private bool SetAttrType(MachineGroupFormat mgFormat, int typeVal)
        {
            // Decodes the character-type mask bit by bit: bit 1 enables ASCII, bit 2 half-width
            // kana and bit 4 JIS X 0208. So 3 enables ASCII and kana, and 0 enables none. The
            // method only ever sets flags to 1 and never clears them.
            try
            {
                //ASCII
                if ((typeVal & 0x0001) == 0x0001)
                {
                    mgFormat.CharAscii = 1;
                }

                //半カナ
                if ((typeVal & 0x0002) == 0x0002)
                {
                    mgFormat.CharHankakuKana = 1;
                }

                //JISⅩ0208（旧SJIS）
                if ((typeVal & 0x0004) == 0x0004)
                {
                    mgFormat.CharSJIS = 1;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Plain property assignments follow, so this catch only logs and returns false.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "SetAttrType");
                return false;
            }
        }

        /// <summary>
        /// [getMachineGroup] 機種グループ情報の取得(基本)
        /// </summary>
        /// <param name="gropuId">機種グループID</param>
        /// <returns></returns>
        public MachineGroupInfo GetMachineGroup(string gropuId)
        {
            // Looks up a group by ID in the dictionary built by GetMachineGroup(). An unknown ID
            // returns null, and a null ID makes ContainsKey throw ArgumentNullException, which the
            // catch also turns into null.
            try
            {
                //一致する機種グループが現在の機種グループ情報内に含まれていない場合
                if (!this._machineGroupSetting.ContainsKey(gropuId))
                {
                    return null;
                }

                return _machineGroupSetting[gropuId];
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetMachineGroup");
                return null;
            }
        }

        /// <summary>
        /// [GetMachineGroupList] 機種グループ情報の取得（リスト）
        /// </summary>
        /// <returns></returns>
        public List<MachineGroupInfo> GetMachineGroupList()
        {
            try
            {
                // Builds a fresh list on each call, so callers may add or remove items without
                // affecting the dictionary. The order follows the dictionary's enumeration and is
                // not tied to the order in the settings file.
                List<MachineGroupInfo> mgList = new List<MachineGroupInfo>();

                foreach (KeyValuePair<string, MachineGroupInfo> pairs in _machineGroupSetting)
                {
                    mgList.Add(pairs.Value);
                }
                return mgList;
            }
            catch (Exception ex)
            {
                // Returns null instead of an empty list on failure, so callers must check for
                // both.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetMachineGroupList");
                return null;
            }
        }

        #endregion
        #endregion

        #region レジストリ操作

        /// <summary>
        /// [GetDefaultRegValue] レジストリからデフォルト値を取得し、メンバ変数にロード
        /// </summary>
        public void GetDefaultRegValue()
        {
            // Loads the stored defaults into this instance from the current-user hive. When the
            // default subkey is absent there, a temporary SettingInfo reads and validates the
            // local-machine defaults and writes them to the current user, and this instance then
            // reads that fresh copy. Failures throw AddressEditorException: 9001 for a failed read
            // or validation, 9006 for a failed copy.
            try
            {
                /// 見つからなかった場合は、インポートしに行く
                if (!CommonUtil.CheckRegKey(CommonUtil.RegType.CurrentUser, REG_DEFAULT_KEY))
                {
                    // LocalMachineのレジストリ登録情報を取得して、CurrentUserのレジストリに登録
                    SettingInfo objImportRegistry = new SettingInfo();

                    // A separate instance carries the machine-wide values because
                    // SetDefaultRegValue writes whatever fields its own instance holds. It
                    // resolves the same registry paths, since its constructor sees the same
                    // environment.
                    if (!objImportRegistry.GetDefaultRegValue(CommonUtil.RegType.LocalMachine))
                    {
                        throw new AddressEditorException(9001);
                    }
                    //値を取ってきて同じものに書き込む
                    if (!objImportRegistry.SetDefaultRegValue(CommonUtil.RegType.CurrentUser))
                    {
                        throw new AddressEditorException(9006);
                    }

                }
                // Always reads back from the current user, even right after the copy, so both
                // paths run the same validation on the values this instance keeps.
                if (!GetDefaultRegValue(CommonUtil.RegType.CurrentUser))
                {
                    throw new AddressEditorException(9001);
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetDefaultRegValue");
                throw;
            }
        }
        /// <summary>
        /// [GetDefaultRegValue] レジストリからデフォルト値を取得し、メンバ変数にロード
        /// </summary>
        /// <param name="type">レジストリハイブルートキー</param>
        /// <returns></returns>
        private bool GetDefaultRegValue(CommonUtil.RegType type)
        {
            // Reads every default from REG_DEFAULT_KEY under the given hive in a fixed order,
            // validating each value right after reading it. Values go straight into the backing
            // fields through out arguments, so when a later check fails and false is returned,
            // earlier fields already hold their new values and the failing field holds whatever
            // was read.
            try
            {
                #region その他初期値

                // 機種ID(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ModelId", out this._modelId)) { return false; }
                if (!CommonUtil.ChkString(this._modelId, false, false)) { return false; }
                // 上記のデフォルトタイプ(機種IDと対をなすためカンマ区切りの文字列ではあるが)
                string strModelDefaultType = null;
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ModelDefaultType", out strModelDefaultType)) { return false; }
                if (!CommonUtil.ChkString(strModelDefaultType, true, false)) { return false; }
                // The comma-separated text is split into the array. SetDefaultRegValue joins it
                // back with CreateCommaString, so the two must stay inverse operations.
                this._modelDefaultType = CommonUtil.SplitComma(strModelDefaultType);

                // センダアドレス(E-Mail)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "mailaddress", out this._mailAddress)) { return false; }
                if (!CommonUtil.ChkString(this._mailAddress, true, true)) { return false; }
                // Length is measured in bytes with 0 as the lower argument and
                // REG_DEFAULT_MAILADDRESS_MAXBYTES as the upper one, so an empty sender address
                // passes.
                if (!CommonUtil.ChkStringBytes(this._mailAddress, 0, CommonUtil.REG_DEFAULT_MAILADDRESS_MAXBYTES)) { return false; }

                // センダアドレス(iFax)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxaddress", out this._iFaxAddress)) { return false; }
                if (!CommonUtil.ChkString(this._iFaxAddress, true, true)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._iFaxAddress, 0, CommonUtil.REG_DEFAULT_IFAXADDRESS_MAXBYTES)) { return false; }

                // 送信ドメイン名1(s)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "transsvcstr1", out this._transSvcStr1)) { return false; }
                if (!CommonUtil.ChkString(this._transSvcStr1, true, true)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._transSvcStr1, 0, CommonUtil.REG_DEFAULT_TRANSSVCSTR1_MAXBYTES)) { return false; }

                // 送信ドメイン名2(s)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "transsvcstr2", out this._transSvcStr2)) { return false; }
                if (!CommonUtil.ChkString(this._transSvcStr2, true, true)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._transSvcStr2, 0, CommonUtil.REG_DEFAULT_TRANSSVCSTR2_MAXBYTES)) { return false; }

                // iFAXモード(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxmode", out this._iFaxMode)) { return false; }
                // DWORD settings arrive as text and must match a member of the given enum; the
                // iFAX direct mode below is checked against the same RegDwIFaxMode enum.
                if (!CommonUtil.ChkCandidateEnumRegDw(this._iFaxMode, typeof(CommonUtil.RegDwIFaxMode))) { return false; }

                // iFAXダイレクトモード(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxdirectmode", out this._iFaxDirectMode)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._iFaxDirectMode, typeof(CommonUtil.RegDwIFaxMode))) { return false; }

                // 自分の原稿サイズ(plus)
                string tmp = null;
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "bwpapersize", out tmp)) { return false; }
                // A value that does not start with A4 fails the whole load: "A4+B5" passes, while
                // "B5+A4" fails. If the read yields null, StartsWith throws and the catch returns
                // false. The MH and 21+22 prefixes below follow the same pattern.
                if (!tmp.StartsWith("A4")) { return false; }
                this._bwPaperSize = CommonUtil.SplitPlus(tmp);

                // 自分の原稿圧縮形式(plus)
                tmp = null;
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "bwcompressiontype", out tmp)) { return false; }
                if (!tmp.StartsWith("MH")) { return false; }
                this._bwCompressionType = CommonUtil.SplitPlus(tmp);

                // 自分の原稿画素密度(plus)
                tmp = null;
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "bwresolution", out tmp)) { return false; }
                if (!tmp.StartsWith("21+22")) { return false; }
                this._bwResolution = CommonUtil.SplitPlus(tmp);
                #endregion

                #region FAX値

                // ダイヤル(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "dialdata", out this._dialData)) { return false; }
                // The dial string's format rules live in CommonUtil.ValidateRegSzDialdata; the _ip
                // copy below goes through the same check.
                if (!CommonUtil.ValidateRegSzDialdata(this._dialData)) { return false; }

                // 中継送信管理番号(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxsub", out this._faxSub)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._faxSub, 0, CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES)) { return false; }
                // Sub-address and password each need both a byte-length pass and ChkPass; the
                // internet-fax copies reuse the same limits.
                if (!CommonUtil.ChkPass(this._faxSub)) { return false; }

                // 中継送信パスコード(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxpwd", out this._faxPwd)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._faxPwd, 0, CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES)) { return false; }
                if (!CommonUtil.ChkPass(this._faxPwd)) { return false; }

                // 送信開始速度(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "txstartspeed", out this._txStartSpeed)) { return false; }
                // Checked against a list of string candidates rather than an enum, which matches
                // the String type it is saved with.
                if (!CommonUtil.ChkCandidateString(this._txStartSpeed, CommonUtil.RegSzTxStartSpeed)) { return false; }

                // 通信モード(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "commode", out this._comMode)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._comMode, typeof(CommonUtil.RegDwComMode))) { return false; }

                // FAXプロトコル方式(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxprotocol", out this._faxProtocol)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._faxProtocol, typeof(CommonUtil.RegDwFaxProtocol))) { return false; }

                // 選択回線(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "lineselect", out this._lineSelect)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._lineSelect, typeof(CommonUtil.RegDwLineSelect))) { return false; }

                // 通信プロトコル(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "comprotocol", out this._comProtocol)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._comProtocol, typeof(CommonUtil.RegDwComProtocol))) { return false; }
                // URI用
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uriflag", out this._uriFlag))
                {
                    // A missing uriflag is treated as "0" instead of failing, so a registry
                    // without it still loads. uri and uricommode below have no such fallback.
                    this._uriFlag = "0";
                }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._uriFlag, typeof(CommonUtil.RegDwUriFlag))) { return false; }

                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uri", out this._uri)) { return false; }
                if (!CommonUtil.ChkString(this._uri, true, true)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._uri, 0, CommonUtil.REG_DEFAULT_URI_MAXBYTES)) { return false; }

                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uricommode", out this._uriComMode)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._uriComMode, typeof(CommonUtil.RegDwUriComMode))) { return false; }

                #endregion

                #region ファイル送信値
                // ファイルパス(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "filepath", out this._filePath)) { return false; }
                // The file path has only a byte limit and no ChkString call, unlike the password
                // below.
                if (!CommonUtil.ChkStringBytes(this._filePath, 0, CommonUtil.REG_DEFAULT_FILEPATH_MAXBYTES)) { return false; }

                // プロトコル(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "fileprotocol", out this._fileProtocol)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._fileProtocol, typeof(CommonUtil.RegDwFileProtocol))) { return false; }

                // ホスト名(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "filehost", out this._fileHost)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._fileHost, 0, CommonUtil.REG_DEFAULT_FILEHOST_MAXBYTES)) { return false; }

                // ユーザー名(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "fileuser", out this._fileUser)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._fileUser, 0, CommonUtil.REG_DEFAULT_FILEUSER_MAXBYTES)) { return false; }

                // 端末内パスワード
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "filepwd", out this._filePwd)) { return false; }
                if (!CommonUtil.ChkString(this._filePwd, true, true)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._filePwd, 0, CommonUtil.REG_DEFAULT_FILEPWD_MAXBYTES)) { return false; }
                // パスワード入力区分
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "pwdInputFlag", out this._pwdInputFlag))
                {
                    // pwdInputFlag falls back to "0" when absent, and the value is looked up under
                    // the same mixed-case name that SetDefaultRegValue writes.
                    this._pwdInputFlag = "0";
                }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._pwdInputFlag, typeof(CommonUtil.RegDwPwdInputFlag))) { return false; }

                #endregion

                #region 部分操作制限値

                // E-Mailの送信部分操作制限
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "emailpartial", out this._eMailPartial))
                {
                    // The three partial-operation and relay flags default to "0" when absent and
                    // must then match their enums.
                    this._eMailPartial = "0";
                }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._eMailPartial, typeof(CommonUtil.RegDwEmailPartial))) { return false; }

                // iFAXの送信部分操作制限(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxpartial", out this._iFaxPartial))
                {
                    this._iFaxPartial = "0";
                }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._iFaxPartial, typeof(CommonUtil.RegDwIFaxPartial))) { return false; }

                // iFAX中継配布用(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxclreception", out this._iFaxClReception))
                {
                    this._iFaxClReception = "0";
                }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._iFaxClReception, typeof(CommonUtil.RegDwIFaxClReception))) { return false; }

                // iFAX中継原稿紙サイズ
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "clpapersize", out tmp) || string.IsNullOrEmpty(tmp))
                {
                    //設定されていない場合は、初期値として設定
                    tmp = "A4";
                }
                // clpapersize falls back to A4 when unreadable or empty and then faces the same
                // prefix rule as bwpapersize. tmp is reused from the earlier reads, but each
                // GetRegValue call overwrites it.
                if (!tmp.StartsWith("A4")) { return false; }
                this._clPaperSize = CommonUtil.SplitPlus(tmp);

                // iFAX中継原稿解像度
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "clresolution", out tmp) || string.IsNullOrEmpty(tmp))
                {
                    //設定されていない場合は、初期値として設定
                    tmp = "11";
                }
                // clresolution falls back to 11 and must then start with 11.
                if (!tmp.StartsWith("11")) { return false; }
                this._clResolution = CommonUtil.SplitPlus(tmp);

                #endregion

                #region アクセスコード

                // アクセスコード
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "accesscode", out this._accessCode)) { return false; }
                // The access code may be empty; a non-empty code must pass the byte limit and be
                // numeric according to ChkNumeric.
                if (!CommonUtil.ChkStringBytes(this._accessCode, 0, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES)) { return false; }
                if (!string.IsNullOrEmpty(this._accessCode) && !CommonUtil.ChkNumeric(this._accessCode)) { return false; }

                #endregion

                #region インターネットファクス時のFAX値

                // インターネットファクス時　ダイヤル(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "dialdata_ip", out this._dialData_ip)) { return false; }
                // Internet-fax values run the same checks as their fax counterparts, using value
                // names with the _ip suffix.
                if (!CommonUtil.ValidateRegSzDialdata(this._dialData_ip)) { return false; }

                // インターネットファクス時　中継送信管理番号(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxsub_ip", out this._faxSub_ip)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._faxSub_ip, 0, CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES)) { return false; }
                if (!CommonUtil.ChkPass(this._faxSub_ip)) { return false; }

                // インターネットファクス時　中継送信パスコード(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxpwd_ip", out this._faxPwd_ip)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._faxPwd_ip, 0, CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES)) { return false; }
                if (!CommonUtil.ChkPass(this._faxPwd_ip)) { return false; }

                // インターネットファクス時　送信開始速度(sz)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "txstartspeed_ip", out this._txStartSpeed_ip)) { return false; }
                if (!CommonUtil.ChkCandidateString(this._txStartSpeed_ip, CommonUtil.RegSzTxStartSpeed)) { return false; }

                // インターネットファクス時　通信モード(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "commode_ip", out this._comMode_ip)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._comMode_ip, typeof(CommonUtil.RegDwComMode))) { return false; }

                // インターネットファクス時　FAXプロトコル方式(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxprotocol_ip", out this._faxProtocol_ip)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._faxProtocol_ip, typeof(CommonUtil.RegDwFaxProtocol))) { return false; }

                // インターネットファクス時　選択回線(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "lineselect_ip", out this._lineSelect_ip)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._lineSelect_ip, typeof(CommonUtil.RegDwLineSelect))) { return false; }

                // インターネットファクス時　通信プロトコル(dword)
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "comprotocol_ip", out this._comProtocol_ip)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._comProtocol_ip, typeof(CommonUtil.RegDwComProtocol))) { return false; }
                                
                // インターネットファクス時　URI用
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uriflag_ip", out this._uriFlag_ip))
                {
                    // uriflag_ip falls back to "0" like uriflag; uri_ip and uricommode_ip must be
                    // present.
                    this._uriFlag_ip = "0";
                }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._uriFlag_ip, typeof(CommonUtil.RegDwUriFlag))) { return false; }

                // インターネットファクス時　URI
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uri_ip", out this._uri_ip)) { return false; }
                if (!CommonUtil.ChkString(this._uri_ip, true, true)) { return false; }
                if (!CommonUtil.ChkStringBytes(this._uri_ip, 0, CommonUtil.REG_DEFAULT_URI_MAXBYTES)) { return false; }

                // インターネットファクス時　URI通信モード
                if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uricommode_ip", out this._uriComMode_ip)) { return false; }
                if (!CommonUtil.ChkCandidateEnumRegDw(this._uriComMode_ip, typeof(CommonUtil.RegDwUriComMode))) { return false; }

                #endregion
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetDefaultRegValue");
                return false;
            }
            // Returns true only when every value has passed; the public overload turns false into
            // error 9001.
            return true;
        }

        /// <summary>
        /// [UpdateReg] 画面→レジストリに保存(ファイル出力時に呼出)
        /// </summary>
        public void UpdateReg()
        {
            try
            {
                // Saves the fields this instance currently holds to the current user's default
                // subkey, and throws 9011 on failure. A partial failure leaves the values written
                // before it in the registry.
                if (!SetDefaultRegValue(CommonUtil.RegType.CurrentUser))
                {
                    //レジストリ登録に失敗しました。
                    throw new AddressEditorException(9011);
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "UpdateRegAndFile");
                throw;
            }
        }

        /// <summary>
        /// [UpdateFile] 画面→ファイルに保存(ファイル出力時に呼出)
        /// </summary>
        public void UpdateFile()
        {
            try
            {
                //iniファイルを作成します。
                string iniPath = AppPath + SETTING_FILENAME;
                // Only LogTime is written back, into the Log section. LogLevel and every
                // registry-held default are left alone. A failure throws 3022.
                if (!CommonUtil.SetIniFileValue("Log", "LogTime", iniPath, LogTime))
                {
                    throw new AddressEditorException(3022);
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "UpdateRegAndFile");
                throw;
            }
        }

        /// <summary>
        /// [SetDefaultRegValue] デフォルト値を保存用レジストリに登録
        /// </summary>
        /// <param name="type">レジストリハイブルートキー</param>
        /// <returns></returns>
        private bool SetDefaultRegValue(CommonUtil.RegType type)
        {
            // Writes every default field to REG_DEFAULT_KEY under the given hive, in the same
            // groups the loader reads them. Value names must stay in step with GetDefaultRegValue,
            // since the loader looks values up by these names. The first failed write is logged
            // with its value name and returns false, and earlier writes stay in place.
            try
            {
                #region その他初期値

                // 機種ID
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ModelId", this._modelId))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'ModelId'");
                    return false;
                }

                // 上記のデフォルトタイプ(機種IDと対をなすためカンマ区切りの文字列ではあるが)
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "ModelDefaultType"
                    , CommonUtil.CreateCommaString(this._modelDefaultType)))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'ModelDefaultType'");
                    return false;
                }

                // センダアドレス(E-Mail)
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "mailaddress"
                    , this._mailAddress))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'mailaddress'");
                    return false;
                }

                // センダアドレス(iFAX)
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "ifaxaddress"
                    , this._iFaxAddress))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'ifaxaddress'");
                    return false;
                }

                // 送信ドメイン名1
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "transsvcstr1"
                    , this._transSvcStr1))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'transsvcstr1'");
                    return false;
                }

                // 送信ドメイン名2
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "transsvcstr2"
                    , this._transSvcStr2))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'transsvcstr2'");
                    return false;
                }

                // iFAXモード
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ifaxmode"
                    , this._iFaxMode))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'ifaxmode'");
                    return false;
                }

                // iFAXダイレクトモード(dword)
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ifaxdirectmode"
                    , this._iFaxDirectMode))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'ifaxdirectmode'");
                    return false;
                }

                // 自分の原稿サイズ
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "bwpapersize"
                    , CommonUtil.CreatePlusString(this._bwPaperSize)))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'bwpapersize'");
                    return false;
                }

                // 自分の原稿圧縮形式
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "bwcompressiontype"
                    , CommonUtil.CreatePlusString(this._bwCompressionType)))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'bwcompressiontype'");
                    return false;
                }

                // 自分の原稿画素密度
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "bwresolution"
                    , CommonUtil.CreatePlusString(this._bwResolution)))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'bwresolution'");
                    return false;
                }

                #endregion

                #region FAX値

                // ダイヤル
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "dialdata"
                    , this._dialData))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'dialdata'");
                    return false;
                }

                // 中継送信管理番号
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "faxsub"
                    , this._faxSub))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'faxsub'");
                    return false;
                }

                // 中継送信パスコード
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "faxpwd"
                    , this._faxPwd))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'faxpwd'");
                    return false;
                }

                // 送信開始速度
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "txstartspeed"
                    , this._txStartSpeed))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'txstartspeed'");
                    return false;
                }

                // 通信モード
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "commode"
                    , this._comMode))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'commode'");
                    return false;
                }

                // FAXプロトコル方式
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "faxprotocol"
                    , this._faxProtocol))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'faxprotocol'");
                    return false;
                }

                // 選択回線
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "lineselect"
                    , this._lineSelect))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'lineselect'");
                    return false;
                }

                // 通信プロトコル
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "comprotocol"
                    , this._comProtocol))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'comprotocol'");
                    return false;
                }

                // URI
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "uriflag"
                    , this._uriFlag))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'uriflag'");
                    return false;
                }
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "uri"
                    , this._uri))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'uri'");
                    return false;
                }
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "uricommode"
                    , this._uriComMode))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'uricommode'");
                    return false;
                }
                #endregion

                #region ファイル送信値

                // ファイルパス
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "filepath"
                    , this._filePath))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'filepath'");
                    return false;
                }

                // プロトコル
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "fileprotocol"
                    , this._fileProtocol))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'fileprotocol'");
                    return false;
                }

                // ホスト名
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "filehost"
                    , this._fileHost))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'filehost'");
                    return false;
                }

                // ユーザー名
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "fileuser"
                    , this._fileUser))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'fileuser'");
                    return false;
                }

                // 端末内パスワード
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "filepwd"
                    , this._filePwd))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'filepwd'");
                    return false;
                }
                // pwdInputFlag is saved under the same mixed-case name that the loader reads.
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "pwdInputFlag"
                    , this._pwdInputFlag))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'pwdInputFlag'");
                    return false;
                }

                #endregion

                #region 部分操作制限値

                // E-Mailの送信部分操作制限
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "emailpartial"
                    , this._eMailPartial))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'emailpartial'");
                    return false;
                }

                // iFAXの送信部分操作制限
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ifaxpartial"
                    , this._iFaxPartial))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'ifaxpartial'");
                    return false;
                }

                // iFAX中継配布用
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ifaxclreception"
                    , this._iFaxClReception))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'ifaxclreception'");
                    return false;
                }

                // iFAX中継原稿紙サイズ
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "clpapersize"
                    , CommonUtil.CreatePlusString(this._clPaperSize)))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'clpapersize'");
                    return false;
                }

                // iFAX中継原稿解像度
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "clresolution"
                    , CommonUtil.CreatePlusString(this._clResolution)))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'clresolution'");
                    return false;
                }

                #endregion

                #region アクセスコード

                // アクセスコード
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "accesscode"
                    , this._accessCode))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'accesscode'");
                    return false;
                }

                #endregion

                #region インターネットファクス時のFAX値

                // インターネットファクス時　ダイヤル
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "dialdata_ip"
                    , this._dialData_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'dialdata_ip'");
                    return false;
                }

                // インターネットファクス時　中継送信管理番号
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "faxsub_ip"
                    , this._faxSub_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'faxsub_ip'");
                    return false;
                }

                // インターネットファクス時　中継送信パスコード
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "faxpwd_ip"
                    , this._faxPwd_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'faxpwd_ip'");
                    return false;
                }

                // インターネットファクス時　送信開始速度
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "txstartspeed_ip"
                    , this._txStartSpeed_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'txstartspeed_ip'");
                    return false;
                }

                // インターネットファクス時　通信モード
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "commode_ip"
                    , this._comMode_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'commode_ip'");
                    return false;
                }

                // インターネットファクス時　FAXプロトコル方式
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "faxprotocol_ip"
                    , this._faxProtocol_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'faxprotocol_ip'");
                    return false;
                }

                // インターネットファクス時　選択回線
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "lineselect_ip"
                    , this._lineSelect_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'lineselect_ip'");
                    return false;
                }

                // インターネットファクス時　通信プロトコル
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "comprotocol_ip"
                    , this._comProtocol_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'comprotocol_ip'");
                    return false;
                }

                // インターネットファクス時　URI
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "uriflag_ip"
                    , this._uriFlag_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'uriflag_ip'");
                    return false;
                }
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "uri_ip"
                    , this._uri_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'uri_ip'");
                    return false;
                }
                if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "uricommode_ip"
                    , this._uriComMode_ip))
                {
                    DebugLog.WriteLog("9006", 0, "SetDefaultRegValue : failed update registry value 'uricommode_ip'");
                    return false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from the registry helpers ends the save at that point with false;
                // values written before it are not rolled back.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "SetDefaultRegValue");
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// [GetBaseSetting] ベース値取得
        /// </summary>
        public void GetBaseSetting()
        {
            // Must run before any method that builds a path. It sets _appPath from the application
            // base directory through CommonUtil.SetPathSep, then loads the two log settings. Any
            // failure is logged and rethrown to the caller.
            try
            {
                //アプリケーションパス
                this._appPath = CommonUtil.SetPathSep(AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
                // ログ有効期間、ログレベル
                GetLogSettingFromIni(out this._logTime, out this._logLevel);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetBaseSetting");
                throw;
            }
        }

        #region ファイル操作

        /// <summary>
        /// [GetLogSettingFromIni] ログ有効期間、ログレベル取得
        /// </summary>
        /// <param name="logTime">ログ有効期間</param>
        /// <param name="logLevel">ログレベル</param>
		private void GetLogSettingFromIni(out string logTime, out string logLevel)
        {
            // GetBaseSetting binds the out arguments to the _logTime and _logLevel fields, so a
            // value that fails its range check is already in the field when the exception is
            // thrown.
            try
            {
                string iniPath = this._appPath + SETTING_FILENAME;

                //有効期間
                if (!CommonUtil.GetIniFileValue("Log", "LogTime", iniPath, out logTime)
                   || !CommonUtil.ChkNumericValue(logTime, 1, 0, CommonUtil.LOGTIME_MAX))
                {
                    // LogTime must pass ChkNumericValue with 0 and CommonUtil.LOGTIME_MAX. A
                    // missing or invalid value throws 9004, the same code used for a bad settings
                    // file.
                    throw new AddressEditorException(9004);
                }

                //ログレベル
                if (!CommonUtil.GetIniFileValue("Log", "LogLevel", iniPath, out logLevel)
                  || !CommonUtil.ChkNumericValue(logLevel, 1, 0, CommonUtil.LOGLEVEL_MAX))
                {
                    // LogLevel is checked only after LogTime has passed, so one failure never
                    // reports both settings.
                    throw new AddressEditorException(9004);
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "GetLogSettingFromIni");
                throw;
            }
        }

        #endregion


        /// <summary>
        /// [SetDefaultValuesWithoutValidation] 設定ファイルの値をメンバに引き写す
        ///【注意】予め取得されている情報に対し、入力チェックを施さずに、メンバ変数に値を格納する。
        /// </summary>
        /// <param name="vSrv">入力チェックすみの値が格納されたオブジェクト</param>
        public void SetDefaultValuesWithoutValidation(SettingInfo.ISettingInfoDefaultValuesServer vSrv)
        {
            // Copies values that the caller has already validated from any
            // ISettingInfoDefaultValuesServer through the private setters, with no checks. Arrays
            // are assigned by reference, so this instance and the source share them afterwards.
            // The plain UriFlag, Uri, UriComMode and LogLevel have no interface members and keep
            // their current values; LogTime is copied, so a following UpdateFile writes it.
            try
            {
                // その他値
                this.ModelId = vSrv.ModelId;
                this.ModelDefaultType = vSrv.ModelDefaultType;
                this.MailAddress = vSrv.MailAddress;
                this.IFaxAddress = vSrv.IFaxAddress;
                this.TransSvcStr1 = vSrv.TransSvcStr1;
                this.TransSvcStr2 = vSrv.TransSvcStr2;
                this.IFaxMode = vSrv.IFaxMode;
                this.IFaxDirectMode = vSrv.IFaxDirectMode;
                this.BwPaperSize = vSrv.BwPaperSize;
                this.BwCompressionType = vSrv.BwCompressionType;
                this.BwResolution = vSrv.BwResolution;

                // FAX値
                this.DialData = vSrv.DialData;
                this.FaxSub = vSrv.FaxSub;
                this.FaxPwd = vSrv.FaxPwd;
                this.TxStartSpeed = vSrv.TxStartSpeed;
                this.ComMode = vSrv.ComMode;
                this.FaxProtocol = vSrv.FaxProtocol;
                this.LineSelect = vSrv.LineSelect;
                this.ComProtocol = vSrv.ComProtocol;

                // ファイル送信値
                this.FileHost = vSrv.FileHost;
                this.FilePath = vSrv.FilePath;
                this.FileProtocol = vSrv.FileProtocol;
                this.FileUser = vSrv.FileUser;
                this.FilePwd = vSrv.FilePwd;
                this.PwdInputFlag = vSrv.PwdInputFlag;

                // 部分操作制限値
                this.EMailPartial = vSrv.EMailPartial;
                this.IFaxPartial = vSrv.IFaxPartial;
                this.IFaxClReception = vSrv.IFaxClReception;
                this.ClPaperSize = vSrv.ClPaperSize;
                this.ClResolution = vSrv.ClResolution;

                // アクセスコード
                this.AccessCode = vSrv.AccessCode;

                // ログ保持日数
                this.LogTime = vSrv.LogTime;

                // インターネットファクス時のFAX値

                // インターネットファクス時　ダイアルデータ
                this.DialData_ip = vSrv.DialData_ip;

                // インターネットファクス時　URI
                this.Uri_ip = vSrv.Uri_ip;

                // インターネットファクス時　中継送信管理番号
                this.FaxSub_ip = vSrv.FaxSub_ip;

                // インターネットファクス時　中継送信パスコード
                this.FaxPwd_ip = vSrv.FaxPwd_ip;

                // インターネットファクス時　送信開始速度
                this.TxStartSpeed_ip = vSrv.TxStartSpeed_ip;

                // インターネットファクス時　通信モード 
                this.ComMode_ip = vSrv.ComMode_ip;

                // インターネットファクス時　FAXプロトコル方式
                this.FaxProtocol_ip = vSrv.FaxProtocol_ip;

                // インターネットファクス時　回線
                this.LineSelect_ip = vSrv.LineSelect_ip;

                // インターネットファクス時　ファクス通信プロトコル
                this.ComProtocol_ip = vSrv.ComProtocol_ip;

                // インターネットファクス時　ＵＲＩ通信モード
                this.UriComMode_ip = vSrv.UriComMode_ip;

                // インターネットファクス時　ＵＲＩフラグ
                this.UriFlag_ip = vSrv.UriFlag_ip;
            }
            catch (Exception ex)
            {
                // Logs and rethrows; assignments made before the exception remain in place.
                DebugLog.ExceptionWriteLog(ex, this.GetType().Name, "SetDefaultValuesWithoutValidation");
                throw;
            }
        }

        /// <summary>
        /// [GetIniFilePath] 設定ファイルフルパスを取得
        /// </summary>
        /// <returns></returns>
        public string GetIniFilePath()
        {
            // Uses the same concatenation as the internal readers, so it is valid only after
            // GetBaseSetting; before that it returns the bare file name.
            return this._appPath + SETTING_FILENAME;
        }

        /// <summary>
        /// [GetLogFolder] ログ出力フォルダパスを取得
        /// </summary>
        /// <returns></returns>
        public string GetLogFolder()
        {
            string rootDir = string.Empty;

            // Takes only the drive root of the application path (C:\ for an application in
            // C:\Tools\App\) and appends LOG_OUTPUT_PATH, so logs go under that root rather than
            // beside the program.
            rootDir = Directory.GetDirectoryRoot(this._appPath);
            rootDir += this.LOG_OUTPUT_PATH;

            return rootDir;
        }

        /// <summary>
        /// [ISettingInfoDefaultValuesServer] 設定情報初期値のデータサーバ
        ///ファイルから値を引っ張ってこられる場合でも、レジストリから引く場合でも、それをSettingInfo型に格納する必要がある。
        ///いくつかのメソッドから引かれるため、最初にFOR文で引いたり、個々に引いたりするため、
        ///SettingInfoを作成する時の詳細や対応を切り離したかった為作成。
        ///このインターフェースを実装したクラスから、SettingInfo型に格納するのは、別途管理するようにしている。
        /// </summary>
        public interface ISettingInfoDefaultValuesServer
        {
            // その他値
            string ModelId { get; }
            /// <summary>
            /// Implementers must supply already-validated values, because
            /// SetDefaultValuesWithoutValidation copies each member unchecked; array members should
            /// have the same split form the registry loader produces.
            /// </summary>
            string[] ModelDefaultType { get; }
            string MailAddress { get; }
            string IFaxAddress { get; }
            string TransSvcStr1 { get; }
            string TransSvcStr2 { get; }
            /// <summary>
            /// Mode values are text forms of DWORD settings, which SetDefaultRegValue later saves
            /// as DWORD values.
            /// </summary>
            string IFaxMode { get; }
            string IFaxDirectMode { get; }
            string[] BwPaperSize { get; }
            string[] BwCompressionType { get; }
            string[] BwResolution { get; }

            // FAX値
            string DialData { get; }
            string FaxSub { get; }
            string FaxPwd { get; }
            /// <summary>
            /// Text that SetDefaultRegValue stores as a registry String, unlike the DWORD-typed
            /// modes around it.
            /// </summary>
            string TxStartSpeed { get; }
            string ComMode { get; }
            string FaxProtocol { get; }
            string LineSelect { get; }
            string ComProtocol { get; }

            // ファイル送信値
            string FileHost { get; }
            string FilePath { get; }
            string FileProtocol { get; }
            string FileUser { get; }
            string FilePwd { get; }
            /// <summary>
            /// Text form of a DWORD flag; the registry loader substitutes "0" when it is missing,
            /// but this interface path has no such fallback.
            /// </summary>
            string PwdInputFlag { get; }

            // 部分操作制限値
            string EMailPartial { get; }
            string IFaxPartial { get; }
            string IFaxClReception { get; }
            string[] ClPaperSize { get; }
            /// <summary>
            /// Relay resolution list, copied as an array and later joined with CreatePlusString
            /// when saved.
            /// </summary>
            string[] ClResolution { get; }

            // アクセスコード
            string AccessCode { get; }

            // ログ保持日数
            string LogTime { get; }

            // インターネットファクス時のFAX値
            // インターネットファクス時　ダイアルデータ
            string DialData_ip { get; }

            // インターネットファクス時　URI
            string Uri_ip { get; }

            // インターネットファクス時　中継送信管理番号
            string FaxSub_ip { get; }

            // インターネットファクス時　中継送信パスコード
            string FaxPwd_ip { get; }

            // インターネットファクス時　送信開始速度
            string TxStartSpeed_ip { get; }

            // インターネットファクス時　通信モード
            string ComMode_ip { get; }

            // インターネットファクス時　FAXプロトコル方式
            string FaxProtocol_ip { get; }

            // インターネットファクス時　回線
            string LineSelect_ip { get; }

            // インターネットファクス時　ファクス通信プロトコル
            string ComProtocol_ip { get; }

            // インターネットファクス時　ＵＲＩ通信モード
            string UriComMode_ip { get; }

            // インターネットファクス時　ＵＲＩフラグ
            string UriFlag_ip { get; }
        }
    }
}
