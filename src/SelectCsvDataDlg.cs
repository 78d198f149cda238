/*
 * Runs one step of a CSV import wizard: the user pairs columns from the first row of a CSV file
 * with address-book fields, then the file is loaded into the AddressList passed in. Load reads the
 * first row into lsvCsvData and fills cmbAddressKind from the AddressList's enable flags. Picking
 * a kind rebuilds the field rows in lsvAddress. Dragging a CSV entry onto a field row stores the
 * CSV title and its column position in that row's hidden cells, with mouseDownPoint shared by the
 * two lists to track a pending press. On OK, each stored pairing is registered on a new CSVFile,
 * required fields are checked, ReadCSVFile loads the data for the chosen kind, and for personal or
 * user group lists the loaded addresses become members of the group object given to the
 * constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace BelnoTo
{
    /// <summary>
    /// CSVデータ選択ダイアログです。
    /// </summary>
    public partial class SelectCsvDataDlg : Form
    {
        #region メンバ変数
        /// <summary>
        /// ダイアログモード
        /// 1:新規作成
        /// 2:再編集
        /// </summary>
        private int _dlgMode = 0;

        /// <summary>
        /// 機器情報
        /// </summary>
        private SettingInfo _sInfo = null;

        /// <summary>
        /// アドレスリストクラス
        /// </summary>
        private AddressList _addrList = null;

        /// <summary>
        /// 戻る・次へボタンの有効無効
        /// </summary>
        private bool _btnBackEnabled = true;

        /// <summary>
        /// マウスポイントされた座標
        /// </summary>
        private Point mouseDownPoint = Point.Empty;

        /// <summary>
        /// CSVファイルパス格納用
        /// </summary>
        private string _dataFilePath = "";

        /// <summary>
        /// パーソナル宛先グループ
        /// </summary>
        private PersonalGroupAddress _personalGroupAddr = null;

        /// <summary>
        /// ユーザー宛先グループ
        /// </summary>
        private UserGroupAddress _userGroupAddr = null;


        #endregion

        #region コンストラクタ
        /// <summary>
        /// SelectCsvDataDlgクラスの新しいインスタンスを初期化します。
        /// </summary>
        public SelectCsvDataDlg() 
        {
            // Only the controls are built here; _addrList, _sInfo and the file path keep their
            // defaults, while Load and btnOK_Click both read _addrList, so an actual import goes
            // through one of the overloads below.
            InitializeComponent();
        }

        /// <summary>
        /// SelectCsvDataDlgクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="addrList">アドレス帳</param>
        /// <param name="sInfo">機器情報</param>
        /// <param name="dlgMode">1:新規作成,2:再編集</param>
        /// <param name="filePath">CSVファイルパス</param>
        public SelectCsvDataDlg(AddressList addrList, SettingInfo sInfo, int dlgMode, string filePath)
        {
            // The fields are stored before InitializeComponent, and nothing reads them until Load
            // runs, so this order does not matter to the controls; dlgMode 2 together with a
            // OneTouch list is the one case where Load disables the back button.
            _addrList = addrList;
            _sInfo = sInfo;
            _dlgMode = dlgMode;
            // The same path is read twice: once in Load for the first row only, and again in
            // btnOK_Click for the full import, so the file must still be there when OK is pressed.
            _dataFilePath = filePath;
            InitializeComponent();
        }

        /// <summary>
        /// SelectCsvDataDlgクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="addrList">アドレス帳</param>
        /// <param name="sInfo">機器情報</param>
        /// <param name="dlgMode">1:新規作成,2:再編集</param>
        /// <param name="filePath">CSVファイルパス</param>
        /// <param name="personalGroupAddr">パーソナル宛先リストクラス</param>
        public SelectCsvDataDlg(AddressList addrList, SettingInfo sInfo, int dlgMode, string filePath, PersonalGroupAddress personalGroupAddr)
        {
            _addrList = addrList;
            _sInfo = sInfo;
            _dlgMode = dlgMode;
            _dataFilePath = filePath;
            // btnOK_Click's Personal branch adds every imported non-group address to this object
            // as a member, so the Personal case depends on this overload having been used.
            _personalGroupAddr = personalGroupAddr;
            // personalGroupAddr is dereferenced here, so it must not be null; its Subdbid is
            // written into the list as a string before any controls exist.
            _addrList.AddressNo = personalGroupAddr.Subdbid.ToString();
            InitializeComponent();
        }

        /// <summary>
        /// SelectCsvDataDlgクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="addrList">アドレス帳</param>
        /// <param name="sInfo">機器情報</param>
        /// <param name="dlgMode">1:新規作成,2:再編集</param>
        /// <param name="filePath">CSVファイルパス</param>
        /// <param name="userGroupAddr">ユーザー宛先リストクラス</param>
        public SelectCsvDataDlg(AddressList addrList, SettingInfo sInfo, int dlgMode, string filePath, UserGroupAddress userGroupAddr)
        {
            _addrList = addrList;
            _sInfo = sInfo;
            _dlgMode = dlgMode;
            _dataFilePath = filePath;
            // Kept for btnOK_Click, whose UserGroup branch adds the imported addresses to this
            // object with SetMember.
            _userGroupAddr = userGroupAddr;
            // Reads Subdbid through the field just assigned, so userGroupAddr must be non-null;
            // the value is stored on the AddressList as text.
            _addrList.AddressNo = _userGroupAddr.Subdbid.ToString();
            InitializeComponent();
        }
        #endregion


        #region イベントハンドラ
        /// <summary>
        /// フォームがロードされたときの処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void SelectCsvDataDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // The Out trace at the end is reached only on the normal path; the early return
                // after a failed first-row read and the catch below both skip it.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                       MethodBase.GetCurrentMethod().Name);

                // 戻る・キャンセルボタンの有効無効を設定する
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch
                        && _dlgMode == 2)
                {
                    //ワンタッチ宛先の場合は、[戻る]ボタンを無効とする
                    btnBack.Enabled = false;
                }

                // 宛先の種類が選択できるか
                if (_addrList.EmailEnable)
                {
                    // Items are appended in a fixed order, email first and the file kinds last, so
                    // index 0 below is the first kind the list enables, not always email.
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_MAILE);
                }
                if (_addrList.IfaxEnable)
                {
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_IFAX);
                }
                // FaxEnable and IpfaxEnable are numeric and count as enabled when nonzero, unlike
                // the bool flags EmailEnable, IfaxEnable and FileEnable.
                if (_addrList.FaxEnable != 0)
                {
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_FAX);
                }
                if (_addrList.IpfaxEnable != 0)
                {
                    // A single IP-fax flag adds five kinds at once; each one later gets its own
                    // field layout and its own CSVFile.AddressType in btnOK_Click.
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_IPFAX_INTRANET_DIALDATA);
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_IPFAX_INTRANET_URI);
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_IPFAX_NGN);
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_IPFAX_NGNMYNUMBER);
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_IPFAX_VOIPGATEWAY);
                }
                // The file flag likewise adds three kinds: SMB, FTP and WebDAV.
                if (_addrList.FileEnable)
                {
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_FILE_SMB);
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_FILE_FTP);
                    cmbAddressKind.Items.Add(ADDRESS_TYPE_FILE_WEBDAV);
                }
                // Moving from no selection to index 0 raises SelectedIndexChanged, which builds
                // the lsvAddress field rows, so this line must come after all the items are added;
                // if no flag added an item, index 0 does not exist and the exception goes to the
                // outer catch.
                cmbAddressKind.SelectedIndex = 0;


                // CSVファイル読込み
                CSVFile csvFile = new CSVFile();

                // Filled by ReadCSVFileTop; each entry becomes one row of lsvCsvData, and that
                // row's position later becomes the column index carried by a drag.
                string[] titles;
                try
                {
                    // An AddressEditorException here is handled by the inner catch. Any other
                    // exception reaches the outer catch, which shows 9999 and leaves the dialog
                    // open with an empty CSV list.
                    csvFile.ReadCSVFileTop(_dataFilePath, out titles);
                }
                catch (AddressEditorException se)
                {
                    // The message code is taken from the exception itself.
                    Message.ShowMessageDlg(se.GetErrorCode());
                    // Setting DialogResult on a modally shown form closes it, so a file that
                    // cannot be read ends the step as Cancel before any mapping is possible.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                // CSVファイルの1行目を表示する
                int maxRow = 0;
                // At most 20 entries are listed. With 25 titles, entries 0 to 19 are added, the
                // 21st pass shows message 3005 once, and the loop stops; columns 20 and later can
                // then never be mapped. With exactly 20 titles no message appears.
                foreach (string title in titles)
                {
                    // maxRow counts the rows added so far, so the test fires only when a 21st
                    // title is present.
                    if (maxRow >= 20)
                    {
                        //最大行超えメッセージ
                        Message.ShowMessageDlg("3005");
                        break;
                    }
                    // The item text is the CSV title; the row's index in this list is the only
                    // link back to its column, which is why the list is filled in the order of
                    // titles.
                    lsvCsvData.Items.Add(title);
                    maxRow++;
                }

                // Reached only when the first row loaded; the caller then sees the dialog open
                // with the field rows already built by the SelectedIndex change above.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                // Any other failure during loading is logged and shown as 9999; DialogResult is
                // not set here, so the dialog stays open in whatever state it reached.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }

        }

        /// <summary>
        /// ［完了］ボタンをクリックした時の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Works in three stages on one CSVFile instance: mapped rows are registered as column
            // positions, ReadCSVFile is called with the CSVFile.AddressType that matches the combo
            // text, and group lists get their members set. The combo text is compared with each
            // ADDRESS_TYPE_ constant in turn, and each branch differs only in the AddressType it
            // passes. A text that matches no constant makes no ReadCSVFile call at all.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);

                // CSVファイルにある項目をアドレス帳のフィールドにリマッピングする
                CSVFile csvFile = new CSVFile();
                // 先頭行読み込みチェック
                bool isFirstNoRead = false;
                // When the box is checked, the flag goes to ReadCSVFile; the mapping itself still
                // uses the column positions taken from the first row.
                if(chkFirstNoRead.Checked)
                    isFirstNoRead = true;

                // アドレス項目をMap
                for (int i = 0; i < lsvAddress.Items.Count; i++)
                {
                    // Row layout in lsvAddress: sub-item 0 is the field title, sub-item 1 the CSV
                    // title and sub-item 2 the CSV column index held in the zero-width column. An
                    // unmapped row has only sub-item 0.
                    string title = lsvAddress.Items[i].SubItems[0].Text;
                    string csvTitle = "";
                    string index = "";

                    // A row that had a mapping removed by Delete or by dragging it away still has
                    // three sub-items, but with empty text, so it passes this test and then counts
                    // as unmapped through the empty strings below.
                    if (lsvAddress.Items[i].SubItems.Count > 2)
                    {
                        csvTitle = lsvAddress.Items[i].SubItems[1].Text;
                        // The index is kept as text here and parsed in SetCsvColIndex.
                        index = lsvAddress.Items[i].SubItems[2].Text;
                    }

                    //必須項目の場合は、CSVの値が空の場合はエラーにする。
                    int p = title.IndexOf("(必須)");
                    // Required fields are recognised only by the literal "(必須)" inside the title.
                    // For example, "Eメール(必須)" with no CSV title stops the import with message
                    // 3006, while "ﾌﾘｶﾞﾅ" can stay empty. The check runs row by row, so rows
                    // before the first missing required field have already been registered on
                    // csvFile, which is discarded on return.
                    if (p > -1 && string.IsNullOrEmpty(csvTitle))
                    {
                        //必須項目メッセージ
                        Message.ShowMessageDlg("3006");
                        // None keeps the dialog open so the user can add the mapping.
                        DialogResult = DialogResult.None;
                        // The return skips the kind dispatch and the group step, so nothing has
                        // been read into _addrList yet.
                        return;
                    }

                    // パラメータ設定
                    if (!string.IsNullOrEmpty(index))
                    {
                        //ヘッダー列情報を作成
                        SetCsvColIndex(title, index, csvFile);
                    }
                }

                //宛先の種類選択
                if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_MAILE))
                {
                    //CSVデータ読込み(email)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.EMail, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_IFAX))
                {
                    //CSVデータ読込み(ifax)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.IFax, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_FAX))
                {
                    //CSVデータ読込み(fax)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.Fax,
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_IPFAX_INTRANET_DIALDATA))
                {
                    //CSVデータ読込み(イントラネットIPファクスファクス番号)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.IPFaxIntranetDialdata, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_IPFAX_INTRANET_URI))
                {
                    //CSVデータ読込み(イントラネットIPファクスURI)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.IPFaxIntranetUri, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_IPFAX_NGN))
                {
                    //CSVデータ読込み(NGNIPファクス)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.IPFaxNGN, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_IPFAX_NGNMYNUMBER))
                {
                    //CSVデータ読込み(NGNマイナンバーIPファクス)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.IPFaxNGNMyNumber, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_IPFAX_VOIPGATEWAY))
                {
                    //CSVデータ読込み(VoIPゲートウェイIPファクス)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.IPFaxVoIPGateway, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_FILE_SMB))
                {
                    //CSVデータ読込み(Windows SMBファイル)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.FileSMB, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_FILE_FTP))
                {
                    //CSVデータ読込み(FTPファイル)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.FileFTP, 
                                                        _sInfo, isFirstNoRead);
                }
                else if (cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString().Equals(ADDRESS_TYPE_FILE_WEBDAV))
                {
                    //CSVデータ読込み(WebDAVファイル)
                    csvFile.ReadCSVFile(_dataFilePath, _addrList, CSVFile.AddressType.FileWebDAV, 
                                                        _sInfo, isFirstNoRead);
                }

                //宛先の種類ごとの宛先数、項目数を設定する。
                switch (_addrList.AddrType)
                {
                    // After ReadCSVFile has filled _addrList, the group step walks every address
                    // in it. The comparison is on the exact runtime type, so every entry that is
                    // not itself a PersonalGroupAddress is added.
                    case CommonUtil.AddressType.Personal:
                        // GetCountAll is evaluated on each pass, and SetMember is called on the
                        // group object, not on _addrList, so the bound is taken from the list the
                        // import just filled.
                        for (int i = 0; i < _addrList.GetCountAll(); i++)
                        {
                            //パーソナル宛先以外の場合
                            if (!_addrList.GetAddress(i).GetType().Equals(typeof(PersonalGroupAddress)))
                            {
                                Address addr = _addrList.GetAddress(i);
                                // Needs the personal-group constructor; with any other constructor
                                // this field is null.
                                _personalGroupAddr.SetMember(addr);
                            }
                        }
                        break;
                    // Same walk for user groups, excluding entries whose exact type is
                    // UserGroupAddress.
                    case CommonUtil.AddressType.UserGroup:
                        for (int i = 0; i < _addrList.GetCountAll(); i++)
                        {
                            //ユーザー宛先以外の場合
                            if (!_addrList.GetAddress(i).GetType().Equals(typeof(UserGroupAddress)))
                            {
                                Address addr = _addrList.GetAddress(i);
                                // Needs the user-group constructor, which sets this field.
                                _userGroupAddr.SetMember(addr);
                            }
                        }
                        // Any other AddrType, OneTouch for example, skips the group step and keeps
                        // the imported addresses only in _addrList.
                        break;
                }
                // btnOK itself has no DialogResult in the designer, so this assignment is what
                // closes the dialog with OK; AcceptButton also routes the Enter key through this
                // handler.
                DialogResult = DialogResult.OK;

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (AddressEditorException se)
            {
                // Errors reported as AddressEditorException, including those rethrown by
                // SetCsvColIndex or raised by ReadCSVFile, show their own code and close the step
                // as Cancel.
                Message.ShowMessageDlg(se.GetErrorCode());
                // The caller gets Cancel even if ReadCSVFile had already put some rows into
                // _addrList.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other exception, such as a FormatException rethrown from SetCsvColIndex, is
                // logged and shown as 9999.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                // Unlike the required-field case, both failure paths close the dialog rather than
                // leaving it open for correction.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// CSV項目と同じ場合は、行列番号を作成します。
        /// </summary>
        /// <param name="colName">項目名</param>
        /// <param name="index">index</param>
        /// <param name="csvFile">CSVFileクラス</param>
        private void SetCsvColIndex(string colName, string index, CSVFile csvFile)
        {
            // Translates a field title into a key string and registers it with the parsed column
            // index on the csvFile passed in. For example, title "Eメール(必須)" with index "1" calls
            // SetCsvReadColums("mailaddress:", 1). The title must equal a TITLE_ constant exactly,
            // including the "(必須)" suffix, or nothing is registered. An index that is not a whole
            // number makes int.Parse throw.
            try
            {
                // The In/Out traces bracket only the normal path; the catch logs instead and
                // rethrows.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);

                //int型に変換する
                int intIndex = int.Parse(index);

                //行列番号を作成
                if (colName.Equals(TITLE_ADDRESS_NAME))
                {
                    //宛先名
                    csvFile.SetCsvReadColums("cn:", intIndex);
                }
                else if (colName.Equals(TITLE_FURIGANA))
                {
                    //ﾌﾘｶﾞﾅ
                    csvFile.SetCsvReadColums("cnread:", intIndex);
                }
                else if (colName.Equals(TITLE_ONE_TOUCH_NAME))
                {
                    //ワンタッチ名称
                    csvFile.SetCsvReadColums("cnshort:", intIndex);
                }
                else if (colName.Equals(TITLE_ACCESS_NO))
                {
                    //アクセス番号
                    csvFile.SetCsvReadColums("accesscode:", intIndex);
                }
                else if (colName.Equals(TITLE_EMAILE))
                {
                    //Eメール
                    csvFile.SetCsvReadColums("mailaddress:", intIndex);
                }
                else if (colName.Equals(TITLE_IFAX_ADDRESS))
                {
                    // The Iファクス address uses the same "mailaddress:" key as Eメール; only one kind's
                    // rows are in lsvAddress at a time, so at most one of the two is registered
                    // per import.
                    csvFile.SetCsvReadColums("mailaddress:", intIndex);
                }
                else if (colName.Equals(TITLE_TRANSSVCSTR1))
                {
                    //定型文1
                    csvFile.SetCsvReadColums("transsvcstr1:", intIndex);
                }
                else if (colName.Equals(TITLE_TRANSSVCSTR2))
                {
                    //定型文2
                    csvFile.SetCsvReadColums("transsvcstr2:", intIndex);
                }
                else if (colName.Equals(TITLE_FAX_NO))
                {
                    //ファクス番号
                    csvFile.SetCsvReadColums("dialdata:", intIndex);
                }
                else if (colName.Equals(TITLE_FCODE))
                {
                    //F-Code
                    csvFile.SetCsvReadColums("sub:", intIndex);
                }
                else if (colName.Equals(TITLE_PASSWORD))
                {
                    //パスワード
                    csvFile.SetCsvReadColums("pwd:", intIndex);
                }
                else if (colName.Equals(TITLE_HOST_NAME))
                {
                    //ホスト名
                    csvFile.SetCsvReadColums("url:", intIndex);
                }
                else if ((colName.Equals(TITLE_PATH_NAME)) || (colName.Equals(TITLE_PATH_NAME_NEED)))
                {
                    //パス名
                    csvFile.SetCsvReadColums("path:", intIndex);
                }
                else if ((colName.Equals(TITLE_USER_NAME)) || (colName.Equals(TITLE_USER_NAME_NEED)))
                {
                    //ユーザ名
                    csvFile.SetCsvReadColums("username:", intIndex);
                }
                else if (colName.Equals(TITLE_URI))
                {
                    //URI
                    csvFile.SetCsvReadColums("uri:", intIndex);
                }

                // Titles that match no branch fall through to here without registering anything.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                // The exception is logged here before it leaves the method, and again by the
                // general catch in btnOK_Click if it ends up there.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // Rethrown so that btnOK_Click stops the import and closes with Cancel instead of
                // reading the CSV with a partial mapping.
                throw;
            }
        }

        /// <summary>
        /// ［アドレス帳対象］リストビューにドロップされた時の処理です。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void lsvAddress_DragDrop(object sender, DragEventArgs e)
        {
            // Writes the dragged pair {CSV title, column index} into the focused row, first
            // clearing any row that already holds the same index, so one CSV column feeds at most
            // one field. For example, if "mail" at index 1 is on Eメール(必須) and is dropped onto
            // ﾌﾘｶﾞﾅ, the Eメール row loses its sub-items and ﾌﾘｶﾞﾅ gets "mail" and "1". The drop goes
            // to FocusedItem, which DragOver sets to the row under the pointer.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // Both lists start drags with a string[2], so drags from either list are handled
                // here; other data formats are ignored.
                if (e.Data.GetDataPresent(typeof(String[])))
                {
                    ListView view = (ListView)sender;

                    // str[0] is the CSV title and str[1] the index text. A drag from an unmapped
                    // lsvAddress row carries two empty strings.
                    string[] str = (string[])e.Data.GetData(typeof(String[]));

                    //登録済みの項目の場合は、再登録不可の為削除する。
                    for (int i = 0; i < view.Items.Count; i++)
                    {
                        // Matching is done on the index cell, not on the title, so two CSV columns
                        // with the same title still count as different. When str[1] is empty, this
                        // also removes the sub-items of rows whose mapping was cleared earlier.
                        if (view.Items[i].SubItems.Count == 3 
                            && view.Items[i].SubItems[2].Text.Equals(str[1]))
                        {
                            // Index 2 is removed before 1 because removing 1 first would shift the
                            // index cell down and make RemoveAt(2) fail.
                            view.Items[i].SubItems.RemoveAt(2);
                            view.Items[i].SubItems.RemoveAt(1);
                        }
                    }

                    //選択フォーカスが対応済みの場合は、再登録不可の為削除する。
                    if (view.Items[view.FocusedItem.Index].SubItems.Count == 3)
                    {
                        // A row that already has a mapping is reset to its title only, so the two
                        // Add calls below always leave exactly three sub-items.
                        view.Items[view.FocusedItem.Index].SubItems.RemoveAt(2);
                        view.Items[view.FocusedItem.Index].SubItems.RemoveAt(1);
                    }

                    //データを入れるのは振り分け先リストボックスなのでitems入れ替える
                    //ダブルクリックによる登録は行わないので注意する
                    view.Items[view.FocusedItem.Index].SubItems.Add(str[0]);
                    // The index goes last so it lands in sub-item 2, the zero-width colNo column
                    // that btnOK_Click and the drag code read.
                    view.Items[view.FocusedItem.Index].SubItems.Add(str[1]);

                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // A failure here, for example when no row is focused, shows 9999 and leaves
                // earlier changes made in this handler in place.
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ［アドレス帳対象］リストビューにマウスが入った時の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvAddress_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                if (e.Data.GetDataPresent(typeof(String[])))
                {
                    // The Move effect is given to any string[] drag, including one that starts in
                    // lsvAddress itself, which is how a mapping is moved from one field row to
                    // another.
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ドラッグ中のオブジェクトがコントロールの境界内を移動したときの処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvAddress_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                                        MethodBase.GetCurrentMethod().Name);

                    //マウスの関連の処理
                    ListView listview = (ListView)sender;

                    // e.X and e.Y are screen coordinates; PointToClient turns them into the
                    // list's client coordinates, whatever the window frame.
                    Point point = listview.PointToClient(new Point(e.X, e.Y));
                    // GetItemAt returns null over empty space below the last row; focus then stays
                    // on the last row reached, and that is where a drop there would go.
                    ListViewItem listviewitem = listview.GetItemAt(point.X, point.Y);
 
                    //次のドラッグ位置にListViewItemが存在するか確認
                    if (listviewitem != null)
                    {
                        // The list is focused first so that the Focused flag set next takes
                        // effect; DragDrop relies on FocusedItem to pick its target row.
                        listview.Focus();
                        listviewitem.Selected = true;
                        listviewitem.Focused = true;
                    }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ［アドレス帳対象］リストビューでマウスボタンが押された時の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvAddress_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                                        MethodBase.GetCurrentMethod().Name);
                // Only a left press can start a drag; any other button clears a pending press.
                if (e.Button == MouseButtons.Left)
                {
                    // The check below uses the focused row, which a drag later reads through
                    // FocusedItem.
                    ListView listview = (ListView)sender;

                    // フォーカスされている項目がクリックされたかどうか、調べる
                    if (listview.FocusedItem != null && listview.FocusedItem.Index >= 0)
                    {
                        // ドラッグ開始位置を覚えておく
                        mouseDownPoint = new Point(e.X, e.Y);
                    }
                }
                else
                {
                    //左クリック以外の場合も処理しない
                    mouseDownPoint = Point.Empty;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// リストビューでマウスを移動した場合の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvAddress_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // mouseDownPoint is shared by both list views. Each list's MouseUp and the start of
                // a drag reset it to Point.Empty, meaning no press is pending.
                if (mouseDownPoint != Point.Empty)
                {
                    // ドラッグ開始位置から上下左右に2ピクセル以内ならドラッグしない
                    Rectangle screenRect = new Rectangle(
                        mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
                        mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
                        SystemInformation.DragSize.Width,
                        SystemInformation.DragSize.Height);

                    // The box is centred on the press point and sized by
                    // SystemInformation.DragSize. With a 4×4 size and a press at (100, 50) it is
                    // Rectangle(98, 48, 4, 4); Contains excludes the right and bottom edges, so
                    // the drag starts once the pointer reaches x 102 or x 97.
                    if (!screenRect.Contains(e.X, e.Y))
                    {
                        ListView view = (ListView)sender;

                        // The drag source is the focused row, which MouseDown checked for null
                        // before recording the press.
                        int index = view.FocusedItem.Index;

                        //選択していない場合は処理しない
                        if (index < 0)
                        {
                            return;
                        }

                        // Same two-slot layout as the CSV list's drag data, so DragDrop treats
                        // both sources alike.
                        string[] str = new string[2];
                        //登録済みの項目の場合
                        if (view.Items[index].SubItems.Count > 2)
                        {
                            // The pair is read out of the row's hidden and visible cells before
                            // they are blanked.
                            str[0] = view.Items[index].SubItems[1].Text;
                            str[1] = view.Items[index].SubItems[2].Text;

                            // The cells are emptied now, so the mapping leaves this row as soon as
                            // the drag starts. A drop on another row moves it there, and a drop
                            // anywhere else leaves this row unmapped. The sub-items are kept with
                            // empty text, which btnOK_Click treats as unmapped.
                            view.Items[index].SubItems[1].Text = "";
                            view.Items[index].SubItems[2].Text = "";
                        }
                        else
                        {
                            // An unmapped row still starts a drag carrying two empty strings;
                            // dropping it on a row clears that row's mapping.
                            str[0] = "";
                            str[1] = "";
                        }

                        // ドラッグ開始位置を初期化 (before the drag, so that a MouseMove raised
                        // during it starts no second drag)
                        mouseDownPoint = Point.Empty;

                        // ドラッグ開始
                        view.DoDragDrop(str,System.Windows.Forms.DragDropEffects.All);
                    }
                }
                // This trace is skipped when the handler returns early because no row is focused.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }

        }
        
        /// <summary>
        /// リストビューでマウスのボタンが解放された時の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvAddress_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // ドラッグ開始位置を初期化
                mouseDownPoint = Point.Empty;
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }

        }

        /// <summary>
        /// リストビューの列の幅が変更された時の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvAddress_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // Column 2 is colNo, created with width 0, which holds the CSV column index for
                // each row.
                if (e.ColumnIndex == 2)
                {
                    //2列目を強制的に0にする
                    e.NewWidth = 0;
                    // Cancelling the change keeps the user from dragging the hidden index column
                    // open; setting NewWidth to 0 as well keeps the width at 0.
                    e.Cancel = true;
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// CSVデータリストビューでマウスボタンが押された時の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvCsvData_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // Same press handling as in lsvAddress, writing to the shared mouseDownPoint.
                if (e.Button == MouseButtons.Left)
                {
                    ListView listview = (ListView)sender;

                    // フォーカスされている項目がクリックされたかどうか、調べる
                    if (listview.FocusedItem != null && listview.FocusedItem.Index >= 0)
                    {
                        // ドラッグ開始位置を覚えておく
                        mouseDownPoint = new Point(e.X, e.Y);
                    }
                }
                else
                {
                    //左クリック以外の場合も処理しない
                    mouseDownPoint = Point.Empty;
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// CSVデータリストビューでマウスを移動した場合の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvCsvData_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                if (mouseDownPoint != Point.Empty)
                {
                    // ドラッグ開始位置から上下左右に2ピクセル以内ならドラッグしない
                    Rectangle screenRect = new Rectangle(
                        mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
                        mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
                        SystemInformation.DragSize.Width,
                        SystemInformation.DragSize.Height);

                    // The threshold test is the same box as in lsvAddress_MouseMove, so both lists
                    // need the same movement before dragging.
                    if (!screenRect.Contains(e.X, e.Y))
                    {
                        ListView view = (ListView)sender;

                        // The focused row is the CSV entry being dragged; its position in this
                        // list is its column index.
                        int index = view.FocusedItem.Index;

                        //選択していない場合は処理しない
                        if (index < 0)
                        {
                            return;
                        }

                        // The row text is the CSV title shown in the Value column of lsvAddress
                        // after a drop.
                        string str = view.Items[index].Text;
                        string[] dragData = new string[2];
                        dragData[0] = str;
                        // For example, the third entry of the first row gives dragData {title,
                        // "2"}, which SetCsvColIndex later parses into column 2.
                        dragData[1] = index.ToString();
                        // ドラッグ開始位置を初期化
                        mouseDownPoint = Point.Empty;

                        // ドラッグ開始
                        view.DoDragDrop(dragData,
                            System.Windows.Forms.DragDropEffects.All);
                    }
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// CSVデータリストビューでマウスのボタンが解放された時の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvCsvData_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // ドラッグ開始位置を初期化
                mouseDownPoint = Point.Empty;
               
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// CSVデータリストビューからマウスが離れた時の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void lsvCsvData_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // A press still pending when the pointer leaves the list starts the drag at once,
                // so a quick move out of the list that skipped the MouseMove threshold still
                // becomes a drag.
                if (mouseDownPoint != Point.Empty)
                {
                    ListView view = (ListView)sender;

                    int index = view.FocusedItem.Index;

                    //選択していない場合は処理しない
                    if (index < 0)
                    {
                        return;
                    }

                    // Builds the same {title, index} pair as lsvCsvData_MouseMove, so a drop
                    // cannot tell which of the two handlers started it.
                    string str = view.Items[index].Text;
                    //ドラッグデータ
                    string[] dragData = new string[2];
                    dragData[0] = str;
                    // The press is cleared before DoDragDrop so that the MouseMove and MouseLeave
                    // events raised during the drag cannot start it again.
                    dragData[1] = index.ToString();
                    // ドラッグ開始位置を初期化
                    mouseDownPoint = Point.Empty;

                    // ドラッグ開始
                    view.DoDragDrop(dragData,
                        System.Windows.Forms.DragDropEffects.All);
                }
               
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 宛先の種類のコンボボックスからカーソル又はマウスでの項目選択処理が確定した場合の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void cmbAddressKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // Removing every row also drops any mappings made for the previous kind, so
                // changing the kind always starts with no fields mapped.
                while (lsvAddress.Items.Count > 0)
                {
                    lsvAddress.Items.RemoveAt(0);
                }
                //宛先の種類ごとの編集画面項目
                if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_MAILE))
                {
                    //Eメールの場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    // Each kind begins with the name and reading rows; each row starts with only
                    // its title as sub-item 0, which btnOK_Click treats as unmapped.
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    // The one-touch name row is added only when the list is a OneTouch list, so
                    // the same kind can have a different number of rows depending on the list
                    // type.
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    // The row titles are the TITLE_ constants themselves, because SetCsvColIndex
                    // finds the key by exact string equality with those constants and btnOK_Click
                    // finds required fields by the "(必須)" inside them.
                    String[] stringTitle4 = { TITLE_EMAILE };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_ACCESS_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_IFAX))
                {
                    //Iファクスの場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    // Iファクス adds the two 定型文 rows, which no other kind shows here.
                    String[] stringTitle4 = { TITLE_IFAX_ADDRESS };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_TRANSSVCSTR1 };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_TRANSSVCSTR2 };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_ACCESS_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_FAX))
                {
                    //ファクスの場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    // Fax and the three IP-fax kinds other than URI use the same layout: number,
                    // Fコード, password and access number.
                    String[] stringTitle4 = { TITLE_FAX_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_FCODE };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_ACCESS_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_FILE_SMB))
                {
                    //ファイルWindows(SMB)の場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    // SMB uses the optional path and user-name titles. FTP below requires the user
                    // name, and WebDAV requires both path and user name, so the required check in
                    // btnOK_Click differs by kind.
                    String[] stringTitle4 = { TITLE_HOST_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_PATH_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_USER_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                    String[] stringTitle8 = { TITLE_ACCESS_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle8));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_FILE_FTP))
                {
                    //ファイルFTPの場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    String[] stringTitle4 = { TITLE_HOST_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_PATH_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_USER_NAME_NEED };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                    String[] stringTitle8 = { TITLE_ACCESS_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle8));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals("ファイル:NetWare(IPX)"))
                {
                    //ファイルNetWare(IPX)の場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    String[] stringTitle4 = { TITLE_HOST_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_PATH_NAME_NEED };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_USER_NAME_NEED };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                    String[] stringTitle8 = { TITLE_ACCESS_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle8));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_FILE_WEBDAV))
                {
                    //ファイルWebDAVの場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    String[] stringTitle4 = { TITLE_HOST_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_PATH_NAME_NEED };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_USER_NAME_NEED };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                    String[] stringTitle8 = { TITLE_ACCESS_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle8));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_IPFAX_INTRANET_DIALDATA))
                {
                    //IPファクス イントラネット(ファクス番号)の場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    String[] stringTitle4 = { TITLE_FAX_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_FCODE };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_ACCESS_NO};
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_IPFAX_INTRANET_URI))
                {
                    //IPファクス イントラネット(URI)の場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    // The URI kind swaps the fax-number row for the required URI row, which
                    // SetCsvColIndex registers under "uri:".
                    String[] stringTitle4 = { TITLE_URI };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_FCODE };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_ACCESS_NO};
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_IPFAX_NGN))
                {
                    //IPファクス NGNの場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    String[] stringTitle4 = { TITLE_FAX_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_FCODE };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_ACCESS_NO};
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_IPFAX_NGNMYNUMBER))
                {
                    //IPファクス NGNマイナンバーの場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    String[] stringTitle4 = { TITLE_FAX_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_FCODE };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_ACCESS_NO};
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                }
                else if (cmbAddressKind.SelectedItem.ToString().Equals(ADDRESS_TYPE_IPFAX_VOIPGATEWAY))
                {
                    //IPファクス、VOIPゲートウェイの場合
                    String[] stringTitle1 = { TITLE_ADDRESS_NAME };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle1));
                    String[] stringTitle2 = { TITLE_FURIGANA };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle2));
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        //ワンタッチの場合
                        String[] stringTitle3 = { TITLE_ONE_TOUCH_NAME };
                        lsvAddress.Items.Add(new ListViewItem(stringTitle3));
                    }
                    String[] stringTitle4 = { TITLE_FAX_NO };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle4));
                    String[] stringTitle5 = { TITLE_FCODE };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle5));
                    String[] stringTitle6 = { TITLE_PASSWORD };
                    lsvAddress.Items.Add(new ListViewItem(stringTitle6));
                    String[] stringTitle7 = { TITLE_ACCESS_NO};
                    lsvAddress.Items.Add(new ListViewItem(stringTitle7));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // A failure while rebuilding leaves lsvAddress with whatever rows were added
                // before it.
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// ［アドレス帳対象］リストビューでキーが押された際の処理です。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void lsvAddress_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
                // With MultiSelect off in the designer, at most one row is selected, so index 0
                // below is that row.
                if (lsvAddress.SelectedItems.Count.Equals(0))
                {
                    return;
                }

                // KeyData must equal Delete alone; Delete with Shift or Ctrl does not match.
                if (e.KeyData.Equals(Keys.Delete)) 
                {                   
                    //マッピングを解除
                    lsvAddress.SelectedItems[0].SubItems[1].Text = "";
                    // Only the texts are cleared and the sub-items are kept, the same way a drag
                    // away from the row clears it, and btnOK_Click treats empty cells as unmapped.
                    // On a row that was never mapped there is no sub-item 1, so the assignment
                    // throws.
                    lsvAddress.SelectedItems[0].SubItems[2].Text = "";
                }
            }
            catch (Exception ex)
            {
                // This catch only logs, with no message shown, so a Delete on an unmapped row has
                // no visible effect.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
                                                        MethodBase.GetCurrentMethod().Name);
            }

        }
        #endregion
    }
}
