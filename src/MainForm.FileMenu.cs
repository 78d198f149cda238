using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BelnoTo {
    /// <summary>
    ///     メインフォームのクラス
    /// </summary>
    public partial class MainForm : Form {
        /// <summary>
        /// Literal class names of the WinForms DataGridView text-box and combo-box cell types.
        /// </summary>
        private readonly string DGV_TEXTBOX_CELL = "DataGridViewTextBoxCell";
        private readonly string DGV_COMBBOX_CELL = "DataGridViewComboBoxCell";

        /// <summary>
        /// Default window title; Open and Close put it back whenever the form returns to its
        /// no-file state.
        /// </summary>
        private readonly string TOOL_NAME = "iR-ADV/iR宛先表編集ツール";
        private readonly string NORMAL_NAME = "標準宛先表";
        private readonly string ONETOUCH_NAME = "ワンタッチ宛先表";
        private readonly string PERSONAL_NAME = "個人宛先表";
        private readonly string USERGROUP_NAME = "ユーザーグループ宛先表";

        /// <summary>
        /// Text of the first entry that settsbNewFileCollection always puts into tscAddressNo
        /// before any numbered list, so index 0 there is this entry.
        /// </summary>
        private readonly string KIND_ALL = "すべて";
        private readonly string KIND_EMAIL = "Eメール";
        private readonly string KIND_IFAX = "Iファクス";
        private readonly string KIND_FAX = "ファクス";
        private readonly string KIND_IPFAX = "IPファクス";
        private readonly string KIND_FILE = "ファイル";
        private readonly string KIND_GROUP = "グループ";

        private readonly int ACCESSNO_MAX = 7;
        private readonly string KIND_FTP = "FTP";
        private readonly string KIND_SMB = "Windows(SMB)";
        private readonly string KIND_IPX = "NetWare(IPX)";
        private readonly string KIND_WEBDAV = "WebDAV";

        private readonly string DESCRIPTION_CSV_EXPORT_FOLDER_DIALOG = "フォルダを指定してください。";

        private string _newRowDn = "";

        /// <summary>
        /// Source file of each loaded address list, filled in when an ABK or CSV-ABK open succeeds
        /// and keyed by AddressNo: "0" goes to the OneTouch field, "1" to "10" to fields 01 to 10,
        /// and "11" to the field named 12. Personal and user-group lists each have their own field.
        /// New empties every one of them.
        /// </summary>
        private string _addrListFilePath01 = "";
        private string _addrListFilePath02 = "";
        private string _addrListFilePath03 = "";
        private string _addrListFilePath04 = "";
        private string _addrListFilePath05 = "";
        private string _addrListFilePath06 = "";
        private string _addrListFilePath07 = "";
        private string _addrListFilePath08 = "";
        private string _addrListFilePath09 = "";
        private string _addrListFilePath10 = "";
        private string _addrListFilePathOneTouch = "";
        private string _addrListFilePath12 = "";
        private string _addrListFilePathPersonal = "";
        private string _addrListFilePathUserGroup = "";

        /// <summary>
        /// Character set that InitFileReadChk found for the file in the matching path field. It is
        /// stored and cleared together with that path, and Save copies the one-touch pair back onto
        /// _addrList before writing.
        /// </summary>
        private string _addrListCharSet01 = "";
        private string _addrListCharSet02 = "";
        private string _addrListCharSet03 = "";
        private string _addrListCharSet04 = "";
        private string _addrListCharSet05 = "";
        private string _addrListCharSet06 = "";
        private string _addrListCharSet07 = "";
        private string _addrListCharSet08 = "";
        private string _addrListCharSet09 = "";
        private string _addrListCharSet10 = "";
        private string _addrListCharSetOneTouch = "";
        private string _addrListCharSet12 = "";
        private string _addrListCharSetPersonal = "";
        private string _addrListCharSetUserGroup = "";

        public string m_oldAddrNo = "";

        private string _recentFile1 = "";
        private string _recentFile2 = "";
        private string _recentFile3 = "";
        private string _recentFile4 = "";

        public bool _useSearchReplace = true;

        /// <summary>
        /// Table passed by ref to the ABK and CSV-ABK readers. Open and Import clear it and set it
        /// to null in their finally blocks, so no entries carry over from one read to the next.
        /// </summary>
        private Hashtable _ht = new Hashtable();

        // Grid画面の表示倍率
        private int Magnification1 = 1;
        // Grid列軍の表示物位置の倍率
        private int Magnification2 = 1;


        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public MainForm() {
            InitializeComponent();

            // keyStatusUpdate runs each time the message loop goes idle. Both constructors
            // subscribe it after InitializeComponent, so the controls already exist when it first
            // runs.
            Application.Idle += keyStatusUpdate;
        }


        /// <summary>
        /// Used when a file path is given at start-up. The path is only stored here, because the
        /// settings and the address list do not exist until MainForm_Load runs.
        /// </summary>
        public MainForm(string filePath) {
            InitializeComponent();

            Application.Idle += keyStatusUpdate;

            // Kept until MainForm_Load opens the file. While that open runs, the field is still
            // set, so cancelling a model dialog closes the form instead of leaving an empty
            // window.
            _argFilePath = filePath;
        }


        /// <summary>
        ///     画面ロード時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void MainForm_Load(object sender, EventArgs e) {
            try {
                dgvMain.Font = new Font("MS UI Gothic", 9.0f);
                var getTsPoint = new Point();
                // Places toolAddress 20 pixels past the width of toolMain, on the same row; a
                // toolMain 300 pixels wide, for example, puts toolAddress at X = 320.
                getTsPoint.X = toolMain.Width + 20;
                getTsPoint.Y = toolMain.Location.Y;
                toolAddress.Location = getTsPoint;
                FitTopToolStripPanel();

                // 画面のサイズがスクリーンサイズより大きい場合はスクリーンサイズにあわせて表示する
                ScreenSizeChange();

                /* 設定情報クラス生成 */
                _sInfo = new SettingInfo();

                /* 設定情報取得 */
                _sInfo.GetBaseSetting();

                // Logging depends on the settings being loaded first. LogLevel and LogTime are
                // parsed as integers, so a non-numeric value throws FormatException, which reaches
                // the generic catch below and ends with 9999 and the form closing. The log folder
                // is the configured folder, with a trailing separator ensured, plus Log.
                DebugLog.Initialize(int.Parse(_sInfo.LogLevel), int.Parse(_sInfo.LogTime), CommonUtil.SetPathSep(_sInfo.GetLogFolder()) + "Log");

                // Failures to create the log folder or delete old logs become
                // AddressEditorException 9002 and 9003. The first catch shows that code and then
                // closes the window.
                if (!DebugLog.CreateLogFolder()) {
                    throw new AddressEditorException(9002);
                }
                if (!DebugLog.DeleteLogFile()) // ログファイル削除
                {
                    throw new AddressEditorException(9003);
                }

                // The In and Out traces are plain statements rather than a finally block, so an
                // exception thrown in between skips the Out trace.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // ImportログOBJ生成
                ImportLog.Initialize(int.Parse(_sInfo.LogTime), CommonUtil.SetPathSep(_sInfo.GetLogFolder()) + "ImportLog");

                // The import log, shown later by LogDlg after each read, gets its own folder with
                // the same creation and cleanup checks and error codes.
                if (!ImportLog.CreateLogFolder()) // ログフォルダ作成
                {
                    throw new AddressEditorException(9002);
                }
                if (!ImportLog.DeleteLogFile()) // ログファイル削除
                {
                    throw new AddressEditorException(9003);
                }


                // Machine groups and registry defaults have to be loaded into _sInfo before the
                // AddressList is built from it.
                _sInfo.GetMachineGroup();
                _sInfo.GetDefaultRegValue();

                /* 宛先リスト生成 */
                _addrList = new AddressList(_sInfo);

                GetRecentFileList();

                // State 0 is the no-file layout, which Close and failed opens also use. State 1 is
                // used once a list is loaded.
                SetFormItem(0);

                mnuMain.MenuDeactivate += mnuMain_MenuDeactivate;

                tscAddressNo.SelectedIndex = 0;
                tscKind.SelectedIndex = 0;
                // With tscKind at index 0, the grid's blank new-row line is turned off. Open and
                // Close do the same when they reset tscKind to 0.
                if (tscKind.SelectedIndex.Equals(0)) {
                    dgvMain.AllowUserToAddRows = false;
                } else {
                    dgvMain.AllowUserToAddRows = true;
                }
                // Marks startup as finished. Open and Import clear this flag while they rebuild
                // the grid and set it again in finally.
                _finPageLoad = true;

                // A start-up path is opened through the same routine as a recent file, so no
                // open-file dialog appears. It is then emptied so that later Open commands do not
                // close the form on cancel.
                if (!string.IsNullOrEmpty(_argFilePath)) {
                    mnuItemOpen_Click(sender, e, true, _argFilePath);
                    _argFilePath = "";
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            } catch (AddressEditorException ex) {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                // Shows the message for the exception's error code and then closes the main
                // window, because startup did not complete.
                Message.ShowMessageDlg(ex.GetErrorCode());

                Close();

            } catch (Exception ex) {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999"); // 9999

                Close();
            }
        }


        /// <summary>
        ///     新規作成メニュー選択時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void mnuItemNew_Click(object sender, EventArgs e) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Commits the cell being edited so its change counts toward _chgFlg before the
                // unsaved-changes prompt. Answering No to 3001 keeps the current list untouched.
                dgvMain.EndEdit();

                if (_chgFlg && Message.ShowMessageDlg("3001").Equals(DialogResult.No)) {
                    return;
                }
                if (0 < dgvMain.RowCount) {
                    dgvMain.CurrentCell = dgvMain[1, 0];
                }

                // 機種選択
                var modelDlg = new SelectModelDlg(_addrList, _sInfo, (int) CommonUtil.Function.Import, "", "1");
                // The model dialog is opened with Function.Import, an empty path and flag "1", and
                // the switch below reads _addrList.AddrType after it. Cancelling here keeps the
                // old list, because ClearAddress runs only after this dialog returns.
                if (modelDlg.ShowDialog().Equals(DialogResult.Cancel)) {
                    return;
                }

                // グループID / パスワード登録
                _addrList.ClearAddress();
                var pga = new PersonalGroupAddress();
                var uga = new UserGroupAddress();
                // Personal and user-group lists need a group ID and password, entered into the new
                // pga or uga object. Cancelling those dialogs returns after the list has already
                // been cleared, before the combos or grid are rebuilt.
                switch (_addrList.AddrType) {
                    case CommonUtil.AddressType.Personal: // 個人宛先表
                        var pgDlg = new PersonalGroupDlg(_addrList, pga, _sInfo, _addrList.MachineId, true, true);
                        var pResult = pgDlg.ShowDialog();
                        if (pResult.Equals(DialogResult.Cancel)) {
                            return;
                        }
                        break;

                    case CommonUtil.AddressType.UserGroup: // ユーザーグループ宛先表
                        var ugDlg = new UserGroupDlg(_addrList, uga, _sInfo, _addrList.MachineId, true, true);
                        var uResult = ugDlg.ShowDialog();
                        if (uResult.Equals(DialogResult.Cancel)) {
                            return;
                        }
                        break;
                }


                // Refills the address-number combo for the new list type before its index is set
                // to 0, because the old items belonged to the previous list.
                settsbNewFileCollection(_addrList);

                tscAddressNo.SelectedIndex = 0;

                dgvMain.ColumnHeadersVisible = true;

                SetDataGridColums();

                SetFormItem(1);

                SetKindList();

                FormTileDisplay();

                // The new list starts as unchanged. Personal and user-group lists, whose group ID
                // and password were just entered, are then passed to EditMode.
                _chgFlg = false;

                if (_addrList.AddrType == CommonUtil.AddressType.Personal || _addrList.AddrType == CommonUtil.AddressType.UserGroup) {
                    EditMode();
                }

                // Forgets every remembered source file and character set, so a later save of the
                // new list does not reuse anything from a file opened earlier.
                _addrListFilePath01 = "";
                _addrListFilePath02 = "";
                _addrListFilePath03 = "";
                _addrListFilePath04 = "";
                _addrListFilePath05 = "";
                _addrListFilePath06 = "";
                _addrListFilePath07 = "";
                _addrListFilePath08 = "";
                _addrListFilePath09 = "";
                _addrListFilePath10 = "";
                _addrListFilePathOneTouch = "";
                _addrListFilePath12 = "";
                _addrListFilePathPersonal = "";
                _addrListFilePathUserGroup = "";

                _addrListCharSet01 = "";
                _addrListCharSet02 = "";
                _addrListCharSet03 = "";
                _addrListCharSet04 = "";
                _addrListCharSet05 = "";
                _addrListCharSet06 = "";
                _addrListCharSet07 = "";
                _addrListCharSet08 = "";
                _addrListCharSet09 = "";
                _addrListCharSet10 = "";
                _addrListCharSetOneTouch = "";
                _addrListCharSet12 = "";
                _addrListCharSetPersonal = "";
                _addrListCharSetUserGroup = "";
            } catch (Exception ex) {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999"); // 9999

                return;
            } finally {
                // Runs on every exit, including the early returns when a dialog is cancelled.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        ///     新規作成時 アドレスNo追加
        /// </summary>
        /// <param name="_addrList">AddressList</param>
        private void settsbNewFileCollection(AddressList _addrList) {
            // The parameter has the same name as the field, so each _addrList in this method is
            // the argument; the shown callers pass the field itself. Index 0 is always the
            // KIND_ALL entry, and entry n is the list numbered n.
            tscAddressNo.Items.Clear();
            tscAddressNo.Items.Add(KIND_ALL);

            // Looks up the machine group of the list's machine for the per-type maximum counts and
            // the list of supported address types.
            var _getMachineGroup = _sInfo.GetMachineGroup(_addrList.MachineId);

            if (_addrList.AddrType == CommonUtil.AddressType.Personal) {
                // The maximum is stored as a string; "100", for example, adds ユーザー1 to ユーザー100,
                // giving 101 items with the first entry. A non-numeric value throws
                // FormatException to the caller.
                for (var i = 0; i < int.Parse(_getMachineGroup.MaxAddressCountPersonal); i++) {
                    var str2 = new StringBuilder();
                    str2.AppendFormat("ユーザー{0}", i + 1);
                    tscAddressNo.Items.Add(str2.ToString());
                }
            } else if (_addrList.AddrType == CommonUtil.AddressType.UserGroup) {
                for (var j = 0; j < int.Parse(_getMachineGroup.MaxAddressCountUserGroup); j++) {
                    var str3 = new StringBuilder();
                    str3.AppendFormat("グループ{0}", j + 1);
                    tscAddressNo.Items.Add(str3.ToString());
                }
            } else {
                // Standard and one-touch lists always get ten numbered entries, 宛先表1 to 宛先表10, at
                // indexes 1 to 10.
                for (var i = 0; i < 10; i++) {
                    var str2 = new StringBuilder();
                    str2.AppendFormat("宛先表{0}", i + 1);
                    tscAddressNo.Items.Add(str2.ToString());
                }

                // 管理者宛先表を表示
                if (_getMachineGroup != null) {
                    foreach (var type in _getMachineGroup.AddressType) {
                        if (type.Equals("95")) {
                            tscAddressNo.Items.Add(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN);
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        ///     ファイルを開くメニュー選択時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void mnuItemOpen_Click(object sender, EventArgs e) {
            // The menu command always goes through the file dialog. MainForm_Load calls the
            // overload directly with a path and isRecentFile true.
            mnuItemOpen_Click(sender, e, false, "");
        }

        /// <summary>
        /// Shared open routine. It picks and validates the file, pre-reads it with InitFileReadChk,
        /// then either runs the CSV import dialogs (filter 3) or reads an ABK or CSV-ABK file, and
        /// finally rebuilds the grid for the loaded list.
        /// </summary>
        private void mnuItemOpen_Click(object sender, EventArgs e, bool isRecentFile, string recentFilePath) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                dgvMain.EndEdit();

                // Cleared while the file is read and the controls rebuilt; the finally block sets
                // it again on every exit.
                _finPageLoad = false;


                string filePath;
                var charSet = "";
                var readFileAddrType = CommonUtil.AddressType.Standard;
                var includePersonalGroupInfo = false;
                var filterIndex = 0;

                // Without a dialog, the filter index starts at 0 and becomes the ABK index only
                // when GetFileType returns 1. InitFileReadChk later receives it by ref and may
                // change it.
                if (isRecentFile) {
                    filePath = recentFilePath;
                    filterIndex = 0;
                    if (GetFileType(filePath) == 1) {
                        filterIndex = (int) CommonUtil.SelectFileType.ABK;
                    }
                } else {
                    var fileDialog = new OpenFileDialog();
                    // FilterIndex is 1-based: 1 is the .abk entry, and 2 and 3 are the two .csv
                    // entries, 3 being the editing tool's CSV. The chosen value drives the
                    // branches below.
                    fileDialog.Filter =
                        "ｱｸﾒﾃﾞｰﾀﾌｧｲﾙ(*.abk)|*.abk|ｱｸﾒﾃﾞｰﾀﾌｧｲﾙ(*.csv)|*.csv|編集ﾂｰﾙ用CSVﾌｧｲﾙ(*.csv)|*.csv";
                    fileDialog.FilterIndex = 1;
                    fileDialog.Title = "ファイルを開く";
                    fileDialog.RestoreDirectory = true;

                    // Cancelling the dialog returns before anything is checked or cleared.
                    if (fileDialog.ShowDialog().Equals(DialogResult.Cancel)) {
                        return;
                    }
                    filePath = fileDialog.FileName;
                    filterIndex = fileDialog.FilterIndex;
                }

                // A missing file shows 9007 and an empty file shows 9008. Both checks come before
                // the unsaved-changes prompt, so a bad file never asks the user to discard their
                // edits.
                if (!File.Exists(filePath)) {
                    Message.ShowMessageDlg("9007"); // 選択されたファイルは既に削除されているか、
                    return;
                    // 移動または名前が変更
                    // されているため、開くことができ
                    // ません。
                }
                var fi = new FileInfo(filePath);
                if (fi.Length.Equals(0)) {
                    Message.ShowMessageDlg("9008"); // 選択されたファイルにはデータがありません
                    return;
                }

                // Answering No to 3001 stops here, before anything is cleared.
                if (_chgFlg && Message.ShowMessageDlg("3001").Equals(DialogResult.No)) {
                    return;
                }

                // The path joins the recent-file menu as soon as it passes these checks, before
                // its contents are read, so it stays listed even if the read below fails.
                AddRecentFileListMenuItem(filePath);

                // From this point the previous list, grid columns and filters are gone, so an
                // early return leaves the form empty until the steps at the end rebuild it.
                _addrList.ClearAddress();
                dgvMain.Columns.Clear();
                tscKind.SelectedIndex = 0;
                tscAddressNo.SelectedIndex = 0;
                dgvMain.AllowUserToAddRows = false;

                // 宛先ファイル事前読込
                var msgFlg = InitFileReadChk(filePath, ref filterIndex, ref charSet, ref readFileAddrType, ref includePersonalGroupInfo);
                if (msgFlg) {
                    tscAddressNo.Enabled = false;
                    tscKind.Enabled = false;

                    this.Text = TOOL_NAME;

                    _chgFlg = false;

                    SetFormItem(0);
                    return;
                }

                var pathEx = Path.GetExtension(filePath).ToLower();

                // Filter 3 runs a dialog loop instead of a direct read: model selection, then the
                // group ID/password dialog for personal and user-group lists, then
                // SelectCsvDataDlg, which imports the CSV rows. cFlg is "1" on the first pass and
                // "2" after the user goes back.
                if (filterIndex == 3) {
                    SelectModelDlg modelDlg;
                    var pResult = false;
                    var cFlg = "1";
                    while (!pResult) {
                        modelDlg = new SelectModelDlg(_addrList, _sInfo, (int) CommonUtil.Function.Add, filePath, cFlg);
                        var pga = new PersonalGroupAddress();
                        var uga = new UserGroupAddress();
                        var mdResult = modelDlg.ShowDialog();
                        if (mdResult.Equals(DialogResult.OK)) {
                            // Only an OK from the model dialog reaches this switch. If the group
                            // dialog is not OK, its result skips the CSV dialog and is handled by
                            // the checks below, so Cancel there ends the open and Abort returns to
                            // model selection.
                            switch (_addrList.AddrType) {
                                case CommonUtil.AddressType.Personal: // 個人宛先表

                                    var pgDlg = new PersonalGroupDlg(_addrList, pga, _sInfo, _addrList.MachineId, true, true);
                                    mdResult = pgDlg.ShowDialog();

                                    if (!mdResult.Equals(DialogResult.OK)) {
                                        break;
                                    }
                                    var spdDlg = new SelectCsvDataDlg(_addrList, _sInfo, (int) CommonUtil.Function.Import, filePath, pga);
                                    mdResult = spdDlg.ShowDialog();
                                    break;

                                case CommonUtil.AddressType.UserGroup: // ユーザーグループ宛先表

                                    var ugDlg = new UserGroupDlg(_addrList, uga, _sInfo, _addrList.MachineId, true, true);
                                    mdResult = ugDlg.ShowDialog();

                                    if (!mdResult.Equals(DialogResult.OK)) {
                                        break;
                                    }

                                    var sudDlg = new SelectCsvDataDlg(_addrList, _sInfo, (int) CommonUtil.Function.Import, filePath, uga);
                                    mdResult = sudDlg.ShowDialog();
                                    break;

                                default:
                                    var msDlg = new SelectCsvDataDlg(_addrList, _sInfo, (int) CommonUtil.Function.Import, filePath);
                                    mdResult = msDlg.ShowDialog();
                                    break;
                            }
                        }

                        // OK ends the loop and shows the import log. Cancel resets the form to the
                        // no-file state and closes it when it was started with a path. Abort
                        // clears whatever was loaded and loops back with cFlg "2". Any other
                        // result reopens the model dialog with the current cFlg.
                        if (mdResult.Equals(DialogResult.OK)) {
                            pResult = true;

                            // The log dialog is modeless and owned by this form, and shows the
                            // file at ImportLog._logFilePath.
                            var logDlg = new LogDlg(this);
                            logDlg.ImportResultShow(ImportLog._logFilePath);
                            logDlg.Show(this);

                            settsbNewFileCollection(_addrList);
                            tscAddressNo.SelectedIndex = 0;
                        } else if (mdResult.Equals(DialogResult.Cancel)) // キャンセル
                        {
                            tscAddressNo.SelectedIndex = 0;

                            tscAddressNo.Enabled = false;
                            tscKind.Enabled = false;

                            SetFormItem(0);

                            this.Text = TOOL_NAME;

                            _chgFlg = false;

                            if (!string.IsNullOrEmpty(_argFilePath)) {
                                Close();
                            }
                            return;
                        } else if (mdResult.Equals(DialogResult.Abort)) // 戻る
                        {
                            _addrList.ClearAddress();
                            cFlg = "2";
                        }
                    }
                } else if (filterIndex == (int) CommonUtil.SelectFileType.ABK || filterIndex == (int) CommonUtil.SelectFileType.CSVABK) {
                    // 宛先選択
                    var modelDlg = new SelectModelDlg(_addrList, _sInfo, (int) CommonUtil.Function.Open, filePath, "1");
                    // For ABK and CSV-ABK files, the model dialog is opened with Function.Open and
                    // the file path before anything is read into _addrList.
                    var pResult = modelDlg.ShowDialog();
                    if (pResult.Equals(DialogResult.OK)) {
                        // The list type chosen in the dialog must fit the type found by the
                        // pre-read. Standard and one-touch lists refuse personal or user-group
                        // files, and personal and user-group lists accept only their own type. A
                        // mismatch shows 9008 and stops before reading.
                        if (_addrList.AddrType == CommonUtil.AddressType.Standard &&
                            (readFileAddrType == CommonUtil.AddressType.Personal || readFileAddrType == CommonUtil.AddressType.UserGroup)) {
                            Message.ShowMessageDlg("9008");
                            return;
                        }
                        if (_addrList.AddrType == CommonUtil.AddressType.OneTouch &&
                            (readFileAddrType == CommonUtil.AddressType.Personal || readFileAddrType == CommonUtil.AddressType.UserGroup)) {
                            Message.ShowMessageDlg("9008");
                            return;
                        }
                        if (_addrList.AddrType == CommonUtil.AddressType.Personal && readFileAddrType != CommonUtil.AddressType.Personal) {
                            Message.ShowMessageDlg("9008");
                            return;
                        }
                        if (_addrList.AddrType == CommonUtil.AddressType.UserGroup && readFileAddrType != CommonUtil.AddressType.UserGroup) {
                            Message.ShowMessageDlg("9008");
                            return;
                        }


                        // CSV-ABK files go to CSVABKFile and every other file goes to ABKFile.
                        // Both fill _addrList, receive _openAsOneTouch and _ht by ref, and return
                        // a code.
                        var result = 0;
                        if (filterIndex == (int) CommonUtil.SelectFileType.CSVABK) {
                            var csvAbk = new CSVABKFile();
                            result = csvAbk.ReadCSVABKFile(filePath, charSet, _addrList, _sInfo, ref _openAsOneTouch, ref _ht,
                                includePersonalGroupInfo);
                        } else {
                            var abk = new ABKFile();
                            result = abk.ReadABKFile(filePath, charSet, _addrList, _sInfo, ref _openAsOneTouch, ref _ht, includePersonalGroupInfo);
                        }

                        // 9007, 9008 and 9009 each show their message and return with the list
                        // already cleared. Any other code is treated as success.
                        switch (result) {
                            case 9007:
                                Message.ShowMessageDlg(result.ToString()); // 選択されたファイルは既に削除されているか、移動または名前が変更されているため、開くことができません。
                                return;
                            case 9008:
                                Message.ShowMessageDlg(result.ToString()); // 選択されたファイルにはデータがありません
                                return;
                            case 9009:
                                Message.ShowMessageDlg(result.ToString()); // 選択されたファイルは指定された宛先表と異なります
                                return;
                            default:
                                // ワンタッチ宛先表は動的宛先表Noに連番を振り直す
                                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch) {
                                    _addrList.SortOneTouch((int) CommonUtil.SortOrder.Ascending);

                                    if (!_addrList.AddressNo.Equals("0")) {
                                        for (var idx = 0; idx < _addrList.GetCountAll(); idx++) {
                                            var getAddr = _addrList.GetAddress(idx);
                                            var num = idx + 1;
                                            getAddr.Dn = num.ToString();
                                        }
                                    }
                                } else {
                                    _addrList.Sort((int) CommonUtil.SortOrder.Ascending);
                                }

                                // Refills the address-number combo for the list type that was just
                                // loaded.
                                settsbNewFileCollection(_addrList);

                                tscAddressNo.SelectedIndex = 0;

                                var logDlg = new LogDlg(this);
                                logDlg.ImportResultShow(ImportLog._logFilePath);
                                logDlg.Show(this);

                                // Message 3046 tells the user the file contained group ID/password
                                // data, as reported by the pre-read.
                                if (includePersonalGroupInfo) {
                                    Message.ShowMessageDlg("3046"); // ファイル内にグループID/パスワードが含まれていました。
                                }
                                break;
                        }
                    } else {
                        // Cancelling the model dialog leaves the form empty, because the list was
                        // cleared earlier. It applies the same reset as the CSV branch and closes
                        // the form when it was started with a path.
                        tscAddressNo.SelectedIndex = 0;

                        tscAddressNo.Enabled = false;
                        tscKind.Enabled = false;

                        SetFormItem(0);

                        this.Text = TOOL_NAME;

                        _chgFlg = false;

                        if (!string.IsNullOrEmpty(_argFilePath)) {
                            Close();
                        }
                        return;
                    }

                    // Remembers where this list came from. Standard and one-touch lists are keyed
                    // by AddressNo, with "0" going to the one-touch pair and "11" to the pair
                    // named 12; any other number stores nothing. Only this ABK branch records a
                    // source, so the filter 3 import leaves these fields as they were.
                    switch (_addrList.AddrType) {
                        case CommonUtil.AddressType.Standard:
                        case CommonUtil.AddressType.OneTouch:
                            switch (_addrList.AddressNo) {
                                case "0":
                                    _addrListFilePathOneTouch = filePath;
                                    _addrListCharSetOneTouch = charSet;
                                    break;
                                case "1":
                                    _addrListFilePath01 = filePath;
                                    _addrListCharSet01 = charSet;
                                    break;
                                case "2":
                                    _addrListFilePath02 = filePath;
                                    _addrListCharSet02 = charSet;
                                    break;
                                case "3":
                                    _addrListFilePath03 = filePath;
                                    _addrListCharSet03 = charSet;
                                    break;
                                case "4":
                                    _addrListFilePath04 = filePath;
                                    _addrListCharSet04 = charSet;
                                    break;
                                case "5":
                                    _addrListFilePath05 = filePath;
                                    _addrListCharSet05 = charSet;
                                    break;
                                case "6":
                                    _addrListFilePath06 = filePath;
                                    _addrListCharSet06 = charSet;
                                    break;
                                case "7":
                                    _addrListFilePath07 = filePath;
                                    _addrListCharSet07 = charSet;
                                    break;
                                case "8":
                                    _addrListFilePath08 = filePath;
                                    _addrListCharSet08 = charSet;
                                    break;
                                case "9":
                                    _addrListFilePath09 = filePath;
                                    _addrListCharSet09 = charSet;
                                    break;
                                case "10":
                                    _addrListFilePath10 = filePath;
                                    _addrListCharSet10 = charSet;
                                    break;
                                case "11":
                                    _addrListFilePath12 = filePath;
                                    _addrListCharSet12 = charSet;
                                    break;
                            }
                            break;
                        case CommonUtil.AddressType.Personal:
                            _addrListFilePathPersonal = filePath;
                            _addrListCharSetPersonal = charSet;
                            break;
                        case CommonUtil.AddressType.UserGroup:
                            _addrListFilePathUserGroup = filePath;
                            _addrListCharSetUserGroup = charSet;
                            break;
                    }
                }
                // Reached after a successful CSV import or ABK read. Rebuilds columns, rows, form
                // state, kind filter and window layout for the loaded list, then marks it
                // unchanged.
                dgvMain.ColumnHeadersVisible = true;
                SetDataGridColums();
                SetAddresList();
                SetFormItem(1);
                SetKindList();
                FormTileDisplay();
                _chgFlg = false;
            } catch (Exception ex) {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999"); // 9999
                return;
            } finally {
                // Runs on every exit. It restores _finPageLoad, resets the one-touch flag the
                // readers may set, and empties and drops _ht, so the next read starts with _ht set
                // to null.
                _finPageLoad = true;

                _openAsOneTouch = false;

                if (_ht != null) {
                    _ht.Clear();
                }
                _ht = null;

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        ///     ファイルを閉じるメニュー選択時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void mnuItemClose_Click(object sender, EventArgs e) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                dgvMain.EndEdit();

                // 3018 is the unsaved-changes prompt used for closing; answering No keeps the list
                // open.
                if (_chgFlg && Message.ShowMessageDlg("3018").Equals(DialogResult.No)) {
                    return;
                }

                // Returns the form to the same no-file state as startup: empty list, no columns or
                // headers, form state 0, empty kind list, both filters at index 0 and no blank new
                // row.
                _addrList.ClearAddress();
                dgvMain.Columns.Clear();
                dgvMain.ColumnHeadersVisible = false;

                SetFormItem(0);
                ClearKindList();

                tscKind.SelectedIndex = 0;
                tscAddressNo.SelectedIndex = 0;
                dgvMain.AllowUserToAddRows = false;

                this.Text = TOOL_NAME;

                _chgFlg = false;


                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            } catch (Exception ex) {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999"); // 9999
            }
        }


        /// <summary>
        ///     取り込むメニュー選択時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void mnuItemImport_Click(object sender, EventArgs e) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                dgvMain.EndEdit();

                // Cleared during the import. It is set again before the refresh at the end and
                // once more in finally.
                _finPageLoad = false;

                // 登録件数チェック
                if (!MaxMemberCheck()) {
                    return;
                }
                // Entry count before the merge, compared at the end to see whether anything was
                // added.
                var countBeforeImport = _addrList.GetCountAll();

                var fileDialog = new OpenFileDialog();
                fileDialog.Filter =
                    "ｱｸﾒﾃﾞｰﾀﾌｧｲﾙ(*.abk)|*.abk|ｱｸﾒﾃﾞｰﾀﾌｧｲﾙ(*.csv)|*.csv|編集ﾂｰﾙ用CSVﾌｧｲﾙ(*.csv)|*.csv";
                fileDialog.FilterIndex = 1;
                fileDialog.Title = "ファイルを開く";
                fileDialog.RestoreDirectory = true;

                // Cancelling the dialog leaves everything as it was.
                if (fileDialog.ShowDialog().Equals(DialogResult.Cancel)) {
                    return;
                }
                var filePath = fileDialog.FileName;
                var charSet = "";
                var readFileAddrType = CommonUtil.AddressType.Standard;
                var includePersonalGroupInfo = false;
                var filterIndex = fileDialog.FilterIndex;

                // Unlike Open, Import keeps the current list and merges the file into it. The path
                // joins the recent-file menu before the pre-read.
                AddRecentFileListMenuItem(filePath);

                // 宛先ファイル事前読込
                var msgFlg = InitFileReadChk(filePath, ref filterIndex, ref charSet, ref readFileAddrType, ref includePersonalGroupInfo);
                // A true result from the pre-read just stops; the loaded list has not been
                // touched.
                if (msgFlg) {
                    return;
                }
                if (filterIndex == 3) {
                    // A one-touch list imports the CSV directly into itself with Function.Add.
                    // Other types first pick a destination list in SelectAddressList.
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch) {
                        var spdDlg = new SelectCsvDataDlg(_addrList, _sInfo, (int) CommonUtil.Function.Add, filePath);
                        var spdResult = spdDlg.ShowDialog();
                        if (spdResult.Equals(DialogResult.OK)) {
                            var logDlg = new LogDlg(this);
                            logDlg.ImportResultShow(ImportLog._logFilePath);
                            logDlg.Show(this);
                        } else if (spdResult.Equals(DialogResult.Cancel)) // キャンセル
                        {
                            return;
                        }
                    } else {
                        var pResult = false;
                        var cFlg = "1";
                        // SelectAddressList opens with cFlg "1" and then "2". OK from the CSV
                        // dialog ends the loop, Cancel from either dialog stops the import, and
                        // any other CSV result returns to list selection.
                        while (!pResult) {
                            var modelDlg = new SelectAddressList(_addrList, _sInfo, (int) CommonUtil.Function.Add, filePath, cFlg);
                            var mdResult = modelDlg.ShowDialog();
                            if (mdResult.Equals(DialogResult.OK)) {
                                var spdDlg = new SelectCsvDataDlg(_addrList, _sInfo, (int) CommonUtil.Function.Import, filePath);
                                var spdResult = spdDlg.ShowDialog();
                                if (spdResult.Equals(DialogResult.OK)) {
                                    pResult = true;

                                    var logDlg = new LogDlg(this);
                                    logDlg.ImportResultShow(ImportLog._logFilePath);
                                    logDlg.Show(this);
                                } else if (spdResult.Equals(DialogResult.Cancel)) // キャンセル
                                {
                                    return;
                                }
                                cFlg = "2";
                            } else // キャンセル
                            {
                                return;
                            }
                        }
                    }
                } else if (filterIndex == (int) CommonUtil.SelectFileType.ABK || filterIndex == (int) CommonUtil.SelectFileType.CSVABK) {
                    // Same type rules as Open: a mismatch shows 9008 before anything is read.
                    if (_addrList.AddrType == CommonUtil.AddressType.Standard &&
                        (readFileAddrType == CommonUtil.AddressType.Personal || readFileAddrType == CommonUtil.AddressType.UserGroup)) {
                        Message.ShowMessageDlg("9008");
                        return;
                    }
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch &&
                        (readFileAddrType == CommonUtil.AddressType.Personal || readFileAddrType == CommonUtil.AddressType.UserGroup)) {
                        Message.ShowMessageDlg("9008");
                        return;
                    }
                    if (_addrList.AddrType == CommonUtil.AddressType.Personal && readFileAddrType != CommonUtil.AddressType.Personal) {
                        Message.ShowMessageDlg("9008");
                        return;
                    }
                    if (_addrList.AddrType == CommonUtil.AddressType.UserGroup && readFileAddrType != CommonUtil.AddressType.UserGroup) {
                        Message.ShowMessageDlg("9008");
                        return;
                    }

                    // 標準宛先の場合は宛先選択処理を実施
                    if (_addrList.AddrType == CommonUtil.AddressType.Standard) {
                        var modelDlg = new SelectAddressList(_addrList, _sInfo, (int) CommonUtil.Function.Open, filePath, "1");
                        var pResult = modelDlg.ShowDialog();
                        if (!pResult.Equals(DialogResult.OK)) {
                            return;
                        }
                    }

                    var result = 0;
                    if (filterIndex == (int) CommonUtil.SelectFileType.CSVABK) {
                        var csvAbk = new CSVABKFile();
                        result = csvAbk.ReadCSVABKFile(filePath, charSet, _addrList, _sInfo, ref _openAsOneTouch, ref _ht,
                            includePersonalGroupInfo);
                    } else {
                        var abk = new ABKFile();
                        result = abk.ReadABKFile(filePath, charSet, _addrList, _sInfo, ref _openAsOneTouch, ref _ht, includePersonalGroupInfo);
                    }

                    // Only 9007 and 9008 stop the import here; every other code goes on to the
                    // sort and the log.
                    switch (result) {
                        case 9007:
                            Message.ShowMessageDlg(result.ToString()); // 選択されたファイルは既に削除されているか、
                            // 移動または名前が変更されているため、開くことができ
                            // ません。
                            return;
                        case 9008:
                            Message.ShowMessageDlg(result.ToString()); // 選択されたファイルにはデータがありません
                            return;
                    }

                    // ワンタッチ宛先表はソートする
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch) {
                        _addrList.SortOneTouch((int) CommonUtil.SortOrder.Ascending);
                    }

                    var logDlg = new LogDlg(this);
                    logDlg.ImportResultShow(ImportLog._logFilePath);
                    logDlg.Show(this);

                    if (includePersonalGroupInfo) {
                        Message.ShowMessageDlg("3046"); // ファイル内にグループID/パスワードが含まれていました。
                    }
                }

                // Set again before the filters are reset and the rows reloaded, unlike Open, which
                // rebuilds with the flag still cleared.
                _finPageLoad = true;

                tscKind.SelectedIndex = 0;
                tscAddressNo.SelectedIndex = 0;
                // Drops the displayed rows and reloads them from the merged list.
                dgvMain.Rows.Clear();
                SetAddresList();
                SetFormItem(1);
                // 宛先を追加したインポートは変更として扱う
                if (countBeforeImport < _addrList.GetCountAll()) {
                    EditMode();
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            } catch (Exception ex) {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999"); // 9999
                return;
            } finally {
                // Same cleanup as in Open, so the flags and _ht are reset even after an early
                // return or an exception.
                _finPageLoad = true;

                _openAsOneTouch = false;

                if (_ht != null) {
                    _ht.Clear();
                }
                _ht = null;
            }
        }


        /// <summary>
        ///     上書き保存メニュー選択時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void mnuItemSave_Click(object sender, EventArgs e) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Commits the cell being edited so that ErrorCheck and the save both see its
                // value.
                dgvMain.EndEdit();

                // エラーチェック
                if (!ErrorCheck()) {
                    return;
                }

                // Each list type has its own save routine, and all four are passed "0" as their
                // last argument.
                switch (_addrList.AddrType) {
                    case CommonUtil.AddressType.Standard: // 標準宛先表
                        SaveAddressList("0");
                        break;

                    case CommonUtil.AddressType.OneTouch: // ワンタッチ宛先表
                        // The one-touch list is written using the file and character set
                        // remembered when it was opened; after New, both are empty strings.
                        _addrList.FilePath = _addrListFilePathOneTouch;
                        _addrList.CharSet = _addrListCharSetOneTouch;

                        SaveFile(_addrList.AddressNo, _addrList, "0");
                        break;

                    case CommonUtil.AddressType.Personal: // 個人宛先表
                        SaveAddressListPersonalGroup("0");
                        break;

                    case CommonUtil.AddressType.UserGroup: // ユーザーグループ宛先表
                        SaveAddressListUserGroup("0");
                        break;
                }
            } catch (Exception ex) {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999"); // 9999
            } finally {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
