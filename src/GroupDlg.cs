/*
 * Edits one group destination of an address list in a modal dialog. The constructor stores the
 * address list, the group, the settings and the machine group, and on Load ShowItems sets up the
 * controls for the address type and fills them from the group. The member ListView keeps each
 * member's Dn in a hidden, zero-width first column; SetAddressList adds rows from a GroupAddress,
 * and the add and OK handlers read that column back to look addresses up in the address list.
 * btnOK_Click validates the text fields with TextChecker instances, names the first failing field
 * through the nested CtrlFieldNameDict, and only then rebuilds the group. _finPageLoad gates the
 * change handlers so that filling the controls during load does not set the IsUpdate flag the
 * caller reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace BelnoTo
{
    public partial class GroupDlg : Form
    {
        /// <summary>
        /// Settings object passed by the caller; ShowItems reads the machine group for the address
        /// list's machine from it, along with the default access code.
        /// </summary>
        private SettingInfo _sInfo;
        /// <summary>
        /// Machine group found by the machineId constructor argument; btnOK_Click takes the field
        /// formats from it, and btnAdd_Click and chkMoveBox_CheckedChanged take the member limit
        /// from it.
        /// </summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>
        /// アドレス帳
        /// </summary>
        private AddressList _addrList;
        /// <summary>
        /// グループ
        /// </summary>
        private GroupAddress _group;
        /// <summary>
        /// 機種固有情報の入出力フラグ
        /// </summary>
        private CommonUtil.AddressType _AddrType;
        /// <summary>
        /// 追加処理判定フラグ
        /// (True：追加モード)
        /// </summary>                                                                
        private bool _addFlag;
        /// <summary>
        /// 更新判定フラグ
        /// (True：更新あり)
        /// </summary>
        private bool _isUpdate;
        /// <summary>
        /// ソートを行うカラム
        /// </summary>
        private int _prevSortColumn = 1;
        /// <summary>
        /// 表示準備終了判定フラグ
        /// (True：表示準備終了)
        /// </summary>
        private bool _finPageLoad;
        /// <summary>
        /// cmbAddressListNoの前回のインデックス
        /// </summary>
        private int _oldcmbAddressListNoIndex;
        /// <summary>
        /// cmbAddressListNoの変更を抑止するか
        /// </summary>
        private bool _noChangedcmbAddressListNo;

        /// <summary>
        ///  設定情報がEnableの場合にReadOnlyやMaxLengthを変更する
        /// </summary>
        private CtrlFieldNameDict _ctrlFldDict;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GroupDlg()
        {
            // Each row pairs a control's Name, as set in InitializeComponent, with the bracketed
            // label that validation messages show for it. A control missing from this table gets
            // an empty label in the message.
            string[,] ctrlFldArray = {
                { "txtName", "[宛先名]" },
                { "txtFurigana", "[フリガナ]" },
                { "txtOneTouchName", "[ワンタッチ名称]"},
                { "txtAccessNo", "[アクセス番号]" },
            };
            // The dictionary does not depend on the controls, so it can be built before
            // InitializeComponent creates them.
            _ctrlFldDict = new CtrlFieldNameDict(ctrlFldArray);
            // This constructor sets up only the field-name map and the controls; the address list,
            // group and settings fields stay at their defaults.
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addrList"></param>
        /// <param name="group"></param>
        /// <param name="machineId"></param>
        /// <param name="addFlag"></param>
        public GroupDlg(AddressList addrList, GroupAddress group, SettingInfo sInfo,string machineId, bool addFlag)
        {
            // Same control-to-label table as in the parameterless constructor, so validation
            // messages read the same whichever constructor is used.
            string[,] ctrlFldArray = {
                { "txtName", "[宛先名]" },
                { "txtFurigana", "[フリガナ]" },
                { "txtOneTouchName", "[ワンタッチ名称]"},
                { "txtAccessNo", "[アクセス番号]" },
            };
            _ctrlFldDict = new CtrlFieldNameDict(ctrlFldArray);
            // The address list is kept by reference: members are looked up in it by Dn, and in add
            // mode btnOK_Click appends the group to it.
            _addrList = addrList;
            _sInfo = sInfo;
            // The group object is edited in place by btnOK_Click, so in edit mode the caller's
            // object changes directly, without a separate copy being returned.
            _group = group;
            _AddrType = addrList.AddrType;
            // True means the group is new and is added to the address list on OK; false means
            // ShowItems loads its current values into the controls.
            _addFlag = addFlag;
            // The lookup uses the machineId argument, while ShowItems looks up the machine group
            // again from _addrList.MachineId for the layout and length limits.
            _mgInfo = _sInfo.GetMachineGroup(machineId);
            InitializeComponent();
        }

        /// <summary>
        /// ページ読み込み
        /// </summary>
        private void GroupDlg_Load(object sender, EventArgs e)
        {
            // An exception rethrown by ShowItems ends up here. It is logged and message 9999 is
            // shown, and the dialog stays open with whatever was filled in before the failure.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // ShowItems must run while _finPageLoad is still false. Setting SelectedIndex,
                // Text and Checked in it raises the change handlers, and these only mark the
                // dialog updated once loading is done.
                ShowItems();

                // 表示準備終了
                _finPageLoad = true;

                // Focus goes to the address list number combo even when ShowItems has hidden or
                // disabled it for the current address type.
                cmbAddressListNo.Focus();

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception w)
            {
                DebugLog.ExceptionWriteLog(w, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // メッセージ表示
                Message.ShowMessageDlg("9999");
            }
        }
        /// <summary>
        /// 設定内容表示
        /// </summary>
        private void ShowItems()
        {
            try
            {
                // Steps run in a fixed order: the layout for the address type, then the box and
                // access-number controls, then the read-only state, then the group's own values,
                // and the member rows last.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The list is emptied first, so while the combo selections below raise
                // cmbAddressListNo_SelectedIndexChanged there are no members and no change
                // confirmation is shown.
                lsvMember.Items.Clear();

                // This lookup uses the address list's own machine id, which can differ from the
                // machineId passed to the constructor and stored in _mgInfo.
                MachineGroupInfo mgInfo = _sInfo.GetMachineGroup(_addrList.MachineId);

                // 最大バイト数を格納する
                // マルチＦＣＰではここで指定バイト数を設定する
                txtName.MaxLength = mgInfo.Cn.MaxLength;
                // MaxLength here comes from the machine group's field formats; btnOK_Click later
                // checks the same formats again through TextChecker.
                txtFurigana.MaxLength = mgInfo.Cnread.MaxLength;
                txtOneTouchName.MaxLength = mgInfo.Cnshort.MaxLength;
                txtAccessNo.MaxLength = mgInfo.Accesscode.MaxLength;

                // 宛先種別で共通プロパティ部を設定する
                switch (_addrList.AddrType)
                {
                    // Standard lists get ten fixed numbers, shown as "宛先表1" to "宛先表10", so list
                    // number n sits at combo index n - 1.
                    case CommonUtil.AddressType.Standard:       // 標準宛先
                        lblAddressListNo.Visible = true;
                        cmbAddressListNo.Visible = true;
                        lblOneTouchName.Visible = false;
                        txtOneTouchName.Visible = false;
                        lblAccessNo.Visible = true;
                        txtAccessNo.Visible = true;
                        for (int i = 0; i < 10; i++)
                        {
                            string itemText = "宛先表" + (i + 1).ToString();
                            cmbAddressListNo.Items.Add(itemText);
                        }
                        // 機器情報マスタに端末状態管理サーバの宛先があれば、
                        // ダミー宛先として「：管理者専用」を一時的に追加する
                        if (mgInfo != null)
                        {
                            // One extra admin-only entry is appended after the ten numbers when
                            // any of the machine group's address types equals "95"; the break
                            // stops a second match from adding it twice.
                            foreach (string AddressType in mgInfo.AddressType)
                            {
                                if (AddressType.Equals("95"))
                                {
                                    cmbAddressListNo.Items.Add(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN);
                                    break;
                                }
                            }
                        }
                        // AddressNo is one-based: "1" selects index 0 and "10" selects index 9. An
                        // AddressNo of "11" can only be selected when the admin entry was
                        // appended.
                        cmbAddressListNo.SelectedIndex = int.Parse(_addrList.AddressNo) - 1;
                        break;
                    // One-touch groups have no list number and no access number. Their name,
                    // furigana and one-touch name rows each move up one row into the space those
                    // controls leave.
                    case CommonUtil.AddressType.OneTouch:       // ワンタッチ宛先
                        lblAddressListNo.Visible = false;
                        cmbAddressListNo.Visible = false;
                        lblOneTouchName.Visible = true;
                        txtOneTouchName.Visible = true;
                        lblAccessNo.Visible = false;
                        txtAccessNo.Visible = false;

                        // ワンタッチにはアクセス番号、宛先番号選択がないので、
                        // 画面の位置をずらす。
                        txtOneTouchName.Location = txtFurigana.Location;
                        // Each Location is read before it is overwritten. txtOneTouchName first
                        // takes the furigana row, which it already shares in the designer layout;
                        // then the furigana fields take the name row, and the name fields take the
                        // list-number row.
                        lblOneTouchName.Location = lblFurigana.Location;
                        txtFurigana.Location = txtName.Location;
                        lblFurigana.Location = lblName.Location;
                        txtName.Location = cmbAddressListNo.Location;
                        lblName.Location = lblAddressListNo.Location;
                        break;
                    case CommonUtil.AddressType.Personal:       // 個人宛先
                        lblAddressListNo.Visible = true;
                        cmbAddressListNo.Visible = true;
                        lblOneTouchName.Visible = false;
                        txtOneTouchName.Visible = false;
                        lblAccessNo.Visible = false;
                        txtAccessNo.Visible = false;
                        // The number of personal lists comes from the machine group as a string,
                        // so "5" gives five entries, each prefixed with
                        // CommonUtil.ADDRESSLISTNO_PERSONALGROUP and numbered from 1.
                        for (int i = 0; i < int.Parse(mgInfo.MaxAddressCountPersonal); i++)
                        {
                            string itemText = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + (i + 1).ToString();
                            cmbAddressListNo.Items.Add(itemText);
                        }
                        // Selects the list given by the address list's one-based AddressNo, the
                        // same way as for standard lists.
                        cmbAddressListNo.SelectedIndex = int.Parse(_addrList.AddressNo) - 1;
                        break;
                    case CommonUtil.AddressType.UserGroup:      // ユーザグループ宛先
                        lblAddressListNo.Visible = true;
                        cmbAddressListNo.Visible = true;
                        lblOneTouchName.Visible = false;
                        txtOneTouchName.Visible = false;
                        lblAccessNo.Visible = false;
                        txtAccessNo.Visible = false;
                        // Same as the personal case, but the count comes from
                        // MaxAddressCountUserGroup and the prefix is
                        // CommonUtil.ADDRESSLISTNO_USERGROUP.
                        for (int i = 0; i < int.Parse(mgInfo.MaxAddressCountUserGroup); i++)
                        {
                            string itemText = CommonUtil.ADDRESSLISTNO_USERGROUP + (i + 1).ToString();
                            cmbAddressListNo.Items.Add(itemText);
                        }
                        cmbAddressListNo.SelectedIndex = int.Parse(_addrList.AddressNo) - 1;
                        break;
                }

                // Fcode追加
                if (CheckAddressList("93", mgInfo))
                {
                    // The box-forwarding controls are shown only when the machine group lists type
                    // code "93", labelled Fcode by the comment above.
                    chkMoveBox.Visible = true;
                    cmbBox.Visible = true;
                    // Index 0 is the "未選択" (not selected) entry, and boxes 00 to 99 follow it, so
                    // box n sits at index n + 1. For example, box 7 is the item "07" at index 8.
                    cmbBox.Items.Add("未選択");
                    for (int i = 0; i < 100; i++)
                    {
                        StringBuilder va = new StringBuilder();
                        // The "{0:00}" format pads to two digits, so 7 becomes "07". btnOK_Click
                        // relies on this when it appends the item text to "localbox0".
                        va.AppendFormat("{0:00}", i);
                        cmbBox.Items.Add(va.ToString());
                    }
                    // Starting on "未選択" makes cmbBox_SelectedIndexChanged leave the checkbox
                    // unchecked. chkMoveBox_CheckedChanged refuses a check while index 0 is
                    // selected.
                    cmbBox.SelectedIndex = 0;
                    // When the machine group's Box setting has Enable equal to 0, both box
                    // controls stay visible but cannot be changed.
                    if (_sInfo.GetMachineGroup(_addrList.MachineId).Box.Enable == 0)
                    {
                        cmbBox.Enabled = false;
                        chkMoveBox.Enabled = false;
                    }
                }
                else
                {
                    chkMoveBox.Visible = false;
                    cmbBox.Visible = false;
                }


                // アクセスコード
                if (CheckAddressList("92", mgInfo) && _addrList.AddrType == CommonUtil.AddressType.Standard)
                {
                    // This block overrides the access-number visibility set in the switch: the
                    // field shows only for standard lists whose machine group lists type code
                    // "92". The default text comes from the settings, and edit mode replaces it
                    // further down.
                    lblAccessNo.Visible = true;
                    txtAccessNo.Visible = true;
                    txtAccessNo.Text = _sInfo.AccessCode;
                }
                else
                {
                    lblAccessNo.Visible = false;
                    txtAccessNo.Visible = false;
                }

                // 個人宛先・ユーザグループ宛先は変更不可
                if (_addrList.AddrType == CommonUtil.AddressType.Personal
                    || _addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    // Personal and user-group destinations are view-only. Every input is disabled,
                    // including OK, add and delete, so the dialog can only be cancelled.
                    cmbAddressListNo.Enabled = false;
                    cmbBox.Enabled = false;
                    txtName.Enabled = false;
                    txtFurigana.Enabled = false;
                    txtOneTouchName.Enabled = false;
                    txtAccessNo.Enabled = false;
                    chkMoveBox.Enabled = false;
                    btnOK.Enabled = false;
                    btnAdd.Enabled = false;
                    btnDel.Enabled = false;
                }

                // 各項目の設定を行う
                if (!_addFlag)
                {
                    // Subdbid is the group's one-based list number, so "2" selects index 1. It
                    // runs while the member list is still empty, so the change handler asks no
                    // confirmation.
                    cmbAddressListNo.SelectedIndex = int.Parse(_group.Subdbid) - 1;
                    txtName.Text = _group.Cn;
                    txtFurigana.Text = _group.Cnread;
                    txtOneTouchName.Text = _group.Cnshort;

                    // A stored Localbox such as "localbox007" has exactly 11 characters: the
                    // 9-character "localbox0" prefix and two digits. Substring(9) yields "07",
                    // which parses to 7 and selects index 8. Any other length, a non-numeric
                    // suffix or a number outside 0 to 99 leaves forwarding off.
                    if (String.IsNullOrEmpty(_group.Localbox) == false)
                    {
                        if (_group.Localbox.Length.CompareTo(11) == 0)
                        {
                            int b = 0;
                            if (int.TryParse(_group.Localbox.Substring(9), out b))
                            {
                                if (0 <= b && b <= 99)
                                {
                                    // The box index is set before the checkbox is checked.
                                    // Otherwise chkMoveBox_CheckedChanged would still see "未選択",
                                    // show message 3012 and uncheck it again.
                                    cmbBox.SelectedIndex = b + 1;
                                    chkMoveBox.Checked = true;
                                }
                            }
                        }
                    }
                    // In edit mode the group's own access code replaces the default from the
                    // settings, even when the field is hidden.
                    txtAccessNo.Text = _group.Accesscode;
                }

                // cmbAddressListNoの前回のインデックスを設定する
                _oldcmbAddressListNoIndex = cmbAddressListNo.SelectedIndex;

                // Member rows are added only after every list-number selection above. The change
                // handler would otherwise see members and ask whether to clear them.
                SetAddressList(_group);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Rethrown so that GroupDlg_Load logs it again and shows message 9999.
                throw;
            }
        }

        /// <summary>
        /// 機種情報のアドレス帳設定チェック
        /// </summary>
        /// <param name="typeCode">種別</param>
        /// <param name="mgInfo">機器情報</param>
        /// <returns></returns>
        private Boolean CheckAddressList(string typeCode, MachineGroupInfo mgInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Every entry of the machine group's AddressType is compared with the code; one
                // match is enough to return true, and later entries do not reset the result.
                bool retVal = false;

                string[] AddressList = mgInfo.AddressType;
                foreach (string data in AddressList)
                {
                    if (data.Equals(typeCode))
                    {
                        retVal = true;
                    }
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return retVal;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// ＯＫボタンクリック
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            try
            {
                // Validation runs first, then the empty-member check; the group is changed only
                // after both pass.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 入力チェック
                List<TextChecker> chkrList = new List<TextChecker>();
                // The name is the only field that must not be empty. The furigana and one-touch
                // name overloads accept empty text.
                AddCheckerToList(chkrList, txtName, _mgInfo.Cn, false);
                AddCheckerToList(chkrList, txtFurigana, _mgInfo.Cnread);
                AddCheckerToList(chkrList, txtOneTouchName, _mgInfo.Cnshort);
                // The access number is checked as numeric text up to a fixed byte limit, except
                // for one-touch groups. AddCheckerToList skips it anyway when the field is
                // disabled; a hidden but enabled field is still checked.
                if (_addrList.AddrType != CommonUtil.AddressType.OneTouch)
                {
                    AddCheckerToList(chkrList, txtAccessNo,
                        CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES,
                        TextChecker.CheckType.Numeric, true);
                }
                Control errCtrl;
                // Only the first failing check is reported, so after one field is corrected the
                // next run can fail on another field.
                TextChecker.Result retVal = ExecCheckAllListContained(chkrList, out errCtrl);

                // エラーチェックスルー
                if (retVal != TextChecker.Result.OK)
                {
                    string errCode = GetErrorCodeFromCheckerResult(retVal);
                    Message.ShowMessageDlg(errCode, _ctrlFldDict.GetFieldName(errCtrl));
                    // Setting None keeps the modal dialog open so the user can fix the field that
                    // now has focus.
                    this.DialogResult = DialogResult.None;
                    errCtrl.Focus();
                    return;
                }

                // 宛先未入力
                if (lsvMember.Items.Count < 1 && chkMoveBox.Checked == false)
                {
                    Message.ShowMessageDlg("3013");
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // メンバーをクリアし、読み込み直す
                _group.ClearMember();
                // Localbox is reset before the members are reloaded, so unchecking forwarding or
                // leaving "未選択" selected clears any stored box.
                _group.Localbox = "";
                for (int i = 0; i < lsvMember.Items.Count; i++)
                {
                    // Column 0 of each row holds the member's Dn, and the address is fetched again
                    // from the address list by that Dn.
                    Address addr = _addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text);
                    _group.SetMember(addr);
                }

                // 個別情報
                _group.Subdbid = (cmbAddressListNo.SelectedIndex + 1).ToString();
                _group.Cn = txtName.Text;
                _group.Cnread = txtFurigana.Text;
                // The one-touch name is written only when its field is visible, which is only in
                // one-touch mode. Other types keep their existing Cnshort.
                if (txtOneTouchName.Visible == true)
                {
                    _group.Cnshort = txtOneTouchName.Text;
                }
                if (chkMoveBox.Checked && cmbBox.SelectedIndex > 0)
                {
                    // SelectedItem is the two-digit text, so box "07" becomes "localbox007". This
                    // is the 11-character form that ShowItems parses back.
                    _group.Localbox = "localbox0" + cmbBox.SelectedItem;
                }

                // The access code is written whenever the field is enabled, even when it is
                // hidden, in which case it holds the value loaded in ShowItems.
                if (txtAccessNo.Enabled == true)
                {
                    _group.Accesscode = txtAccessNo.Text;
                }

                // 追加モードの場合のみアドレス帳に追加
                if (_addFlag)
                {
                    // In edit mode _group is already in the address list and was changed in place
                    // above, so only a new group has to be added.
                    _addrList.AddAdress(_group);
                }
                this.DialogResult = DialogResult.OK;

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch(Exception ex)
            {
                // On any failure the dialog closes with Cancel, after the log entry and the
                // message, even if _group was already partly changed.
                this.DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メンバー追加ボタンクリック
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 最大数を設定する
                // マルチＦＣＰではここで指定件数を設定する
                int memberMaxCount = _mgInfo.MaxMember.MaxLength;
                if (chkMoveBox.Checked)
                {
                    memberMaxCount -= 1;
                }


                // メンバー数をチェックする
                if (memberMaxCount <= lsvMember.Items.Count)
                {
                    Message.ShowMessageDlg("3014");
                    return;
                }

                // A temporary group holding the current rows is passed to AddressListDlg, together
                // with the one-based list number and the remaining limit. The group comes back
                // with the selection.
                GroupAddress group = new GroupAddress();
                for (int i = 0; i < lsvMember.Items.Count; i++)
                {
                    group.SetMember(_addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text));
                }

                // アドレス帳一覧ダイアログを開く
                AddressListDlg frm = new AddressListDlg(_addrList, _sInfo,
                    group, cmbAddressListNo.SelectedIndex + 1, memberMaxCount);
                DialogResult dRet = frm.ShowDialog();

                // Cancel leaves the rows unchanged. Abort is reported with the same limit message
                // as the check above.
                if (DialogResult.Cancel == dRet)
                {
                    return;
                }

                if (DialogResult.Abort == dRet)
                {
                    Message.ShowMessageDlg("3014");
                    return;
                }
                // SetAddressList only appends Dns not already shown, so a member missing from the
                // returned group stays in the view. The dialog counts as updated only when rows
                // were actually added.
                int prevCount = lsvMember.Items.Count;
                SetAddressList(group);
                if (prevCount < lsvMember.Items.Count)
                {
                    _isUpdate = true;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Without a selection nothing is removed and _isUpdate is left as it was.
                if (lsvMember.SelectedItems.Count < 1)
                {
                    return;
                }

                // 選択項目の削除
                for (int i = lsvMember.Items.Count - 1; 0 <= i; i--)
                {
                    if (lsvMember.Items[i].Selected == true)
                    {
                        lsvMember.Items.RemoveAt(i);
                    }
                }
                _isUpdate = true;

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }

        }
        /// <summary>
        /// Fcode ボックスへ移動チェックボックスのクリック
        /// </summary>
        private void chkMoveBox_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                if (chkMoveBox.Checked)
                {
                    // 最大数を設定する
                    // マルチＦＣＰではここで指定件数を設定する
                    int memberMaxCount = _mgInfo.MaxMember.MaxLength;
                    // Turning forwarding on needs a free member slot. Unchecking here raises
                    // CheckedChanged again; that nested call sees the box unchecked, skips both
                    // checks and, once loading is done, marks the dialog updated.
                    if (memberMaxCount <= lsvMember.Items.Count)
                    {
                        Message.ShowMessageDlg("3014");
                        chkMoveBox.Checked = false;
                        return;
                    }
                }
                // Forwarding needs a real box. With "未選択" at index 0, message 3012 is shown and
                // the check is undone; the nested CheckedChanged then takes the unchecked path.
                if (chkMoveBox.Checked && cmbBox.SelectedIndex == 0)
                {
                    Message.ShowMessageDlg("3012");
                    chkMoveBox.Checked = false;
                    return;
                }

                // Programmatic checks during ShowItems do not count as user changes.
                if (_finPageLoad)
                {
                    _isUpdate = true;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 機器情報の設定内容をコントロールに反映させる
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="mgVal"></param>
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The control's Enabled state follows the machine-group format. A TextBox that
                // stays enabled also takes the format's MaxLength; other control types only have
                // their Enabled state set.
                ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);
                if (ctrl.Enabled == true)
                {
                    // Enableのものだけ
                    TextBox tb = ctrl as TextBox;
                    if (tb != null)
                    {
                        tb.MaxLength = mgVal.MaxLength;
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        ///  設定情報の設定内容をコントロールに反映させる
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="siVal"></param>
        private void SetControlPropBySIVal(Control ctrl, string siVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Disabled controls keep their contents. An enabled TextBox gets the setting value
                // as text, an enabled CheckBox is checked by CommonUtil.IsTrueSIVal, and other
                // control types are left unchanged.
                if (ctrl.Enabled == true)
                {
                    TextBox tb = ctrl as TextBox;
                    if (tb != null)
                    {
                        tb.Text = siVal;
                        DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                        return;
                    }
                    CheckBox cb = ctrl as CheckBox;
                    if (cb != null)
                    {
                        cb.Checked = CommonUtil.IsTrueSIVal(siVal);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Adds a checker with an explicit byte limit and check type. A disabled TextBox is
        /// skipped, so it is never validated.
        /// </summary>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, int maxBytes, TextChecker.CheckType type, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                if (txt.Enabled == false)
                {
                    // 使用不可ならば返す
                    return;
                }
                list.Add(new TextChecker(txt, maxBytes, type, acceptNullOrEmpty));
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Adds a checker built from a machine-group field format, again skipping disabled
        /// TextBoxes.
        /// </summary>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                if (txt.Enabled == false)
                {
                    // 使用不可ならば返す
                    return;
                }
                list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));
                return;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Shorthand for the format-based overload with acceptNullOrEmpty set to true, so an empty
        /// field passes.
        /// </summary>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                AddCheckerToList(list, txt, mgVal, true);
                return;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        private TextChecker.Result ExecCheckAllListContained(List<TextChecker> chkrList, out Control errCtrl)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // errCtrl stays null when the list is empty or every check passes, and the result
                // is then OK.
                errCtrl = null;
                TextChecker.Result result = TextChecker.Result.OK;
                foreach (TextChecker chker in chkrList)
                {
                    // Checkers run in the order they were added, and the loop stops at the first
                    // non-OK result, recording that checker's control.
                    result = chker.Check();
                    if (result != TextChecker.Result.OK)
                    {
                        errCtrl = chker.TargetControl;
                        break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        private string GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Empty, length and character-type failures map to 3008, 3009 and 3010
                // respectively; any other non-OK result falls back to 9999.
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
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 宛先名カラムの幅を変更できないようにする
        /// </summary>
        private void lsvMember_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // SeqNo列の表示幅を固定する。
                if (e.ColumnIndex == 0)
                {
                    e.NewWidth = 0;
                    e.Cancel = true;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メンバー一覧の表示
        /// </summary>
        /// <param name="groupAddr"></param>
        private void SetAddressList(GroupAddress groupAddr)      
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                
                // メンバー一覧を取得する
                List<Object> memberNameList = groupAddr.GetMember();

                // 取得したメンバー一覧を表示する
                int count = memberNameList.Count;    // アドレス数
                for (int i = 0; i < count; i++)
                {
                    Address wAddr = (Address)memberNameList[i];
                    ListViewItem lvi = new ListViewItem(wAddr.Dn);
                    // GetType().Equals matches the exact class only, so a subclass of one of these
                    // types gets no sub-items here.
                    if (wAddr.GetType().Equals(typeof(EMailAddress)))
                    {
                        EMailAddress eAddr = (EMailAddress)wAddr;
                        lvi.SubItems.Add(eAddr.Cn);
                        lvi.SubItems.Add(eAddr.MailAddress);
                        lvi.SubItems.Add("Eメール");
                    }
                    else if (wAddr.GetType().Equals(typeof(IFaxAddress)))
                    {
                        IFaxAddress iAddr = (IFaxAddress)wAddr;
                        lvi.SubItems.Add(iAddr.Cn);
                        lvi.SubItems.Add(iAddr.MailAddress);
                        lvi.SubItems.Add("Iファクス");
                    }
                    else if (wAddr.GetType().Equals(typeof(FaxAddress)))
                    {
                        FaxAddress fAddr = (FaxAddress)wAddr;
                        lvi.SubItems.Add(fAddr.Cn);
                        lvi.SubItems.Add(fAddr.Dialdata);
                        lvi.SubItems.Add("ファクス");
                    }
                    else if (wAddr.GetType().Equals(typeof(IPFaxAddress)))
                    {
                        IPFaxAddress ipAddr = (IPFaxAddress)wAddr;
                        lvi.SubItems.Add(ipAddr.Cn);
                        // IP fax members show their URI when Uriflag is true and the dial data
                        // otherwise.
                        if (CommonUtil.IsTrueString(ipAddr.Uriflag))
                        {
                            lvi.SubItems.Add(ipAddr.Uri);
                        }
                        else
                        {
                            lvi.SubItems.Add(ipAddr.Dialdata);
                        }
                        lvi.SubItems.Add("IPファクス");
                    }
                    else if (wAddr.GetType().Equals(typeof(FileAddress)))
                    {
                        FileAddress fileAddr = (FileAddress)wAddr;
                        lvi.SubItems.Add(fileAddr.Cn);
                        lvi.SubItems.Add(fileAddr.Url);
                        lvi.SubItems.Add("ファイル");
                    }

                    // SubItems always includes the row text, so a count of 1 means the member
                    // matched none of the five types and is skipped.
                    if ((1) < lvi.SubItems.Count)
                    {
                        // 同一DN追加チェック
                        bool existDn = false;
                        // Duplicates are judged by Dn against the rows already shown, so calling
                        // this again with overlapping members adds only the new ones.
                        for (int j = 0; j < lsvMember.Items.Count; j++)
                        {
                            if (lsvMember.Items[j].Text.Equals(lvi.Text))
                            {
                                existDn = true;
                                break;
                            }
                        }
                        if (existDn == false)
                        {
                            lsvMember.Items.Add(lvi);
                        }
                    }
                }


                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// メンバー一覧カラムクリック
        /// </summary>
        private void lsvMember_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Clicking the same column flips the order; a new column starts ascending.
                // _prevSortColumn starts at 1 and Sorting starts at None, so a first click on the
                // name column gives ascending.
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

                SortList(e.Column, lsvMember.Sorting);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        private void SortList(int col, SortOrder sortOrder)
        {
            try
            {
                // 宛先リストのソート
                lsvMember.ListViewItemSorter = new ListViewItemComparer(col, sortOrder);
                // The comparer gets the clicked column and order and replaces any previous sorter
                // before sorting.
                lsvMember.Sort();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            try
            {
                // Every text box's TextChanged is wired here, but the edit flag is set only after
                // loading has finished.
                if (_finPageLoad)
                {
                    _isUpdate = true;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 更新判定フラグ
        /// </summary>
        public bool IsUpdate
        {
            // The caller can read this after the dialog closes to learn whether anything was
            // changed; the setter lets it reset the flag.
            get { return _isUpdate; }
            set { _isUpdate = value; }
        }

        private void cmbAddressListNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                
                // The flag is set before the suppression check, so the revert below also marks the
                // dialog updated.
                if (_finPageLoad)
                {
                    _isUpdate = true;
                }

                // This is the re-entrant call raised by restoring the old index after a "No"
                // answer. The flag is consumed and the prompt is skipped.
                if (_noChangedcmbAddressListNo)
                {
                    _noChangedcmbAddressListNo = false;
                    return;
                }

                // Members are chosen from the selected list number, which btnAdd_Click passes to
                // AddressListDlg. So changing the number with members or forwarding present asks
                // with message 3011 before clearing them.
                if (lsvMember.Items.Count > 0 || chkMoveBox.Checked)
                {
                    if (Message.ShowMessageDlg("3011") == DialogResult.No)
                    {
                        _noChangedcmbAddressListNo = true;
                        // Restoring the index raises this handler again, which the flag set just
                        // above turns into a no-op.
                        cmbAddressListNo.SelectedIndex = _oldcmbAddressListNoIndex;
                        return;
                    }
                    else
                    {
                        // YESなら所属宛先をクリアする
                        lsvMember.Items.Clear();
                        // 所属宛先がクリアされるのでボックスへ移動関係もクリア
                        chkMoveBox.Checked = false;
                        // Setting index 0 also raises cmbBox_SelectedIndexChanged, which unchecks
                        // forwarding again; it is already unchecked here.
                        cmbBox.SelectedIndex = 0;
                    }
                }

                // The accepted index becomes the one to restore if a later change is refused.
                _oldcmbAddressListNoIndex = cmbAddressListNo.SelectedIndex;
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

        private void cmbBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                
                if (_finPageLoad)
                {
                    _isUpdate = true;
                }

                // Going back to "未選択" always turns forwarding off, so the checkbox is never left
                // checked without a box.
                if (cmbBox.SelectedIndex.Equals(0))
                {
                    chkMoveBox.Checked = false;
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

        private void lsvMember_ColumnClick_1(object sender, ColumnClickEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Wired to the ListView in InitializeComponent. It toggles on the same column and
                // switches to ascending on a new one.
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

                SortList(e.Column, lsvMember.Sorting);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        private void lsvMember_ColumnWidthChanging_1(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // SeqNo列の表示幅を固定する。
                if (e.ColumnIndex == 0)
                {
                    e.NewWidth = 0;
                    e.Cancel = true;
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
        /// <summary>
        /// Maps a control's Name to the label shown in validation messages.
        /// </summary>
        public class CtrlFieldNameDict
        {
            private Dictionary<string, string> _dict;

            public CtrlFieldNameDict(string[,] nameTextArray)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                    _dict = new Dictionary<string, string>();
                    // GetLength(0) is the number of rows; the constructors pass four.
                    // Dictionary.Add throws on a repeated control name.
                    int rank = nameTextArray.GetLength(0);
                    for (int i = 0; i < rank; i++)
                    {
                        _dict.Add(nameTextArray[i, 0], nameTextArray[i, 1]);
                    }
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                }
            }

            public string GetFieldName(Control ctrl)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                    string fieldName;
                    // A control without a mapping yields an empty label rather than an exception.
                    if (!_dict.TryGetValue(ctrl.Name, out fieldName))
                    {
                        fieldName = "";
                    }
                    return fieldName;
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                }
            }
        }
    }
}
