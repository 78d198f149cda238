/*
 * Adds or edits one personal destination entry in an address list: a user number picked from a
 * combo box, a name, an optional domain name and a list view of member addresses. A constructor
 * stores the address list, the entry being edited, the settings and machine group, an add-or-edit
 * flag and an optional SMD transfer flag. On Load, ShowItems applies length limits and enabled
 * states, fills the user numbers and loads the entry's members. Add opens AddressListDlg, and its
 * picks are merged into the list view. OK validates the text, the member count, duplicate numbers
 * and names and the member limit, then rewrites the entry, appending it to the list only in add
 * mode. `_isUpdate` records edits made after loading and is exposed through IsUpdate.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// 個人宛先登録と個別編集画面に対応するフォーム
    /// </summary>
    public partial class PersonalGroupDlg : Form
    {
        // SMD転写フラグ
        private bool _smdTransition;
        // 設定情報
        private SettingInfo _sInfo;
        //機種情報
        private MachineGroupInfo _mgInfo;
        //アドレスリスト
        private AddressList _addrList;
        //個人宛先
        private PersonalGroupAddress _personalGroup;
        // アドレスリストタイプ
        private CommonUtil.AddressType _AddrType;
        //追加フラグ
        private Boolean _addFlag;

        #region privateメンバ変数
        	// ユーザーが更新したかどうか
        	private bool _isUpdate;
        	// ソート用前回の列
        	private int _prevSortColumn;
        	// ページロード終了後かどうか
            private bool _finPageLoad;
            //cmbUserNoSelectedIndexChangedイベントメソッド内で使用する変数
            private int _oldcmbUserNoIndex;
            //cmbUserNoのSelectedIndexChangedイベントメソッド内で使用する変数
            private bool _noChangedcmbUserNo;
        #endregion

        // 画面（コントロール）名と書類上のフィールド名の対応辞書
        private CtrlFieldNameDict _ctrlFldDict;


        // 画面（コントロール）名と書類上のフィールド名の対照情報を保持するクラス
        public class CtrlFieldNameDict
        {
            /// <summary>
            /// Maps a control's Name to the bracketed field label that is passed to message dialogs
            /// as the offending field.
            /// </summary>
            private Dictionary<string, string> _dict;
            /// <summary>
            /// Expects an N×2 array whose column 0 holds control names and column 1 holds labels.
            /// Dictionary.Add throws on a repeated name; the exception is logged, message 9999 is
            /// shown and it is rethrown to the form's constructor.
            /// </summary>
            public CtrlFieldNameDict(string[,] nameTextArray)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    _dict = new Dictionary<string, string>();
                    // GetLength(0) is the row count. For example, the two-row array built by the
                    // form's constructors yields two entries, one for txtName and one for
                    // txtDomainName.
                    int len = nameTextArray.GetLength(0);
                    for (int i = 0; i < len; i++)
                    {
                        _dict.Add(nameTextArray[i, 0], nameTextArray[i, 1]);
                    }
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }

            }

            /// <summary>
            /// Looks up the label by the control's Name property, so only controls registered under
            /// exactly that name get a label.
            /// </summary>
            public string GetFieldName(Control ctrl)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    string fldName;
                    // TryGetValue leaves fldName null on a miss, so the fallback to an empty
                    // string gives callers a non-null value for an unregistered control.
                    if (!(_dict.TryGetValue(ctrl.Name, out fldName)))
                    {
                        fldName = "";
                    }
                    return fldName;
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }
            }
        }


        // コンストラクタ
        public PersonalGroupDlg()
        {
            // プライベートメンバ変数初期化
            _prevSortColumn = 1; // 1列目は使う必要なし
            // Only the field-label dictionary is set up here. `_sInfo`, `_addrList` and
            // `_personalGroup` stay null, and ShowItems dereferences them during Load.
            string[,] ctrlFldNameText = { { "txtName", "[個人宛先名]" },{ "txtDomainName", "[ドメイン名]" }};
            _ctrlFldDict = new CtrlFieldNameDict(ctrlFldNameText);

            // The dictionary stores control names, not control references, so building it before
            // the controls exist is enough.
            InitializeComponent();

        }

        // 初期化付きコンストラクタ
        public PersonalGroupDlg(AddressList addrList, PersonalGroupAddress personalGroup, SettingInfo sInfo, string machineId, bool addFlag)
        {
            // プライベートメンバ変数初期化
            _prevSortColumn = 1; // 1列目は使う必要なし
            // Builds the same two name-to-label pairs as the parameterless constructor. Without
            // them GetFieldName would return an empty label when a check fails.
            string[,] ctrlFldNameText = { { "txtName", "[個人宛先名]" }, { "txtDomainName", "[ドメイン名]" } };
            _ctrlFldDict = new CtrlFieldNameDict(ctrlFldNameText);

            this._addrList = addrList;
            this._sInfo = sInfo;
            this._personalGroup = personalGroup;
            // The address type is copied from the list at construction time. Later changes to
            // addrList.AddrType are not seen.
            this._AddrType = addrList.AddrType;
            this._addFlag = addFlag;
            // This overload always runs in normal mode: member add and delete stay available, and
            // OK requires at least one member.
            _smdTransition = false;
            // `_mgInfo` comes from the machineId argument. btnOK_Click and btnAdd_Click use it for
            // validation formats and member limits. ShowItems instead looks the group up again
            // from `_addrList.MachineId`, so the two can differ if those ids differ.
            _mgInfo = _sInfo.GetMachineGroup(machineId);
            // InitializeComponent()より前でないとコントロール状態や表示テキスト等もとに戻らない
            InitializeComponent();
        }
        // 初期化付きコンストラクタ
        public PersonalGroupDlg(AddressList addrList, PersonalGroupAddress personalGroup, SettingInfo sInfo, string machineId, bool addFlag,bool smdTransition)
        {
            // プライベートメンバ変数初期化
            _prevSortColumn = 1; // 1列目は使う必要なし
            string[,] ctrlFldNameText = { { "txtName", "[個人宛先名]" }, { "txtDomainName", "[ドメイン名]" } };
            _ctrlFldDict = new CtrlFieldNameDict(ctrlFldNameText);

            this._addrList = addrList;
            this._sInfo = sInfo;
            this._personalGroup = personalGroup;
            this._AddrType = addrList.AddrType;
            this._addFlag = addFlag;
            // When true, ShowItems disables the member buttons. OK then skips the
            // at-least-one-member check and copies the chosen user number into
            // `_addrList.AddressNo`.
            _smdTransition = smdTransition;
            _mgInfo = _sInfo.GetMachineGroup(machineId);
            // InitializeComponent()より前でないとコントロール状態や表示テキスト等もとに戻らない
            InitializeComponent();
        }

        //
        // ロード
        //
        private void PersonalGroupDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // ShowItems runs before `_finPageLoad` is set. The TextChanged and
                // SelectedIndexChanged events that fire while controls are filled therefore do not
                // mark the dialog as updated.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                ShowItems();
                _finPageLoad = true;
                cmbUserNo.Focus();
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                // Any failure during loading is logged and reported as 9999. The dialog stays open
                // with whatever controls were filled before the failure.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }


        //
        // 画面項目設定（表示項目初期化）
        //
        private void ShowItems()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                // 「メンバー」クリア
                lsvMember.Items.Clear();

                // This lookup uses the list's own MachineId, not the machineId given to the
                // constructor.
                MachineGroupInfo mgInfo;
                mgInfo = _sInfo.GetMachineGroup(_addrList.MachineId);

                //最大文字数取得
                this.txtName.MaxLength = mgInfo.LoginUserName.MaxLength;
                // MaxLength only limits typing in the box. The byte and character-type checks are
                // done on OK by the TextChecker instances.
                this.txtDomainName.MaxLength = mgInfo.LoginDomainName.MaxLength;

                // In SMD transfer mode the member list can be viewed but not changed from this
                // dialog.
                if (_smdTransition)
                {
                    this.btnAdd.Enabled = false;
                    this.btnDel.Enabled = false;
                }
                // An Enable value of zero or less disables the domain box. Disabled text boxes are
                // left out of OK validation by AddCheckerToList.
                if (mgInfo.LoginDomainName.Enable <= 0)
                {
                    txtDomainName.Enabled = false;
                }
                // When `_personalGroup.iSRead()` is true, the number, name and domain cannot be
                // edited and are therefore not validated on OK. The member buttons remain as set
                // above.
                if (_personalGroup.iSRead())
                {
                    cmbUserNo.Enabled = false;
                    txtName.Enabled = false;
                    txtDomainName.Enabled = false;
                }
                //アドレスリスト番号表示エリアに設定
                for (int i = 0; i < int.Parse(mgInfo.MaxAddressCountPersonal); i++)
                {
                    // Each item is the prefix constant followed by a 1-based index. For example, a
                    // MaxAddressCountPersonal of "3" gives three items ending in 1, 2 and 3. A
                    // combo index i always stands for user number i+1, which is the Subdbid form
                    // used elsewhere. int.Parse throws on a non-numeric maximum.
                    string num = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + (i + 1).ToString();
                    cmbUserNo.Items.Add(num);
                }
                //編集(個人宛先)
                if (!_addFlag)
                {
                    // Subdbid "1" selects index 0. A Subdbid outside 1..max throws
                    // ArgumentOutOfRangeException, which reaches Load's handler. Setting
                    // SelectedIndex fires cmbUserNo_SelectedIndexChanged, but the list view was
                    // just cleared, so no member-clearing prompt appears.
                    cmbUserNo.SelectedIndex = int.Parse(this._personalGroup.Subdbid) - 1;
                    txtName.Text = this._personalGroup.LoginUserName;
                    txtDomainName.Text = this._personalGroup.LoginDomainName;
                }
                else
                {
                    //アドレスリスト番号表示エリアに設定
                    cmbUserNo.SelectedIndex = 0;
                }
                // Records the starting index that the combo handler restores when the user refuses
                // a change. Members are loaded only after the index is set; loaded earlier, the
                // selection change above would see them and prompt to clear them.
                _oldcmbUserNoIndex = cmbUserNo.SelectedIndex;
                //メンバー
                SetAddressList(_personalGroup);
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// 指定アドレスリスト種別が指定機種情報のアドレスリスト種別内に存在するかチェックする
        /// </summary>
        /// <param name="mgInfo"></param>
        /// <returns></returns>
        private bool CheckAddressList(string typeCode, MachineGroupInfo mgInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // Returns true if any element of mgInfo.AddressType equals typeCode (ordinal,
                // case-sensitive). The loop keeps scanning after a match, but the result is the
                // same. An empty array gives false, and a null array throws, which is logged and
                // rethrown.
                bool ret = false;
                String[] addrList;
                addrList = mgInfo.AddressType;
                foreach (string data in addrList) {
                    if (data.Equals(typeCode))
                    {
                        ret = true;
                    }
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                return ret;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                throw;
            }
        }

        //
        // ＯＫボタンの処理
        //
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is required (acceptNullOrEmpty false) and the domain may be empty
                // (true). Only boxes that are enabled at this moment get a checker.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // チェッカー処理準備
                List<TextChecker> chkrList = new List<TextChecker>();
                this.AddCheckerToList(chkrList, this.txtName, _mgInfo.LoginUserName, false);
                this.AddCheckerToList(chkrList, this.txtDomainName, _mgInfo.LoginDomainName, true);

                // 入力内容チェック
                Control errCtrl;
                // Checks stop at the first failing box, so only one error is reported per click,
                // and errCtrl is that box.
                TextChecker.Result chkrRslt = ExecCheckAllListContained(chkrList, out errCtrl);
                if (chkrRslt != TextChecker.Result.OK)
                {
                    // エラー表示処理
                    string errCode = this.GetErrorCodeFromCheckerResult(chkrRslt);
                    // The message receives the field label of the failing box. For example, an
                    // empty name gives code 3008 with "[個人宛先名]".
                    Message.ShowMessageDlg(errCode, _ctrlFldDict.GetFieldName(errCtrl));
                    // Setting DialogResult to None keeps the modal dialog open so the user can
                    // correct the input. The same pattern follows every rejected check below.
                    this.DialogResult = DialogResult.None;
                    errCtrl.Focus();
                    return;
                }
                // メンバー一つ以上必須チェック
                if (! _smdTransition)
                {
                    // Outside SMD mode at least one member row must exist, otherwise message 3013
                    // is shown.
                    if (this.lsvMember.Items.Count < 1)
                    {
                        Message.ShowMessageDlg("3013");
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
                //アドレスリスト番号重複チェック
                bool exit = false;
                // Only entries whose runtime type is exactly PersonalGroupAddress are compared;
                // subclasses are not matched by this GetType test. An entry with the same Subdbid
                // as `_personalGroup` is skipped as if it were this entry. The first clash of
                // either kind stops the scan.
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address addr = _addrList.GetAddress(i);
                    if (addr.GetType().Equals(typeof(PersonalGroupAddress)))
                    {
                        PersonalGroupAddress personalGroup = (PersonalGroupAddress)_addrList.GetAddress(i);
                        //自分自身以外だったら
                        if (!_personalGroup.Subdbid.Equals(personalGroup.Subdbid))
                        {
                            //アドレスリスト番号が同じだったら
                            if (personalGroup.Subdbid.Equals((cmbUserNo.SelectedIndex + 1).ToString()))
                            {
                                //重複
                                exit = true;
                                // Message 3027 means another personal entry already holds the
                                // chosen number. For example, if this entry has "2" and the user
                                // picks index 2, an existing entry with "3" triggers it.
                                Message.ShowMessageDlg("3027");
                                break;
                            }
                            //個人宛先名が同じだったら
                            if (personalGroup.LoginUserName.Equals(txtName.Text))
                            {
                                exit = true;
                                // Message 3029 means another personal entry already has the same
                                // LoginUserName. string.Equals compares ordinally, so names that
                                // differ only in case pass.
                                Message.ShowMessageDlg("3029");
                                break;
                            }

                        }
                    }
                }
                // Any clash found above cancels the save and leaves `_personalGroup` unchanged.
                if (exit)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Counts GroupAddress entries whose Subdbid equals the chosen user number. These
                // count against the same member limit as the rows in the list view.
                int cnt = 0;
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address addr = _addrList.GetAddress(i);
                    if (addr.GetType().Equals(typeof(GroupAddress)))
                    {
                        //アドレスリスト番号が同じだったら
                        if (addr.Subdbid.Equals((cmbUserNo.SelectedIndex + 1).ToString()))
                        {
                            cnt++;
                        }
                    }
                }
                //一グループ当たりのリスト数の最大値チェック
                if (lsvMember.Items.Count + cnt  > int.Parse(_mgInfo.MaxAddressCountPersonalMember))
                {
                    // The save is rejected only when the total exceeds the limit. For example,
                    // with a limit of "10", 6 rows and 4 group entries, 10 > 10 is false and the
                    // save goes ahead; with 7 rows it is refused with 3031.
                    Message.ShowMessageDlg("3031", _mgInfo.MaxAddressCountPersonalMember);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // アドレスリストメンバの検査が終わったので、古いデータをクリア
                _personalGroup.ClearMember();
                // 登録データをメンバに登録
                for (int i = 0; i < lsvMember.Items.Count; i++)
                {
                    // アドレスリストから実体（アドレスリスト）を取得。これをメンバとして追加。
                    Address addr = _addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text);
                    // All checks have passed before ClearMember runs, so a rejected OK never
                    // alters the entry's members. Column 0, the zero-width SeqNo column, holds
                    // each member's Dn as set by SetAddressList. Each member is looked up again in
                    // `_addrList` by that Dn and added in the list view's current row order, which
                    // a column sort may have changed.
                    _personalGroup.SetMember(addr);
                }
                //アドレス番号
                _personalGroup.Subdbid = (cmbUserNo.SelectedIndex + 1).ToString();
                //名前
                this._personalGroup.Cn = txtName.Text;
                // The name text is written to both Cn and LoginUserName.
                this._personalGroup.LoginUserName = txtName.Text;
                //ドメイン名
                this._personalGroup.Cnread = txtDomainName.Text;
                // The domain text is written to both Cnread and LoginDomainName.
                this._personalGroup.LoginDomainName = txtDomainName.Text;

                // 新規追加時のみアドレスオブジェクト
                if (_addFlag)
                {
                    // In edit mode the entry object is already in the list and has just been
                    // changed in place, so it is appended only when adding.
                    _addrList.AddAdress(this._personalGroup);
                }

                if (_smdTransition)
                {
                    // Stores the 1-based user number as a string on the address list itself. For
                    // example, combo index 0 gives "1".
                    int addressListNo = cmbUserNo.SelectedIndex + 1;
                    _addrList.AddressNo = addressListNo.ToString();
                }
                // Setting OK closes the modal dialog. btnOK has no DialogResult of its own in the
                // designer, so this line closes the dialog.
                this.DialogResult = DialogResult.OK;
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                // An unexpected exception closes the dialog with Cancel after logging it and
                // showing 9999.
                this.DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        //
        // 「メンバー」『追加』ボタン
        //
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                //一グループ当たりのリスト数の最大値チェック
                int max = int.Parse(_mgInfo.MaxAddressCountPersonalMember);
                //一グループ当たりのリスト数の最大値が現在リスト数以下
                if (max <= lsvMember.Items.Count)
                {
                    Message.ShowMessageDlg("3014");
                    return;
                }

                // Counts group entries sharing the chosen user number in the same way btnOK_Click
                // does.
                int cnt = 0;
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address addr = _addrList.GetAddress(i);
                    if (addr.GetType().Equals(typeof(GroupAddress)))
                    {
                        //アドレスリスト番号が同じだったら
                        if (addr.Subdbid.Equals((cmbUserNo.SelectedIndex + 1).ToString()))
                        {
                            cnt++;
                        }
                    }
                }
                //一グループ当たりのリスト数の最大値が現在リスト数と個人宛先リスト数以下
                if (int.Parse(_mgInfo.MaxAddressCountPersonalMember) <= lsvMember.Items.Count + cnt)
                {
                    Message.ShowMessageDlg("3031", _mgInfo.MaxAddressCountPersonalMember);
                    // The click comes from btnAdd, not a dialog button, so setting None here does
                    // not close or reopen anything.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // A temporary entry is built from the current rows, looked up again by Dn, so the
                // child dialog starts with the members already chosen. `_personalGroup` itself is
                // not touched until OK.
                PersonalGroupAddress pg = new PersonalGroupAddress();

                for (int i = 0; i < lsvMember.Items.Count; i++)
                {
                    pg.SetMember(_addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text));
                }

                // 宛先編集ダイアログの起動
                AddressListDlg _addrListDlg = new AddressListDlg(_addrList, _sInfo, pg, cmbUserNo.SelectedIndex+1, max);

                // 宛先編集ダイアログ終了
                DialogResult result = _addrListDlg.ShowDialog();

                // Cancel from the child dialog leaves the rows as they were.
                if (result == DialogResult.Cancel) {
                    return;
                }

                // Abort from the child dialog is reported with the same message as a full list
                // (3014) and adds nothing.
                if (result == DialogResult.Abort) {
                    Message.ShowMessageDlg("3014");
                    return;
                }

                // SetAddressList only appends Dns not already listed and never removes rows.
                // `_isUpdate` is set only if the row count grew, and a member removed in the child
                // dialog stays in this list view.
                int prevCount = lsvMember.Items.Count;
                SetAddressList(pg);
                if (prevCount < lsvMember.Items.Count) {
                    _isUpdate = true;
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }

        }


        //
        // 「メンバー」『削除』ボタンの処理
        //
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // With nothing selected the method returns early and `_isUpdate` is left
                // unchanged.
                if (this.lsvMember.SelectedItems.Count < 1)
                {
                    return;
                }

                // Itemを逆順でチェックして削除する
                for (int i = this.lsvMember.Items.Count - 1; 0 <= i; i--)
                {
                    // 選択されているかチェック
                    if (this.lsvMember.Items[i].Selected)
                    {
                        // The loop walks backwards so that RemoveAt(i) only shifts rows that have
                        // already been visited. A forward walk would skip the row after each
                        // removal.
                        this.lsvMember.Items.RemoveAt(i);
                    }
                }
                    // Set whenever at least one row was selected, since every selected row is
                    // removed.
                    _isUpdate = true;
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }


        //
        // 機種情報の値から各画面項目ののプロパティを設定する
        //
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // Enabled comes from CommonUtil.IsEnabledMGVal for any control type. MaxLength is
                // applied only to a TextBox, and only when it ends up enabled.
                ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);
                if (ctrl.Enabled == true)
                {
                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        txt.MaxLength = mgVal.MaxLength;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }

        }

        //
        // SI(web編集ファイル)の値から各画面項目ののプロパティを設定する
        //
        private void SetControlPropBySIVal(Control ctrl, string siVal)
        {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // Disabled controls are left untouched. A TextBox gets the text as is, and a
                // CheckBox is checked according to CommonUtil.IsTrueSIVal. Other control types are
                // ignored.
                if (ctrl.Enabled == true) {

                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        txt.Text = siVal;
                        // A TextBox returns here, and the finally block then writes a second Out
                        // trace entry for this call.
                        DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                        return;
                    }

                    CheckBox chk = ctrl as CheckBox;
                    if (chk != null)
                    {
                        chk.Checked = CommonUtil.IsTrueSIVal(siVal);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }

        }


        //
        // 文字列チェックリストを組み立てるヘルパー
        //
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, int maxBytes, TextChecker.CheckType type, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // A disabled box gets no checker, so it passes validation whatever it contains.
                if (txt.Enabled)
                {
                    list.Add(new TextChecker(txt, maxBytes, type, acceptNullOrEmpty));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }

            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Builds the checker from the machine group's format rather than from an explicit byte
        /// limit and check type. Like the other overloads it skips disabled boxes.
        /// </summary>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                if (txt.Enabled)
                {
                    list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));
                }
                return;

            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // This overload treats an empty box as acceptable.
                AddCheckerToList(list, txt, mgVal, true);
                return;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }

        }

        //
        // チェッカーリストの検査を実行するヘルパー
        //
        private TextChecker.Result ExecCheckAllListContained(List<TextChecker> chkrList, out Control errCtrl)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // With an empty list, or when every check passes, the result is OK and errCtrl
                // stays null. Callers must only use errCtrl when the result is not OK.
                errCtrl = null;
                TextChecker.Result chkrRslt = TextChecker.Result.OK;
                foreach (TextChecker chkr in chkrList)
                {
                    chkrRslt = chkr.Check();
                    if (chkrRslt != TextChecker.Result.OK)
                    {
                        errCtrl = chkr.TargetControl;
                        break;
                    }
                }
                return chkrRslt;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }
        //
        // チェッカーの検査結果から対応するエラーコードを取得するヘルパー
        //
        private string GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // Maps NullOrEmptyError to 3008, LengthError to 3009 and CharTypeError to 3010.
                // Any other non-OK result falls back to the generic 9999.
                string errCode = "9999";
                switch (chkrRslt)
                {
                    case TextChecker.Result.NullOrEmptyError:
                        errCode = "3008";
                        break;
                    case TextChecker.Result.LengthError:
                        errCode = "3009";
                        break;
                    case TextChecker.Result.CharTypeError:
                        errCode = "3010";
                        break;
                    default:
                        errCode = "9999";
                        break;
                }
                return errCode;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        //
        // 列の幅の変更を禁止
        //
        private void lsvMember_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // Column 0 holds the hidden Dn. Cancelling any resize of it keeps its width at 0,
                // so it cannot be dragged into view. Other columns resize freely.
                if (e.ColumnIndex == 0)
                {
                    e.NewWidth = 0;
                    e.Cancel = true;
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        //
        // 指定されたアドレスリストオブジェクトをリストビューに表示
        //
        private void SetAddressList(PersonalGroupAddress personalGroup)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                // Each member is cast to Address; a member of another type throws
                // InvalidCastException, which is logged and rethrown to the caller.
                List<Object> members = personalGroup.GetMember();
                int size = members.Count;
                for (int i = 0; i < size; i++)
                {
                    // 対象アドレスリスト
                    Address targetAdder = (Address)members[i];
                    {
                        // ListViewItemインスタンスを作成する
                        ListViewItem item1 = new ListViewItem(targetAdder.Dn);

                        // The item text is the member's Dn, which fills hidden column 0 and is the
                        // key used by OK, Add and the duplicate test below. Types are matched
                        // exactly, so subclasses of these address classes take no branch.
                        if (targetAdder.GetType().Equals(typeof(EMailAddress)))
                        {
                            EMailAddress addrItem = (EMailAddress)targetAdder;
                            // dn/cn/mailaddress/kind.
                            item1.SubItems.Add(addrItem.Cn);
                            item1.SubItems.Add(addrItem.MailAddress);
                            item1.SubItems.Add("Eメール");
                        }
                        else if (targetAdder.GetType().Equals(typeof(IFaxAddress)))
                        {
                            IFaxAddress addrItem = (IFaxAddress)targetAdder;
                            // dn/cn/mailaddress/kind.
                            item1.SubItems.Add(addrItem.Cn);
                            item1.SubItems.Add(addrItem.MailAddress);
                            item1.SubItems.Add("Iファクス");
                        }
                        else if (targetAdder.GetType().Equals(typeof(FaxAddress)))
                        {
                            FaxAddress addrItem = (FaxAddress)targetAdder;
                            // dn/cn/dialdata/kind.
                            item1.SubItems.Add(addrItem.Cn);
                            item1.SubItems.Add(addrItem.Dialdata);
                            item1.SubItems.Add("ファクス");
                        }
                        else if (targetAdder.GetType().Equals(typeof(IPFaxAddress)))
                        {
                            IPFaxAddress addrItem = (IPFaxAddress)targetAdder;
                            // dn/cn/uri or dialdata/kind.
                            item1.SubItems.Add(addrItem.Cn);
                            // For an IP fax member the address column shows Uri when Uriflag is a
                            // true string and Dialdata otherwise.
                            item1.SubItems.Add((CommonUtil.IsTrueString(addrItem.Uriflag)?addrItem.Uri:addrItem.Dialdata));
                            item1.SubItems.Add("IPファクス");
                        }
                        else if (targetAdder.GetType().Equals(typeof(FileAddress)))
                        {
                            FileAddress addrItem = (FileAddress)targetAdder;
                            // dn/cn/url/kind.
                            item1.SubItems.Add(addrItem.Cn);
                            item1.SubItems.Add(addrItem.Url);
                            item1.SubItems.Add("ファイル");
                        }
                        // An item whose type matched no branch still has only its text subitem
                        // (count 1) and is dropped, so unsupported member kinds never appear in
                        // the list.
                        if (item1.SubItems.Count > 1)
                        {
                            bool exit = false;
                            // Skips a member whose Dn is already listed, comparing ordinally with
                            // a linear scan. For example, merging 3 picks into 5 existing rows
                            // adds only the picks whose Dn is not among those 5.
                            for (int j = 0; j < lsvMember.Items.Count; j++)
                            {
                                if (lsvMember.Items[j].Text.Equals(item1.Text))
                                {
                                    exit = true;
                                    break;
                                }
                            }
                            if (!exit)
                            {
                                lsvMember.Items.Add(item1);
                            }
                        }
                    }
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                throw;
            }

        }
        //
        // 指定されたカラムでリストをソートする
        //
        private void lsvMember_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // 現在表示している列をクリックした場合はソート順序を反対にする
                if (_prevSortColumn == e.Column)
                {
                    // Clicking the same column again flips the order. Because `_prevSortColumn`
                    // starts at 1, the first click on the name column yields Ascending when
                    // Sorting was not yet Ascending.
                    if (lsvMember.Sorting == SortOrder.Ascending)
                    {
                        lsvMember.Sorting = SortOrder.Descending;
                    }
                    else
                    {
                        lsvMember.Sorting = SortOrder.Ascending;
                    }
                }
                else
                {
                    lsvMember.Sorting = SortOrder.Ascending;
                    _prevSortColumn = e.Column;
                }

                // 現在押された場所のヘッダーを基準にソートする
                SortList(e.Column, lsvMember.Sorting);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }

        }

        //
        // 指定の列、順番でソートする
        //
        private void SortList(int col, SortOrder sortOrder)
        {
            try
            {
                // A new comparer is created on every click for the clicked column and order, then
                // the list is sorted with it. The row order this produces is what OK later uses
                // for the member order.
                lsvMember.ListViewItemSorter = new ListViewItemComparer(col, sortOrder);
                lsvMember.Sort();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                throw;
            }
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            try
            {
                // Edits are counted only after Load has finished, so values placed by ShowItems do
                // not count as changes.
                if (_finPageLoad == true)
                {
                    _isUpdate = true;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Public so the opener can see whether the user changed anything. The setter lets it reset
        /// the flag.
        /// </summary>
        public bool IsUpdate
        {
            get { return _isUpdate; }
            set { _isUpdate = value; }
        }

        private void cmbUserNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // Any index change after load marks the dialog as updated, even one the user then
                // reverts by answering No.
                if (_finPageLoad == true)
                {
                    _isUpdate = true;
                }
                //ユーザー番号変更のメッセージを出さない
                if (_noChangedcmbUserNo)
                {
                    // The flag is set only just before the revert below. Clearing it here lets the
                    // next real selection change be handled normally.
                    _noChangedcmbUserNo = false;
                    return;
                }

                //メンバーがあったら
                if (lsvMember.Items.Count > 0)
                {
                    //ユーザー番号を変更するとメンバーは消えます。よろしいですか？
                    if (Message.ShowMessageDlg("3025") == DialogResult.No)
                    {
                        // Message 3025 warns that changing the user number clears the members. On
                        // No, the flag is raised and the old index restored; the restore fires
                        // this handler again, and that nested call sees the flag and returns
                        // without prompting.
                        _noChangedcmbUserNo = true;
                        cmbUserNo.SelectedIndex = _oldcmbUserNoIndex;
                        return;
                    }
                    //メンバークリア
                    this.lsvMember.Items.Clear();
                }
                // Reached after an accepted change or when there were no members. The stored index
                // becomes the value that a later refusal restores.
                _oldcmbUserNoIndex = cmbUserNo.SelectedIndex;

            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void lsvMember_ColumnClick_1(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // This is the handler the designer attaches for column clicks. It follows the same
                // toggle as lsvMember_ColumnClick: for example, clicking column 2 gives Ascending,
                // clicking it again gives Descending, and a third click gives Ascending.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                // 現在表示している列をクリックした場合はソート順序を反対にする
                if (_prevSortColumn == e.Column)
                {
                    if (lsvMember.Sorting == SortOrder.Ascending)
                    {
                        lsvMember.Sorting = SortOrder.Descending;
                    }
                    else
                    {
                        lsvMember.Sorting = SortOrder.Ascending;
                    }
                }
                else
                {
                    lsvMember.Sorting = SortOrder.Ascending;
                    _prevSortColumn = e.Column;
                }

                // 現在押された場所のヘッダーを基準にソートする
                SortList(e.Column, lsvMember.Sorting);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                // After a sorting failure is reported the method returns, and the finally block
                // still writes the Out trace.
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }

        }

        /// <summary>
        /// This is the resize handler the designer attaches. It keeps the Dn column at width 0 and
        /// lets every other column be resized.
        /// </summary>
        private void lsvMember_ColumnWidthChanging_1(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                if (e.ColumnIndex == 0)
                {
                    e.NewWidth = 0;
                    e.Cancel = true;
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
    }

}
