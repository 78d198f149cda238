/*
 * A modal Windows Forms dialog that edits one FileAddress entry, a destination reached over FTP,
 * SMB, IPX or WebDAV. The constructor stores the settings, the machine group looked up by
 * machineId, the entry and the address type. FileDlg_Load narrows the protocol list to codes in
 * the machine group's AddressType, fills the fields from the setting defaults (add mode) or from
 * the entry (edit mode), then lets the machine group's per-field formats decide which controls are
 * enabled and their MaxLength. Changing the protocol re-applies those formats for the new
 * protocol. btnOK_Click validates the enabled text boxes in form order, writes enabled values back
 * into the same FileAddress and sets DialogResult; Value_Changed raises IsUpdate only after
 * loading has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace BelnoTo
{
    /// <summary>
    /// ファイル宛先設定ダイアログのクラスです。
    /// </summary>
    public partial class FileDlg : Form
    {
        #region Static Fields

        /// <summary>
        /// MgTypeCode列挙型
        /// </summary>
        private class MgTypeCode
        {
            #region Fields

            /// <summary>
            /// Type codes compared against the strings in MachineGroupInfo.AddressType. The File*
            /// values equal the FileProtocolCode values, which is why that same AddressType array
            /// can filter the protocol list in GetSubGroup. IsEnabledAccesscodeOnAddressType looks
            /// for AccessCodeSupport among them.
            /// </summary>
            public const string Group = "10";
            public const string Email = "30";
            public const string IFaxSimple = "40";
            public const string IFaxFull = "41";
            public const string FaxG3L1 = "50";
            public const string FaxG3L2 = "51";
            public const string FaxG3L6 = "52";
            public const string FaxG3L8 = "53";
            public const string FaxG4 = "54";
            public const string FileSMB = "80";
            public const string FileFTP = "81";
            public const string FileIPX = "82";
            public const string FileWebDAV = "83";
            public const string AddressListStandard = "90";
            public const string AddressListOneTouch = "91";
            public const string AccessCodeSupport = "92";
            public const string BoxSupport = "93";
            public const string PrintSupport = "94";

            #endregion
        }

        /// <summary>
        /// コントロール項目名称を表示文字列に変換する辞書クラス。
        /// </summary>
        public class CtrlFieldNameDict
        {
            #region Fields

            /// <summary>
            /// Maps a control's Name to the bracketed label that error messages show for it.
            /// </summary>
            private Dictionary<string, string> _dict;

            #endregion

            #region Ctor

            /// <summary>
            /// arr: 2次元行列。要素数はn行2列とする。0列が Key の値、1列が表示文字列。
            /// </summary>
            public CtrlFieldNameDict(string[,] nameTextArray)
            {
                // Row i supplies key [i,0] and text [i,1]. A repeated key makes Dictionary.Add
                // throw; the exception is logged, shown as message 9999 and rethrown, so the
                // FileDlg constructor that builds this dictionary fails as well.
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                    this._dict = new Dictionary<string, string>();

                    // GetLength(0) is the row count. A zero-row array leaves the dictionary empty,
                    // and every later lookup then returns an empty string.
                    for (int len = nameTextArray.GetLength(0), i = 0; i < len; i++)
                    {
                        this._dict.Add(nameTextArray[i, 0], nameTextArray[i, 1]);
                    }
                }
                catch (Exception e)
                {
                    DebugLog.ExceptionWriteLog(e, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Looks up by ctrl.Name, so renaming a text box in the designer silently drops its
            /// label from messages. Unknown names give an empty string rather than an error. A null
            /// ctrl throws on ctrl.Name and is rethrown after logging.
            /// </summary>
            public string GetFieldName(Control ctrl)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                    string fieldName;
                    if (!this._dict.TryGetValue(ctrl.Name, out fieldName))
                    {
                        fieldName = "";
                    }

                    return fieldName;
                }
                catch (Exception e)
                {
                    DebugLog.ExceptionWriteLog(e, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                }
            }

            #endregion
        }

        /// <summary>
        /// Internal protocol codes held in _protocolCode and in CmbItem.Code. Their values match
        /// MgTypeCode.FileSMB to FileWebDAV.
        /// </summary>
        private class FileProtocolCode
        {
            #region Fields

            public const string SMB = "80";
            public const string FTP = "81";
            public const string IPX = "82";
            public const string WebDAV = "83";

            #endregion
        }

        /// <summary>
        /// Positions in the machine group's per-protocol arrays (UrlFile, PathFile, UsernameFile,
        /// PwdFile). The switch statements in this class map codes to the same numbers, and
        /// btnOK_Click uses SMB directly.
        /// </summary>
        private class FileProtocolNumber
        {
            #region Fields

            public const int FTP = 0;
            public const int SMB = 1;
            public const int IPX = 2;
            public const int WebDAV = 3;

            #endregion
        }

        /// <summary>
        /// Protocol strings as stored in FileAddress.Protocol. FileDlg_Load turns them into
        /// FileProtocolCode values, and btnOK_Click turns the selected code back into one of these.
        /// </summary>
        private class FileProtocolFileAddressValue
        {
            #region Fields

            public const string SMB = "smb";
            public const string FTP = "ftp";
            public const string IPX = "ipx";
            public const string WebDAV = "addonprotocol0225";

            #endregion
        }

        #endregion

        #region Fields

        /// <summary>
        /// Supplies the starting values of a new entry in add mode: FileProtocol, FileHost,
        /// FilePath, FileUser, FilePwd, PwdInputFlag and AccessCode.
        /// </summary>
        private SettingInfo _sInfo;
        /// <summary>
        /// Resolved once in the constructor. Its formats decide each control's Enabled state and
        /// MaxLength, and its AddressType list decides which protocols the combo box offers.
        /// </summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>
        /// Entry shown and edited. btnOK_Click writes accepted values into this same object in both
        /// add and edit mode, so the caller reads the results from it and must pass a non-null
        /// instance.
        /// </summary>
        private FileAddress _file;
        private CommonUtil.AddressType _AddrType;
        /// <summary>
        /// True: name fields start empty and the rest come from _sInfo. False: every field starts
        /// from _file.
        /// </summary>
        private bool _addFlag;

        private bool _isUpdate;

        /// <summary>
        /// False while FileDlg_Load fills the controls, so the TextChanged and CheckedChanged
        /// events caused by that filling do not count as user edits.
        /// </summary>
        private bool _finPageLoad;

        /// <summary>
        /// Code of the selected protocol. It starts as FTP and is resynchronised with the combo box
        /// by FileDlg_Load and cmbProtocol_SelectedIndexChanged. btnOK_Click reads it to choose the
        /// per-protocol format index.
        /// </summary>
        private string _protocolCode;

        /// <summary>
        /// Subset of _cmbProtocolItemsFull that the machine group allows; it is what the combo box
        /// actually holds, so its indexes are combo indexes.
        /// </summary>
        private CmbItem.Group _cmbProtocolItems;
        private CmbItem.Group _cmbProtocolItemsFull;

        private CtrlFieldNameDict _ctrlFldDict;

        #endregion

        #region Ctor

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FileDlg()
        {
            // Parameterless form: builds the protocol list and field labels but leaves _sInfo,
            // _mgInfo, _file and the address type unset. The list order FTP, SMB, IPX, WebDAV
            // fixes the combo order, because GetSubGroup keeps it.
            this._protocolCode = FileProtocolCode.FTP;
            this._cmbProtocolItemsFull = new CmbItem.Group(
                new string[,]
	            {
		            {FileProtocolCode.FTP, "FTP"},
                    {FileProtocolCode.SMB, "Windows(SMB)"},
                    {FileProtocolCode.IPX, "NetWare(IPX)"},
                    {FileProtocolCode.WebDAV, "WebDAV"}
	            }
            );

            // Keys must equal the designer's control Names. Only text boxes that can fail
            // validation are listed, since btnOK_Click only looks up the control whose check
            // failed.
            this._ctrlFldDict = new CtrlFieldNameDict(
                new string[,]
                {
                    {"txtName"          , "[宛先名]"               },
                    {"txtFurigana"      , "[フリガナ]"             },
                    {"txtOneTouch"      , "[ワンタッチ名称]"       },
                    {"txtHostName"      , "[ホスト名]"             },
                    {"txtFilePath"      , "[パス]"                 },
                    {"txtUserName"      , "[ユーザ名]"             },
                    {"txtFilePassword"  , "[パスワード]"           },
                    {"txtAccessNo"      , "[アクセス番号]"         }
                }
            );

            InitializeComponent();
        }

        /// <summary>
        /// Builds the same protocol list and labels as the parameterless constructor, then stores
        /// its inputs. addressType decides which of the one-touch and access-number fields
        /// FileDlg_Load shows; addFlag picks add or edit mode.
        /// </summary>
        public FileDlg(FileAddress file, SettingInfo sInfo, string machineId, CommonUtil.AddressType addressType, bool addFlag)
        {
            this._protocolCode = FileProtocolCode.FTP;
            this._cmbProtocolItemsFull = new CmbItem.Group(
                new string[,]
	            {
		            {FileProtocolCode.FTP, "FTP"},
                    {FileProtocolCode.SMB, "Windows(SMB)"},
                    {FileProtocolCode.IPX, "NetWare(IPX)"},
                    {FileProtocolCode.WebDAV, "WebDAV"}
	            }
            );

            this._ctrlFldDict = new CtrlFieldNameDict(
                new string[,]
                {
                    {"txtName"          , "[宛先名]"               },
                    {"txtFurigana"      , "[フリガナ]"             },
                    {"txtOneTouch"      , "[ワンタッチ名称]"       },
                    {"txtHostName"      , "[ホスト名]"             },
                    {"txtFilePath"      , "[パス]"                 },
                    {"txtUserName"      , "[ユーザ名]"             },
                    {"txtFilePassword"  , "[パスワード]"           },
                    {"txtAccessNo"      , "[アクセス番号]"         }
                }
            );

            this._sInfo = sInfo;
            // All enabling, MaxLength and protocol filtering later reads this one machine group.
            this._mgInfo = this._sInfo.GetMachineGroup(machineId);
            this._file = file;
            this._AddrType = addressType;
            this._addFlag = addFlag;

            InitializeComponent();
        }

        #endregion

        #region Events

        private void FileDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Keeps full-list order and ignores codes without a protocol. Example: AddressType
                // {"83", "80", "30"} gives [Windows(SMB), WebDAV]; "30" has no protocol item and
                // is dropped.
                this._cmbProtocolItems = this._cmbProtocolItemsFull.GetSubGroup(this._mgInfo.AddressType);

                // The two-argument InitCmb enables the combo. With an empty subgroup it holds no
                // items, which the Count checks below guard against.
                InitCmb(this.cmbProtocol, this._cmbProtocolItems);

                if (this._addFlag)
                {
                    this.txtName.Text = "";
                    this.txtFurigana.Text = "";
                    this.txtOneTouch.Text = "";

                    // GetIndexInGroup returns -1 when the default protocol is not offered, and
                    // both -1 and 0 select the first item. With [SMB, WebDAV], default "83" gives
                    // 1 (WebDAV), while "81" gives -1 and so SMB.
                    int protoIndex = this._cmbProtocolItems.GetIndexInGroup(this._sInfo.FileProtocol);
                    if (this.cmbProtocol.Items.Count > 0)
                    {
                        this.cmbProtocol.SelectedIndex = (protoIndex > 0) ? protoIndex : 0;
                        // Read back from the selected item rather than kept as the default, so
                        // _protocolCode names a protocol the combo actually offers.
                        this._protocolCode = (this.cmbProtocol.SelectedItem as CmbItem).Code;
                    }

                    // The designer leaves every control enabled, so these values are written now.
                    // SetControlPropByMGVal below may disable a control afterwards, but its text
                    // stays.
                    SetControlPropBySIVal(this.txtHostName, this._sInfo.FileHost);
                    SetControlPropBySIVal(this.txtFilePath, this._sInfo.FilePath);
                    SetControlPropBySIVal(this.txtUserName, this._sInfo.FileUser);
                    SetControlPropBySIVal(this.txtFilePassword, this._sInfo.FilePwd);
                    SetControlPropBySIVal(this.chbEachInputSwitch, this._sInfo.PwdInputFlag);
                    SetControlPropBySIVal(this.txtAccessNo, this._sInfo.AccessCode);
                }
                else
                {
                    // Edit mode: every field comes from the stored entry.
                    this.txtName.Text = this._file.Cn;
                    this.txtFurigana.Text = this._file.Cnread;
                    this.txtOneTouch.Text = this._file.Cnshort;

                    // An unknown or null protocol string falls to the default branch and is
                    // treated as FTP.
                    switch (this._file.Protocol)
                    {
                        case FileProtocolFileAddressValue.FTP:
                            this._protocolCode = FileProtocolCode.FTP;
                            break;
                        case FileProtocolFileAddressValue.SMB:
                            this._protocolCode = FileProtocolCode.SMB;
                            break;
                        case FileProtocolFileAddressValue.IPX:
                            this._protocolCode = FileProtocolCode.IPX;
                            break;
                        case FileProtocolFileAddressValue.WebDAV:
                            this._protocolCode = FileProtocolCode.WebDAV;
                            break;
                        default:
                            this._protocolCode = FileProtocolCode.FTP;
                            break;
                    }

                    // Same selection rule as add mode: when the stored protocol is not offered,
                    // the first offered item wins and _protocolCode is overwritten with it.
                    int protocolIndex = this._cmbProtocolItems.GetIndexInGroup(this._protocolCode);
                    if (this.cmbProtocol.Items.Count > 0)
                    {
                        this.cmbProtocol.SelectedIndex = protocolIndex > 0 ? protocolIndex : 0;
                        this._protocolCode = (this.cmbProtocol.SelectedItem as CmbItem).Code;
                    }

                    // Same filling as add mode but from the entry; the password-prompt flag is
                    // parsed with IsTrueString instead of IsTrueSIVal.
                    SetControlPropByString(this.txtHostName, this._file.Url);
                    SetControlPropByString(this.txtFilePath, this._file.Path);
                    SetControlPropByString(this.txtUserName, this._file.Username);
                    SetControlPropByString(this.txtFilePassword, this._file.Pwd);
                    SetControlPropByString(this.chbEachInputSwitch, this._file.Pwdinputflag);
                    SetControlPropByString(this.txtAccessNo, this._file.Accesscode);
                }

                // Array position of the selected protocol, matching FileProtocolNumber. Example:
                // SMB gives 1, so txtHostName takes the format in UrlFile[1].
                int fileProtocolIndex = 0;
                switch (this._protocolCode)
                {
                    case FileProtocolCode.FTP:
                        fileProtocolIndex = 0;
                        break;
                    case FileProtocolCode.SMB:
                        fileProtocolIndex = 1;
                        break;
                    case FileProtocolCode.IPX:
                        fileProtocolIndex = 2;
                        break;
                    case FileProtocolCode.WebDAV:
                        fileProtocolIndex = 3;
                        break;
                    default:
                        fileProtocolIndex = 0;
                        break;
                }

                // Runs after the values are filled. Each control's Enabled comes from
                // CommonUtil.IsEnabledMGVal, and enabled text boxes get the format's MaxLength. A
                // disabled control keeps its text but is skipped by validation and not written
                // back in btnOK_Click.
                SetControlPropByMGVal(this.txtName, this._mgInfo.Cn);
                SetControlPropByMGVal(this.txtFurigana, this._mgInfo.Cnread);
                SetControlPropByMGVal(this.txtHostName, this._mgInfo.UrlFile[fileProtocolIndex]);
                SetControlPropByMGVal(this.txtFilePath, this._mgInfo.PathFile[fileProtocolIndex]);
                SetControlPropByMGVal(this.txtUserName, this._mgInfo.UsernameFile[fileProtocolIndex]);
                SetControlPropByMGVal(this.txtFilePassword, this._mgInfo.PwdFile[fileProtocolIndex]);
                SetControlPropByMGVal(this.chbEachInputSwitch, this._mgInfo.PwdInputFlag);

                // One-touch entries show the one-touch name and never an access number. The
                // access-number box is disabled as well as hidden, because validation and
                // OutputAddressCommonData go by Enabled, not Visible.
                if (this._AddrType == CommonUtil.AddressType.OneTouch)
                {
                    this.lblLine1.Visible = false;
                    this.lblOneTouch.Visible = true;
                    this.txtOneTouch.Visible = true;
                    this.lblAccessNo.Visible = false;
                    this.txtAccessNo.Visible = false;
                    SetControlPropByMGVal(this.txtOneTouch, this._mgInfo.Cnshort);
                    this.txtAccessNo.Enabled = false;
                }
                else
                {
                    this.lblLine1.Visible = true;
                    this.lblOneTouch.Visible = false;
                    this.txtOneTouch.Visible = false;
                    // Disabled as well as hidden for the same reason: otherwise its hidden text
                    // would still be checked and passed on as enabled.
                    this.txtOneTouch.Enabled = false;

                    // Personal and user-group entries carry no access number.
                    if (this._AddrType == CommonUtil.AddressType.Personal || this._AddrType == CommonUtil.AddressType.UserGroup)
                    {
                        this.lblAccessNo.Visible = false;
                        this.txtAccessNo.Visible = false;
                        this.txtAccessNo.Enabled = false;
                    }
                    else
                    {
                        // Other address types enable the access number only when the machine group
                        // lists AccessCodeSupport; SetControlPropByMGVal can still disable it
                        // through its own format.
                        if (this.IsEnabledAccesscodeOnAddressType(this._mgInfo))
                        {
                            SetControlPropByMGVal(this.txtAccessNo, this._mgInfo.Accesscode);
                        }
                        else
                        {
                            this.txtAccessNo.Enabled = false;
                        }
                        // Shown even when disabled, and the label always follows the text box.
                        this.txtAccessNo.Visible = true;
                        this.lblAccessNo.Visible = this.txtAccessNo.Visible;
                    }
                }

                // Attached only after the initial selection, so setting SelectedIndex during
                // loading does not run the handler; FileDlg_Load has already applied the formats
                // itself.
                this.cmbProtocol.SelectedIndexChanged += this.cmbProtocol_SelectedIndexChanged;

                // From here on Value_Changed treats every event as a user edit.
                this._finPageLoad = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and shown but not rethrown, so the dialog still opens
                // with whatever was set before the failure.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void cmbProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // _protocolCode is updated first, because btnOK_Click relies on it rather than on
                // the combo box.
                this._protocolCode = (this.cmbProtocol.SelectedItem as CmbItem).Code;

                int fileProtocolIndex = 0;
                switch (this._protocolCode)
                {
                    case FileProtocolCode.FTP:
                        fileProtocolIndex = 0;
                        break;
                    case FileProtocolCode.SMB:
                        fileProtocolIndex = 1;
                        break;
                    case FileProtocolCode.IPX:
                        fileProtocolIndex = 2;
                        break;
                    case FileProtocolCode.WebDAV:
                        fileProtocolIndex = 3;
                        break;
                    default:
                        fileProtocolIndex = 0;
                        break;
                }

                // Only Enabled and MaxLength change; the text typed for the previous protocol
                // stays. Lowering MaxLength does not shorten existing text, but btnOK_Click checks
                // the same formats again.
                SetControlPropByMGVal(this.txtHostName, this._mgInfo.UrlFile[fileProtocolIndex]);
                SetControlPropByMGVal(this.txtFilePath, this._mgInfo.PathFile[fileProtocolIndex]);
                SetControlPropByMGVal(this.txtUserName, this._mgInfo.UsernameFile[fileProtocolIndex]);
                SetControlPropByMGVal(this.txtFilePassword, this._mgInfo.PwdFile[fileProtocolIndex]);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Uses _protocolCode, which the load code and the combo handler keep equal to the
                // selected item.
                int fileProtocolIndex = 0;
                switch (this._protocolCode)
                {
                    case FileProtocolCode.FTP:
                        fileProtocolIndex = 0;
                        break;
                    case FileProtocolCode.SMB:
                        fileProtocolIndex = 1;
                        break;
                    case FileProtocolCode.IPX:
                        fileProtocolIndex = 2;
                        break;
                    case FileProtocolCode.WebDAV:
                        fileProtocolIndex = 3;
                        break;
                    default:
                        fileProtocolIndex = 0;
                        break;
                }

                // Checks run in the order they are added, so the first failing field in form order
                // is the one reported and focused. Disabled text boxes are never added.
                List<TextChecker> chkrList = new List<TextChecker>();

                // The last argument is acceptNullOrEmpty: the name is required, while furigana and
                // one-touch name use the three-argument overload, which accepts empty text.
                AddCheckerToList(chkrList, this.txtName, this._mgInfo.Cn, false);
                AddCheckerToList(chkrList, this.txtFurigana, this._mgInfo.Cnread);
                AddCheckerToList(chkrList, this.txtOneTouch, this._mgInfo.Cnshort);
                // SMB validates the host with the HostName check type and only its length from the
                // format, instead of the full format used for other protocols.
                if (this._protocolCode.Equals(FileProtocolCode.SMB))
                {
                    AddCheckerToList(chkrList, this.txtHostName, this._mgInfo.UrlFile[FileProtocolNumber.SMB].MaxLength,  TextChecker.CheckType.HostName, false);
                }
                else
                {
                    AddCheckerToList(chkrList, this.txtHostName, this._mgInfo.UrlFile[fileProtocolIndex], false);
                }
                // The path may be empty for every protocol except IPX.
                AddCheckerToList(chkrList, this.txtFilePath, this._mgInfo.PathFile[fileProtocolIndex], !(this._protocolCode.Equals(FileProtocolCode.IPX)));
                // The user name may be empty only for SMB; FTP, IPX and WebDAV require one.
                AddCheckerToList(chkrList, this.txtUserName, this._mgInfo.UsernameFile[fileProtocolIndex], this._protocolCode.Equals(FileProtocolCode.SMB));
                AddCheckerToList(chkrList, this.txtFilePassword, this._mgInfo.PwdFile[fileProtocolIndex]);
                // Enabled only where FileDlg_Load allowed an access number. It must be numeric,
                // within REG_DEFAULT_ACCESSCODE_MAXBYTES, and may be empty.
                if (this.txtAccessNo.Enabled)
                {
                    AddCheckerToList(chkrList, this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true);
                }

                Control errCtrl;
                // errCtrl is set only when result is not OK, which is the only case in which it is
                // used below.
                TextChecker.Result result = this.ExecCheckAllListContained(chkrList, out errCtrl);
                if (result != TextChecker.Result.OK)
                {
                    string errCd = this.GetErrorCodeFromCheckerResult(result);
                    Message.ShowMessageDlg(errCd, this._ctrlFldDict.GetFieldName(errCtrl));
                    // None keeps the modal dialog open so the user can correct the field that now
                    // gets focus.
                    this.DialogResult = DialogResult.None;
                    errCtrl.Focus();
                    return;
                }

                // Writes the common name and access-number fields; CommonUtil receives each
                // field's Enabled state along with its text.
                this.OutputAddressCommonData(this._file, this.txtName, this.txtFurigana, this.txtOneTouch, this.txtAccessNo);

                // The protocol is written only from an enabled combo. A code outside the four
                // cases leaves _file.Protocol unchanged.
                if (this.cmbProtocol.Enabled)
                {
                    switch ((this.cmbProtocol.SelectedItem as CmbItem).Code)
                    {
                        case FileProtocolCode.FTP:
                            _file.Protocol = FileProtocolFileAddressValue.FTP;
                            break;
                        case FileProtocolCode.SMB:
                            _file.Protocol = FileProtocolFileAddressValue.SMB;
                            break;
                        case FileProtocolCode.IPX:
                            _file.Protocol = FileProtocolFileAddressValue.IPX;
                            break;
                        case FileProtocolCode.WebDAV:
                            _file.Protocol = FileProtocolFileAddressValue.WebDAV;
                            break;
                    }
                }

                // Each field is copied only when enabled, so fields the machine group disallows
                // keep whatever the entry already held.
                if (this.txtHostName.Enabled)
                {
                    _file.Url = this.txtHostName.Text;
                }

                if (this.txtFilePath.Enabled)
                {
                    _file.Path = this.txtFilePath.Text;
                }

                if (this.txtUserName.Enabled)
                {
                    _file.Username = this.txtUserName.Text;
                }

                if (this.txtFilePassword.Enabled)
                {
                    _file.Pwd = this.txtFilePassword.Text;
                }

                if (this.chbEachInputSwitch.Enabled)
                {
                    // The check box state goes through CommonUtil.ConvertToString, the stored
                    // format that IsTrueString reads back on the next edit.
                    _file.Pwdinputflag = CommonUtil.ConvertToString(this.chbEachInputSwitch.Checked);
                }
                // The OK button has no DialogResult in the designer, so this assignment is what
                // closes the dialog after a successful save.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Cancel closes the dialog, so a failure while saving is never reported as OK,
                // although fields copied before the failure remain in _file.
                this.DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// True once any wired control changed after loading; the setter lets the caller reset it.
        /// </summary>
        public bool IsUpdate
        {
            get { return this._isUpdate; }
            set { this._isUpdate = value; }
        }

        /// <summary>
        /// Applies one Enabled value to every control in the array.
        /// </summary>
        private void ChangeEnabledProperty(bool toBe, Control[] controls)
        {
            foreach (Control ctrl in controls)
            {
                ctrl.Enabled = toBe;
            }
        }

        /// <summary>
        /// Applies one Checked value to every check box in the array.
        /// </summary>
        private void ChangeCheckedProperty(bool toBe, CheckBox[] checkBoxies)
        {
            foreach (CheckBox checkBox in checkBoxies)
            {
                checkBox.Checked = toBe;
            }
        }

        /// <summary>
        /// Uses the format's own MaxLength; the three-argument overload does the work.
        /// </summary>
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                SetControlPropByMGVal(ctrl, mgVal, mgVal.MaxLength);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal, int maxLength)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Enabled comes from the format itself. MaxLength is set only on enabled
                // TextBoxes; check boxes only have their Enabled state changed.
                ctrl.Enabled = (CommonUtil.IsEnabledMGVal(mgVal));
                if (ctrl.Enabled)
                {
                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        txt.MaxLength = maxLength;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
 
        private void SetControlPropBySIVal(Control ctrl, string siVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Disabled controls are left untouched. A TextBox takes the value as text and
                // returns early; a CheckBox is checked when CommonUtil.IsTrueSIVal accepts the
                // value; other control types are ignored.
                if (ctrl.Enabled)
                {
                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        txt.Text = siVal;
                        DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                        return;
                    }

                    CheckBox chkBox = ctrl as CheckBox;
                    if (chkBox != null)
                    {
                        chkBox.Checked = CommonUtil.IsTrueSIVal(siVal);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void SetControlPropByString(Control ctrl, string str)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Same rules as SetControlPropBySIVal, but check boxes are parsed with
                // CommonUtil.IsTrueString, the form FileAddress stores.
                if (ctrl.Enabled)
                {
                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        txt.Text = str;
                        DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                        return;
                    }

                    CheckBox chkBox = ctrl as CheckBox;
                    if (chkBox != null)
                    {
                        chkBox.Checked = CommonUtil.IsTrueString(str);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void AddCheckerToList(List<TextChecker> list, TextBox txt, int maxBytes, TextChecker.CheckType type, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Disabled text boxes get no checker, which is how fields disallowed by the
                // machine group or hidden for the address type skip validation.
                if (txt.Enabled)
                {
                    list.Add(new TextChecker(txt, maxBytes, type, acceptNullOrEmpty));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                if (txt.Enabled)
                {
                    // The checker takes its limits from the machine group format;
                    // acceptNullOrEmpty decides whether empty text passes.
                    list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Overload used for optional fields: empty text is accepted.
                this.AddCheckerToList(list, txt, mgVal, true);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private TextChecker.Result ExecCheckAllListContained(List<TextChecker> chkrList, out Control errCtrl)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // With an empty list the loop never runs, and the method returns OK with errCtrl
                // null.
                errCtrl = null;
                TextChecker.Result result = TextChecker.Result.OK;
                foreach (TextChecker chkr in chkrList)
                {
                    // Stops at the first failure, so later fields are not checked until this one
                    // passes.
                    result = chkr.Check();
                    if (result != TextChecker.Result.OK)
                    {
                        errCtrl = chkr.TargetControl;
                        break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private string GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Maps a checker result to a message code for Message.ShowMessageDlg; any result
                // without its own case, including OK, gives 9999.
                string errCd = "9999";

                switch (chkrRslt)
                {
                    case TextChecker.Result.NullOrEmptyError:
                        errCd = "3008";
                        break;
                    case TextChecker.Result.LengthError:
                        errCd = "3009";
                        break;
                    case TextChecker.Result.CharTypeError:
                        errCd = "3010";
                        break;
                    default:
                        errCd = "9999";
                        break;
                }

                return errCd;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void OutputAddressCommonData(Address addr, TextBox txtCn, TextBox txtCnread, TextBox txtCnshort, TextBox txtAccesscode)
        {
            // _file is passed here as its Address base type.
            CommonUtil.OutputAddressCommonData(addr, txtCn.Enabled, txtCn.Text, txtCnread.Enabled, txtCnread.Text, txtCnshort.Enabled, txtCnshort.Text, txtAccesscode.Enabled, txtAccesscode.Text);
        }

        /// <summary>
        /// 指定した<see cref="MachineGroupInfo"/>からアクセス番号変更の可不を取得。
        /// </summary>
        private bool IsEnabledAccesscodeOnAddressType(MachineGroupInfo mgInfo)
        {
            // Linear scan; the result is true as soon as AccessCodeSupport appears anywhere in the
            // list.
            foreach (string code in mgInfo.AddressType)
            {
                if (code.Equals(MgTypeCode.AccessCodeSupport))
                {
                    return true;
                }
            }

            return false;
        }

        private void InitCmb(ComboBox cmb, CmbItem.Group items)
        {
            // Convenience overload that leaves the combo enabled.
            InitCmb(cmb, items, true);
        }

        private void InitCmb(ComboBox cmb, CmbItem.Group items, bool enableFlag)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // DropDownList stops free text, so SelectedItem is always one of the CmbItem
                // objects added here. ValueMember and DisplayMember name CmbItem properties, so
                // renaming Code or DisplayName breaks what the list shows.
                cmb.Items.Clear();
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.ValueMember = "Code";
                cmb.DisplayMember = "DisplayName";

                // A null group leaves the combo empty and disabled, so btnOK_Click does not write
                // a protocol.
                if (items == null)
                {
                    cmb.Enabled = false;
                    return;
                }

                // Group is enumerable through its public GetEnumerator, which is all foreach
                // needs.
                foreach (CmbItem item in items)
                {
                    cmb.Items.Add(item);
                }

                cmb.Enabled = enableFlag;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Every value control is wired to this handler in the designer; events raised
                // before loading finishes are ignored.
                if (this._finPageLoad)
                {
                    _isUpdate = true;
                }
            }
            catch (Exception ex)
            {
                // A failure here closes the dialog as cancelled.
                this.DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region CmbItem

        /// <summary>
        /// CmbItem中核クラス。
        /// </summary>
        private class CmbItem
        {
            #region Variables

            private string _code;
            private string _dispName;

            #endregion

            #region Properties

            /// <summary>
            /// The getter name is used by ValueMember; the private setter makes items read-only
            /// after construction.
            /// </summary>
            public string Code
            {
                get { return this._code; }
                private set { this._code = value; }
            }

            public string DisplayName
            {
                get { return this._dispName; }
                private set { this._dispName = value; }
            }

            #endregion

            #region Constructor

            /// <summary>
            /// Private, so items are created only inside this class, which includes the nested
            /// Group.
            /// </summary>
            private CmbItem(string code, string dispName)
            {
                this.Code = code;
                this.DisplayName = dispName;
            }

            #endregion

            #region Class

            /// <summary>
            /// CmbItemグルーピングサービスクラス
            /// </summary>
            public class Group
            {
                #region Variables

                /// <summary>
                /// _dict answers lookups by code; _list keeps insertion order for display and
                /// indexes. Both always hold the same items.
                /// </summary>
                private readonly Dictionary<string, CmbItem> _dict;
                private readonly List<CmbItem> _list;

                #endregion

                #region Constructor

                /// <summary>
                /// グルーピングクラスへ登録するアイテムの登録する2次元配列を引数とするコンストラクタ。
                /// </summary>
                public Group(string[,] src) : this()
                {
                    // Row i gives code [i,0] and display text [i,1]; a repeated code is ignored by
                    // AddItem, and the first row with that code wins.
                    for (int len = src.GetLength(0), i = 0; i < len; i++)
                    {
                        CmbItem item = new CmbItem(src[i, 0], src[i, 1]);
                        this.AddItem(item);
                    }
                }

                private Group()
                {
                    this._dict = new Dictionary<string, CmbItem>();
                    this._list = new List<CmbItem>();
                }

                #endregion

                #region Methods

                /// <summary>
                /// CmbItemクラスを保持するリストにアイテムを登録する。
                /// </summary>
                private void AddItem(CmbItem item)
                {
                    // Duplicates are skipped without an error, so _dict and _list never disagree.
                    if (!this._dict.ContainsKey(item._code))
                    {
                        this._dict.Add(item._code, item);
                        this._list.Add(item);
                    }
                }

                /// <summary>
                /// 検索キーを<paramref name="code"/>で引数に指定し、CmbItemを返却。
                /// </summary>
                public CmbItem GetItem(string code)
                {
                    CmbItem item;
                    
                    // Null for an unknown code; GetSubGroup relies on this to skip codes that have
                    // no item.
                    return (this._dict.TryGetValue(code, out item)) ? item : null;
                }

                public int GetIndexInGroup(string code)
                {
                    CmbItem item;

                    // Index in this group's own order, or -1 when the code is absent. Called on a
                    // subgroup, it gives the combo index.
                    return (this._dict.TryGetValue(code, out item)) ? this._list.IndexOf(item) : -1;
                }

                public IEnumerator<CmbItem> GetEnumerator()
                {
                    return this._list.GetEnumerator();
                }

                #region Codes filter logic

                /// <summary>
                /// CmbItemグルーピングサービスクラスのコードリスト指定による「安全な」（存在しない要素を無視する）固定的な多様体を作成し、返却する
                /// </summary>
                public Group GetSubGroup(string[] codeList)
                {
                    // Uses the private constructor, so the new group starts empty.
                    Group newGroup = new Group();
                    
                    // One slot per item of this group. Placing each found item at its own index
                    // restores this group's order whatever order codeList uses, and a repeated
                    // code just refills the same slot.
                    CmbItem[] aryItem = new CmbItem[this._list.Count];
                    foreach (string code in codeList)
                    {
                        CmbItem item = this.GetItem(code);
                        if (item != null)
                        {
                            aryItem[_list.IndexOf(item)] = item;
                        }
                    }

                    // Empty slots belong to items the code list did not name. Example: the full
                    // list with codes {"83", "80"} gives slots [null, SMB, null, WebDAV], hence
                    // [SMB, WebDAV].
                    foreach (var item in aryItem)
                    {
                        if (item != null)
                        {
                            newGroup.AddItem(item);
                        }
                    }

                    return newGroup;
                }

                #endregion

                #endregion
            }

            #endregion
        }

        #endregion
    }
}
