/*
 * Edits one user group address in a modal Windows Forms dialog: a group number picked from a
 * numbered list, a title, a group name, a group ID and a list of member addresses. Load fills the
 * controls from the UserGroupAddress and the machine-group settings. Add opens AddressListDlg and
 * merges its picks into the member list, and Delete removes the selected rows. OK validates
 * everything before writing it back into the same UserGroupAddress and, in add mode, appending
 * that group to the AddressList. Each member row keeps the address Dn in a zero-width first
 * column, and that Dn is the key used to find the Address again. Flags track whether loading has
 * finished, whether the user changed anything, and whether a group-number change is being undone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// ユーザーグループダイアログクラスです。
    /// </summary>
    public class UserGroupDlg : Form
    {
        private IContainer components = null;
        private Label lblAddressListNo;
        private Label lblName;
        private Label lblFurigana;
        private Button bntCancel;
        private Button btnOK;
        /// <summary>
        /// Index i stands for group number i + 1. That number, as a string, is compared with
        /// Subdbid values and written back to _userGroup.Subdbid.
        /// </summary>
        private ComboBox cmbGroupNo;
        private TextBox txtUserGroupName;
        private TextBox txtPersonalID;
        private Button btnAdd;
        private Button btnDel;
        /// <summary>
        /// Each row's Text (column 0) is the address Dn. Columns 1 to 3 hold the display name, the
        /// destination and the kind label that SetAddressList fills in.
        /// </summary>
        private ListView lsvMember;
        private ColumnHeader colName;
        private ColumnHeader colAddress;
        private ColumnHeader colKind;
        private ColumnHeader colSeqNo;
        private TextBox txtAddressBookName;
        private Label label1;

        /// <summary>
        /// Settings source. ShowItems looks up a machine group by _addrList.MachineId, while
        /// _mgInfo below is looked up once from the constructor's machineId.
        /// </summary>
        SettingInfo _sInfo;
        /// <summary>
        /// Machine-group formats and limits read by OK and Add: the text formats for the checkers,
        /// and the member maximum.
        /// </summary>
        MachineGroupInfo _mgInfo;
        /// <summary>
        /// The whole address list. OK and Add scan it for other user groups and GroupAddress
        /// entries, OK resolves member Dns through it, and in add mode OK appends the edited group
        /// to it.
        /// </summary>
        AddressList _addrList;
        /// <summary>
        /// The group being edited. OK clears and refills its members and overwrites its fields, but
        /// only after every check has passed.
        /// </summary>
        UserGroupAddress _userGroup;
        CommonUtil.AddressType _AddrType;
        bool _addFlag;                       // true ：追加、false：変更
        /// <summary>
        /// Set by text edits, combo changes, deleting rows, and additions that grow the member
        /// list. It is exposed to the caller through IsUpdate.
        /// </summary>
        bool _isUpdate;                      // true ：入力あり、false：なし
        /// <summary>
        /// When true, Add and Delete are disabled, OK accepts an empty member list, and OK writes
        /// the chosen number to _addrList.AddressNo.
        /// </summary>
        bool _smdTransition;                 // true：スマート画面メニュー差替え、false：通常
        /// <summary>
        /// Compared with the clicked column. A click on the same column flips the order, and a
        /// click on another column restarts in ascending order.
        /// </summary>
        int _prevSortColumn;                 // ソート済みカラムのインデックスを保持する。
        /// <summary>
        /// Turns the Name of the text box that failed a check into the bracketed field label shown
        /// in the error message.
        /// </summary>
        CtrlFieldNameDict _ctrlFldDict;
        /// <summary>
        /// Stays false while ShowItems fills the controls, so the change events raised by that
        /// filling do not set _isUpdate. Load sets it true afterwards.
        /// </summary>
        bool _finPageLoad;
        /// <summary>
        /// The last accepted combo index. It is restored when the user declines to clear the
        /// members on a group-number change.
        /// </summary>
        int _oldcmbGroupNoIndex;
        /// <summary>
        /// Set just before the combo is reverted, so the SelectedIndexChanged raised by the revert
        /// is swallowed once instead of prompting again.
        /// </summary>
        bool _noChangedcmbGroupNo;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on an explicit Dispose, not from a finalizer.
            // The base form then releases itself and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the Click, TextChanged,
        /// SelectedIndexChanged, ColumnClick, ColumnWidthChanging and Load handlers. Every
        /// constructor calls it last, after setting its own fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAddressListNo = new Label();
            this.lblName = new Label();
            this.lblFurigana = new Label();
            this.bntCancel = new Button();
            this.btnOK = new Button();
            this.cmbGroupNo = new ComboBox();
            this.txtUserGroupName = new TextBox();
            this.txtPersonalID = new TextBox();
            this.btnAdd = new Button();
            this.btnDel = new Button();
            this.lsvMember = new ListView();
            this.colSeqNo = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.colAddress = new ColumnHeader();
            this.colKind = new ColumnHeader();
            this.txtAddressBookName = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // lblAddressListNo
            // 
            this.lblAddressListNo.AutoSize = true;
            this.lblAddressListNo.Location = new Point(12, 13);
            this.lblAddressListNo.Name = "lblAddressListNo";
            this.lblAddressListNo.Size = new Size(69, 12);
            this.lblAddressListNo.TabIndex = 0;
            this.lblAddressListNo.Text = "グループ番号:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 64);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(169, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "ユーザーグループ名（全角入力可）:";
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new Point(12, 91);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new Size(96, 12);
            this.lblFurigana.TabIndex = 2;
            this.lblFurigana.Text = "ユーザーグループID:";
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = DialogResult.Cancel;
            this.bntCancel.Location = new Point(410, 38);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new Size(92, 22);
            this.bntCancel.TabIndex = 9;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(92, 22);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // cmbGroupNo
            // 
            this.cmbGroupNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroupNo.FormattingEnabled = true;
            this.cmbGroupNo.Location = new Point(190, 8);
            this.cmbGroupNo.Name = "cmbGroupNo";
            this.cmbGroupNo.Size = new Size(113, 20);
            this.cmbGroupNo.TabIndex = 1;
            this.cmbGroupNo.SelectedIndexChanged += new EventHandler(this.cmbGroupNo_SelectedIndexChanged);
            // 
            // txtUserGroupName
            // 
            this.txtUserGroupName.Location = new Point(190, 60);
            this.txtUserGroupName.Name = "txtUserGroupName";
            this.txtUserGroupName.Size = new Size(200, 19);
            this.txtUserGroupName.TabIndex = 3;
            this.txtUserGroupName.TextChanged += new EventHandler(this.Value_Changed);
            // 
            // txtPersonalID
            // 
            this.txtPersonalID.Location = new Point(190, 86);
            this.txtPersonalID.Name = "txtPersonalID";
            this.txtPersonalID.Size = new Size(200, 19);
            this.txtPersonalID.TabIndex = 4;
            this.txtPersonalID.TextChanged += new EventHandler(this.Value_Changed);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(14, 115);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(71, 24);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "ﾒﾝﾊﾞｰ追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new Point(91, 115);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(71, 24);
            this.btnDel.TabIndex = 6;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // lsvMember
            // 
            this.lsvMember.Columns.AddRange(new ColumnHeader[] {
            this.colSeqNo,
            this.colName,
            this.colAddress,
            this.colKind});
            this.lsvMember.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lsvMember.FullRowSelect = true;
            this.lsvMember.GridLines = true;
            this.lsvMember.Location = new Point(14, 145);
            this.lsvMember.Name = "lsvMember";
            this.lsvMember.Size = new Size(483, 196);
            this.lsvMember.TabIndex = 7;
            this.lsvMember.UseCompatibleStateImageBehavior = false;
            this.lsvMember.View = View.Details;
            this.lsvMember.ColumnClick += new ColumnClickEventHandler(this.lsvMember_ColumnClick_1);
            this.lsvMember.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.lsvMember_ColumnWidthChanging_1);
            // 
            // colSeqNo
            // 
            this.colSeqNo.Text = "SeqNo";
            this.colSeqNo.Width = 0;
            // 
            // colName
            // 
            this.colName.Text = "宛先名";
            this.colName.Width = 130;
            // 
            // colAddress
            // 
            this.colAddress.Text = "宛先";
            this.colAddress.Width = 220;
            // 
            // colKind
            // 
            this.colKind.Text = "種類";
            this.colKind.Width = 117;
            // 
            // txtAddressBookName
            // 
            this.txtAddressBookName.Location = new Point(190, 35);
            this.txtAddressBookName.Name = "txtAddressBookName";
            this.txtAddressBookName.Size = new Size(200, 19);
            this.txtAddressBookName.TabIndex = 2;
            this.txtAddressBookName.TextChanged += new EventHandler(this.Value_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "宛先表タイトル（全角入力可）:";
            // 
            // UserGroupDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new Size(512, 354);
            this.Controls.Add(this.txtAddressBookName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lsvMember);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtPersonalID);
            this.Controls.Add(this.txtUserGroupName);
            this.Controls.Add(this.cmbGroupNo);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAddressListNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserGroupDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ユーザーグループ";
            this.Load += new EventHandler(this.UserGroupDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ユーザーグループダイアログクラスのインスタンスを作成します。
        /// </summary>
        public UserGroupDlg()
        {
            // Column 1 is the name column. With the list unsorted, the first click on it still
            // gives Ascending, because only Ascending flips to Descending.
            _prevSortColumn = 1;

            // Pairs each validated text box's Name with the label used in validation messages. The
            // names must match the Name values set in InitializeComponent, or GetFieldName returns
            // an empty label.
            string[,] ctrlNameFldNameArray = {  { "txtAddressBookName", "[宛先表タイトル]" },
                                                { "txtUserGroupName", "[ユーザーグループ名]" },
                                                { "txtPersonalID", "[ユーザーグループID]" }
						      };
            _ctrlFldDict = new CtrlFieldNameDict(ctrlNameFldNameArray);

            InitializeComponent();
        }

        /// <summary>
        /// ユーザーグループダイアログクラスのインスタンスを作成します。
        /// </summary>
        /// <param name="addrList">アドレスリストクラス</param>
        /// <param name="useGroup">ユーザーグループアドレスクラス</param>
        /// <param name="sInfo">定義情報クラス</param>
        /// <param name="machineId">機器情報ID</param>
        /// <param name="addFlag">追加変更</param>
        public UserGroupDlg(AddressList addrList, UserGroupAddress useGroup, SettingInfo sInfo, string machineId, bool addFlag)
        {
            _prevSortColumn = 1;

            string[,] ctrlNameFldNameArray = {  { "txtAddressBookName", "[宛先表タイトル]" },
                                                { "txtUserGroupName", "[ユーザーグループ名]" },
                                                { "txtPersonalID", "[ユーザーグループID]" }
						      };
            _ctrlFldDict = new CtrlFieldNameDict(ctrlNameFldNameArray);

            _addrList   = addrList;
            _sInfo      = sInfo;
            _userGroup  = useGroup;
            _AddrType   = addrList.AddrType;

            // True means OK appends _userGroup to _addrList. False means ShowItems preloads the
            // group's number, title, name and ID.
            _addFlag    = addFlag;
            // This overload never takes the smart-screen path.
            _smdTransition = false;

            // Looked up once here. OK and Add read their formats and limits from this object
            // rather than from the lookup done in ShowItems.
            _mgInfo     = _sInfo.GetMachineGroup(machineId);

            InitializeComponent();
        }

        /// <summary>
        /// ユーザーグループダイアログクラスのインスタンスを作成します。（スマート画面メニュー対応）
        /// </summary>
        /// <param name="addrList">アドレスリストクラス</param>
        /// <param name="useGroup">ユーザーグループアドレスクラス</param>
        /// <param name="sInfo">定義情報クラス</param>
        /// <param name="machineId">機器情報ID</param>
        /// <param name="addFlag">追加変更</param>
        /// <param name="smdTransition">スマート画面メニュー差替え</param>
        public UserGroupDlg(AddressList addrList, UserGroupAddress useGroup, SettingInfo sInfo, string machineId, bool addFlag, bool smdTransition)
        {
            _prevSortColumn = 1;

            string[,] ctrlNameFldNameArray = {  { "txtAddressBookName", "[宛先表タイトル]" },
                                                { "txtUserGroupName", "[ユーザーグループ名]" },
                                                { "txtPersonalID", "[ユーザーグループID]" }
						      };
            _ctrlFldDict = new CtrlFieldNameDict(ctrlNameFldNameArray);

            _addrList = addrList;
            _sInfo = sInfo;
            _userGroup = useGroup;
            _AddrType = addrList.AddrType;

            _addFlag = addFlag;
            _smdTransition = smdTransition;

            _mgInfo = _sInfo.GetMachineGroup(machineId);

            InitializeComponent();
        }

        /// <summary>
        /// フォームのロードイベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">System型</param>
        private void UserGroupDlg_Load(object sender, EventArgs e)
        {
            // Any exception from ShowItems is logged and shown as message 9999. The dialog stays
            // open with whatever was filled in so far.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
				       System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 項目を表示する。
                ShowItems();

                // Set only after ShowItems, so the TextChanged and SelectedIndexChanged events
                // raised while filling the controls do not mark the dialog as changed.
                _finPageLoad = true;
                cmbGroupNo.Focus();

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
				       System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 項目の表示します。
        /// </summary>
        private void ShowItems()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, 
				       System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Cleared first, so the combo assignments below run with an empty list and
                // cmbGroupNo_SelectedIndexChanged does not ask to clear members during loading.
                lsvMember.Items.Clear();
                // 機器グループ情報を取得する。
                MachineGroupInfo mgInfo = _sInfo.GetMachineGroup(_addrList.MachineId);

                // The typing limits come from the machine group of _addrList.MachineId.
                txtAddressBookName.MaxLength = mgInfo.AddressBookName.MaxLength;
                txtUserGroupName.MaxLength = mgInfo.UserGroupName.MaxLength;
                txtPersonalID.MaxLength = mgInfo.PersonalID.MaxLength;

                // The smart-screen mode freezes the member list: no additions and no deletions.
                if (_smdTransition == true)
                {
                    btnAdd.Enabled = false;
                    btnDel.Enabled = false;
                }

                // The title is shown but never editable here. Because AddCheckerToList skips
                // disabled boxes, OK never validates it.
                txtAddressBookName.Enabled = false;

                // A group whose iSRead returns true keeps its number, name and ID locked. Those
                // boxes then also skip OK's checks, while the members stay editable unless
                // _smdTransition is set.
                if (_userGroup.iSRead() == true)
                {
                    cmbGroupNo.Enabled = false;
                    txtUserGroupName.Enabled = false;
                    txtPersonalID.Enabled = false;
                }

                // Adds one combo entry per allowed group, numbered from 1. A
                // MaxAddressCountUserGroup of "3" gives three entries with the suffixes 1, 2 and
                // 3. A non-numeric value makes Int32.Parse throw, and Load reports it.
                for (int i = 0; i < Int32.Parse(mgInfo.MaxAddressCountUserGroup); i++)
                {
                    string strGroupNo = CommonUtil.ADDRESSLISTNO_USERGROUP + (i + 1).ToString();
                    cmbGroupNo.Items.Add(strGroupNo);
                }

                if (_addFlag == false)
                {
                    // Subdbid is 1-based and the combo index 0-based, so Subdbid "4" selects index
                    // 3. Subdbid "0" gives -1, which leaves nothing selected. A number above the
                    // entry count makes the SelectedIndex setter throw.
                    cmbGroupNo.SelectedIndex = Int32.Parse(_userGroup.Subdbid) - 1;
                    txtAddressBookName.Text = _userGroup.AddressBookName;
                    txtUserGroupName.Text = _userGroup.UserGroupName;
                    txtPersonalID.Text = _userGroup.PersonalID;
                }
                else
                {
                    // A new group starts on the first number. A clash with another group's number
                    // is only caught on OK.
                    cmbGroupNo.SelectedIndex = 0;
                }

                // Recorded after the programmatic selection, so the first user change can be
                // undone back to this value.
                _oldcmbGroupNoIndex = cmbGroupNo.SelectedIndex;

                // Members are loaded last, after the combo is set. A combo change while members
                // are present asks to clear them, and loading must not trigger that.
                SetAddressList(_userGroup);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, 
				       System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// アドレスリストをチェックする。
        /// </summary>
        /// <param name="typeCode">アドレス種別</param>
        /// <returns>成功/失敗</returns>
        private bool CheckAddressList(string typeCode, MachineGroupInfo mgInfo)
        {
            bool result;

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                result = false;

                // アドレスリストチェック
                string[] addressType = mgInfo.AddressType;

                foreach (string type in addressType)
                {
                    if (type.Equals(typeCode))
                    {
                        result = true;
                    }
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                return result;
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// ユーザーグループ名ユーザーグループＩＤのＯＫボタンのクリックイベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">System型</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);

                // A checker is added only for an enabled box. The title accepts empty input; the
                // name and ID do not.
                List<TextChecker> chkerList = new List<TextChecker>();
                AddCheckerToList(chkerList, txtAddressBookName, _mgInfo.AddressBookName, true);
                AddCheckerToList(chkerList, txtUserGroupName, _mgInfo.UserGroupName, false);
                AddCheckerToList(chkerList, txtPersonalID, _mgInfo.PersonalID, false);

                Control errCtrl;
                // Checkers run in the order they were added. The first failing one decides both
                // the result and the control to focus.
                TextChecker.Result chkrRslt = ExecCheckAllListContained(chkerList, out errCtrl);


                if (chkrRslt != TextChecker.Result.OK)
                {
                    // The failing control's Name is looked up in _ctrlFldDict to put the field
                    // label into the message.
                    string errCode = GetErrorCodeFromCheckerResult(chkrRslt);
                    Message.ShowMessageDlg(errCode, _ctrlFldDict.GetFieldName(errCtrl));
                    // None keeps the modal dialog open so the user can correct the field.
                    DialogResult = DialogResult.None;
                    errCtrl.Focus();
                    return;
                }

                // 登録内容確認（入力チェック）
                if (!_smdTransition && lsvMember.Items.Count < 1)
                {
                    // 「ユーザーグループメンバーが登録されていません。」
                    Message.ShowMessageDlg("3013");
                    DialogResult = DialogResult.None;
                    return;
                }

                // Scans the other user groups and stops at the first clash. It checks the number,
                // then the name, then the ID, so only one message is shown.
                bool bIsExist = false;
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address addr = _addrList.GetAddress(i);
                    // Exact type match: only UserGroupAddress instances, not derived types, take
                    // part in the clash checks.
                    if (addr.GetType().Equals(typeof(UserGroupAddress)))
                    {
                        UserGroupAddress groupAddr = (UserGroupAddress)_addrList.GetAddress(i);
                        // A group with the same Subdbid as the edited one is treated as that group
                        // itself. So in edit mode, keeping its own number, name and ID is not a
                        // clash.
                        if (!_userGroup.Subdbid.Equals(groupAddr.Subdbid))
                        {
                            // Number clash: another group already has a Subdbid equal to index +
                            // 1. For example, index 2 clashes with Subdbid "3".
                            if (groupAddr.Subdbid.Equals((cmbGroupNo.SelectedIndex + 1).ToString()))
                            {
                                bIsExist = true;
                                Message.ShowMessageDlg("3036");
                                break;
                            }
                            // The name and ID comparisons use string.Equals, so they are exact and
                            // case-sensitive.
                            if (groupAddr.UserGroupName.Equals(txtUserGroupName.Text))
                            {
                                bIsExist = true;
                                Message.ShowMessageDlg("3038");
                                break;
                            }
                            if (groupAddr.PersonalID.Equals(txtPersonalID.Text))
                            {
                                bIsExist = true;
                                Message.ShowMessageDlg("3040");
                                break;
                            }
                        }
                    }
                }
                if (bIsExist)
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // グループに登録されている宛先数を取得する。
                int iGroupAdCnt = 0;
                // Counts GroupAddress entries that carry the chosen group number. They share the
                // member limit with the rows in the list.
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address addr = _addrList.GetAddress(i);
                    if (addr.GetType().Equals(typeof(GroupAddress)))
                    {
                        if (addr.Subdbid.Equals((cmbGroupNo.SelectedIndex + 1).ToString()))
                        {
                            iGroupAdCnt++;
                        }
                    }
                }

                // Only a strictly greater total is refused. With a maximum of 10, 7 rows plus 3
                // counted entries (10) pass, while 7 plus 4 (11) is refused.
                if (lsvMember.Items.Count + iGroupAdCnt > Int32.Parse(_mgInfo.MaxAddressCountUserGroupMember))
                {
                    Message.ShowMessageDlg("3042", _mgInfo.MaxAddressCountUserGroupMember);
                    DialogResult = DialogResult.None;
                    return;
                }

                // From here on the caller's group is overwritten. Every check above returns before
                // this point, so a refused OK leaves the group as it was.
                _userGroup.ClearMember();
                for (int i = 0; i < lsvMember.Items.Count; i++)
                {
                    // Each row's Text, held in the hidden Dn column, is resolved back to its
                    // Address in _addrList. The visible columns are not used.
                    Address addr = _addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text);
                    _userGroup.SetMember(addr);
                }
                // Cn is set from the same box as UserGroupName, and Cnread from the same box as
                // PersonalID.
                _userGroup.Subdbid = (cmbGroupNo.SelectedIndex + 1).ToString();
                _userGroup.AddressBookName = txtAddressBookName.Text;
                _userGroup.Cn = txtUserGroupName.Text;
                _userGroup.UserGroupName = txtUserGroupName.Text;
                _userGroup.Cnread = txtPersonalID.Text;
                _userGroup.PersonalID = txtPersonalID.Text;

                // Only a new group is appended. An edited group is already in the list and was
                // changed in place above.
                if (_addFlag == true)
                {
                    _addrList.AddAdress(_userGroup);
                }

                if (_smdTransition == true)
                {
                    // Converts the 0-based index back to the 1-based group number, e.g. index 0
                    // gives "1".
                    int selNo = cmbGroupNo.SelectedIndex + 1;
                    _addrList.AddressNo = selNo.ToString();
                }
                // Setting DialogResult on a modal form closes it. This is the only path in the
                // handler that closes it with OK.
                DialogResult = DialogResult.OK;

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception err)
            {
                // An exception closes the dialog as Cancel, even if some fields of _userGroup had
                // already been written.
                DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ユーザーグループメンバー追加ボタンのクリックイベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">System型</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Refuses when the rows alone already reach the maximum, e.g. 10 rows with a
                // maximum of 10.
                int addressCount = Int32.Parse(_mgInfo.MaxAddressCountUserGroupMember);
                if (addressCount <= lsvMember.Items.Count)
                {
                    // 指定数を超えて追加は行えません。
                    Message.ShowMessageDlg("3014");
                    return;
                }

                // グループに登録されている宛先数を取得する。
                int iGroupAdCnt = 0;
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address addr = _addrList.GetAddress(i);
                    if (addr.GetType().Equals(typeof(GroupAddress)))
                    {
                        if (addr.Subdbid.Equals((cmbGroupNo.SelectedIndex + 1).ToString()))
                        {
                            iGroupAdCnt++;
                        }
                    }
                }

                // Unlike OK's strict check, equality also blocks here. With a maximum of 10, 7
                // rows plus 3 GroupAddress entries leave no room for another member.
                if (Int32.Parse(_mgInfo.MaxAddressCountUserGroupMember) <= lsvMember.Items.Count + iGroupAdCnt)
                {
                    Message.ShowMessageDlg("3042", _mgInfo.MaxAddressCountUserGroupMember);
                    DialogResult = DialogResult.None;
                    return;
                }

                // A scratch group seeded with the current rows' addresses is handed to
                // AddressListDlg, together with the group number and the member limit.
                UserGroupAddress userGroup = new UserGroupAddress();
                for (int i = 0; i < lsvMember.Items.Count; i++)
                {
                    userGroup.SetMember(_addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text));
                }

                AddressListDlg addressList;
                addressList = new AddressListDlg(_addrList, _sInfo, userGroup, cmbGroupNo.SelectedIndex + 1, int.Parse(_mgInfo.MaxAddressCountUserGroupMember));
                DialogResult result = addressList.ShowDialog();

                // Cancel leaves the list untouched. Abort is reported with the same message as a
                // full list.
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.Abort)
                {
                    //指定数を超えて追加は行えません。
                    Message.ShowMessageDlg("3014");
                    return;
                }

                // SetAddressList merges: existing rows are kept and addresses whose Dn is already
                // listed are skipped, so rows are only appended here. _isUpdate is set only if the
                // row count grew.
                int prevCount = lsvMember.Items.Count;
                this.SetAddressList(userGroup);
                if (prevCount < lsvMember.Items.Count)
                {
                    _isUpdate = true;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ユーザーグループメンバー削除ボタンのクリックイベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">System型</param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);

				// With nothing selected, the handler returns without marking the dialog as
				// changed.
				if (lsvMember.SelectedItems.Count < 1)
				{
					return;
				}

				// Walks backwards so RemoveAt does not shift rows still to be visited. Removing
				// index 3 of 5 leaves indices 0 to 2 unchanged.
				for (int i = lsvMember.Items.Count-1; 0 <= i; i--)
                {
                    if (lsvMember.Items[i].Selected)
                    {
                        lsvMember.Items.RemoveAt(i);
                    }
                }
                _isUpdate = true;

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        #region コントロールのプロパティセットメソッド

        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                       System.Reflection.MethodBase.GetCurrentMethod().Name);

                ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);
                if (ctrl.Enabled)
                {
                    if (ctrl as TextBox != null)
                    {
                        ((TextBox)ctrl).MaxLength = mgVal.MaxLength;
                    }
                }
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                           System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                       System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void SetControlPropBySIVal(Control ctrl, string siVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                       System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (ctrl.Enabled)
                {
                    if (ctrl as TextBox != null)
                    {
                        ((TextBox)ctrl).Text = siVal;
                        DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                        return;
                    }

                    if (ctrl as CheckBox != null)
                    {
                        ((CheckBox)ctrl).Checked = CommonUtil.IsTrueSIVal(siVal);
                        return;
                    }
                }
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                           System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                       System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion コントロールのプロパティセットメソッド

        #region 入力チェックメソッド

        private void AddCheckerToList(List<TextChecker> list,
                                    TextBox txt, int maxBytes, TextChecker.CheckType type, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (txt.Enabled)
                {
                    list.Add(new TextChecker(txt, maxBytes, type, acceptNullOrEmpty));
                }
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Adds a checker built from the machine-group format only when the box is enabled.
        /// acceptNullOrEmpty decides whether an empty box passes.
        /// </summary>
        private void AddCheckerToList(List<TextChecker> list,
                                    TextBox txt, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (txt.Enabled)
                {
                    list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));
                }
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void AddCheckerToList(List<TextChecker> list,
                                    TextBox txt, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);

                AddCheckerToList(list, txt, mgVal, true);
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Returns OK with errCtrl null when the list is empty or every checker passes. Otherwise
        /// it stops at the first failure and reports that checker's control.
        /// </summary>
        private TextChecker.Result ExecCheckAllListContained(List<TextChecker> chkrList, out Control errCtrl)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Assigned before the loop so the out parameter is set on every return path.
                errCtrl = null;

                TextChecker.Result result = TextChecker.Result.OK;
                foreach (TextChecker chkr in chkrList)
                {
                    result = chkr.Check();
                    if (result != TextChecker.Result.OK)
                    {
                        errCtrl = chkr.TargetControl;
                        break;
                    }
                }

                return result;
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Turns a checker result into the message code that btnOK_Click shows, with the field
        /// label as the argument.
        /// </summary>
        private string GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Any result not listed below, OK included, maps to "9999".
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
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion 入力チェックメソッド
        /// <summary>
        /// アドレスリストの列をサイズ変更したときのイベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">ColumnWidthChangingEventArgs型</param>
        private void lsvMember_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (e.ColumnIndex == 0)
                {
                    e.NewWidth = 0;
                    e.Cancel = true;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// アドレスリストを設定する。
        /// </summary>
        /// <param name="groupAddr">ユーザーグループアドレスクラス</param>
        private void SetAddressList(UserGroupAddress groupAddr)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Members come back as objects and are cast to Address. A member of another type
                // throws InvalidCastException, which is logged and rethrown to the caller's
                // handler.
                List<object> member = groupAddr.GetMember();

                // i holds the member count, and j walks from 0 up to it.
                for (int i = member.Count, j = 0; j < i; j++)
                {
                    Address addr = (Address)member[j];
                    // The Dn becomes the item's Text, which is column 0, the zero-width SeqNo
                    // column used as the lookup key.
                    ListViewItem item = new ListViewItem(addr.Dn);

                    // Exact-type checks pick the columns. A member of none of the five types gets
                    // no sub-items.
                    if (addr.GetType().Equals(typeof(EMailAddress)))
                    {
                        EMailAddress mailAddr = (EMailAddress)addr;
                        item.SubItems.Add(mailAddr.Cn);
                        item.SubItems.Add(mailAddr.MailAddress);
                        item.SubItems.Add("Eメール");
                    }
                    else if (addr.GetType().Equals(typeof(IFaxAddress)))
                    {
                        IFaxAddress iFaxAddr = (IFaxAddress)addr;
                        item.SubItems.Add(iFaxAddr.Cn);
                        item.SubItems.Add(iFaxAddr.MailAddress);
                        item.SubItems.Add("Iファクス");
                    }
                    else if (addr.GetType().Equals(typeof(FaxAddress)))
                    {
                        FaxAddress faxAddr = (FaxAddress)addr;
                        item.SubItems.Add(faxAddr.Cn);
                        item.SubItems.Add(faxAddr.Dialdata);
                        item.SubItems.Add("ファクス");
                    }
                    else if (addr.GetType().Equals(typeof(IPFaxAddress)))
                    {
                        IPFaxAddress ipFaxAddr = (IPFaxAddress)addr;
                        item.SubItems.Add(ipFaxAddr.Cn);
                        // An IP fax row shows its URI when Uriflag reads true, and its dial data
                        // otherwise.
                        item.SubItems.Add(CommonUtil.IsTrueString(ipFaxAddr.Uriflag)? ipFaxAddr.Uri : ipFaxAddr.Dialdata);
                        item.SubItems.Add("IPファクス");
                    }
                    else if (addr.GetType().Equals(typeof(FileAddress)))
                    {
                        FileAddress fileAddr = (FileAddress)addr;
                        item.SubItems.Add(fileAddr.Cn);
                        item.SubItems.Add(fileAddr.Url);
                        item.SubItems.Add("ファイル");
                    }

                    // A new item starts with one sub-item, its Text. More than one means a known
                    // type matched, so unmatched members are never listed.
                    if (1 < item.SubItems.Count)
                    {
                        bool bIsExist = false;
                        // A linear search by Dn keeps each address at most once, even if the group
                        // or AddressListDlg supplies it twice.
                        for (int k = 0; k < lsvMember.Items.Count; k++)
                        {
                            if (lsvMember.Items[k].Text.Equals(item.Text))
                            {
                                bIsExist = true;
                                break;
                            }
                        }
                        if (!bIsExist)
                        {
                            lsvMember.Items.Add(item);
                        }
                    }
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        /// <summary>
        /// アドレスリストの列をクリックしたときのイベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">ColumnClickEventArgs型</param>
        private void lsvMember_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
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
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// リストをソートする。
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="sortOrder">ソート順</param>
        private void SortList(int col, SortOrder sortOrder)
        {
            try
            {
                // A new comparer carries the column and the order each time, and Sort reorders the
                // rows with it.
                lsvMember.ListViewItemSorter = new ListViewItemComparer(col, sortOrder);
                lsvMember.Sort();
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }
        
        /// <summary>
        /// 入力変更イベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">System型</param>
        private void Value_Changed(object sender, EventArgs e)
        {
            try
            {
                // Edits made by ShowItems before loading finished are ignored. Only later edits
                // count as user changes.
                if (_finPageLoad == true)
                {
                    _isUpdate = true;
                }
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 入力の有無を取得·設定します。
        /// </summary>
        public bool IsUpdate
        {
            // Exposes _isUpdate to the caller, which may also reset it.
            get { return _isUpdate; }
            set { _isUpdate = value; }
        }

        /// <summary>
        /// コンボボックスの値が変更された時のイベントです。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生引数</param>
        private void cmbGroupNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The change counts as an edit even if it is undone below.
                if (_finPageLoad == true)
                {
                    _isUpdate = true;
                }
                // This is the second call, raised by the revert below. Clearing the flag and
                // returning means the user is asked only once.
                if (_noChangedcmbGroupNo == true)
                {
                    _noChangedcmbGroupNo = false;
                    return;
                }

                // The members were chosen for the previous group number, so a change with rows
                // present asks to clear them. With an empty list the change is simply accepted.
                if (0 < lsvMember.Items.Count)
                {
                    if (Message.ShowMessageDlg("3034")== DialogResult.No)
                    {
                        _noChangedcmbGroupNo = true;
                        // Setting SelectedIndex raises this handler again, and the flag set above
                        // swallows that call.
                        cmbGroupNo.SelectedIndex = _oldcmbGroupNoIndex;
                        return;
                    }
                    else
                    {
                        lsvMember.Items.Clear();
                    }
                }

                // Only an accepted change becomes the new revert target.
                _oldcmbGroupNoIndex = cmbGroupNo.SelectedIndex;
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err,
                    this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// アドレスリストの列をクリックしたときのイベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">ColumnClickEventArgs型</param>
        private void lsvMember_ColumnClick_1(object sender, ColumnClickEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Trace: on an unsorted list, a click on column 1 gives Ascending, and a second
                // click on column 1 gives Descending. A click on column 2 then gives Ascending and
                // makes column 2 the remembered column.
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
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// アドレスリストの列をサイズ変更したときのイベントです。
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">ColumnWidthChangingEventArgs型</param>
        private void lsvMember_ColumnWidthChanging_1(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Column 0 holds the Dn key at width 0. Cancelling any resize of it keeps it
                // hidden.
                if (e.ColumnIndex == 0)
                {
                    e.NewWidth = 0;
                    e.Cancel = true;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception err)
            {
                DebugLog.ExceptionWriteLog(err, this.GetType().FullName,
                                               System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Maps control Names to the display labels used in validation messages.
        /// </summary>
        public class CtrlFieldNameDict
        {
            private Dictionary<string, string> _dict;

            public CtrlFieldNameDict(string[,] nameTextArray)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);

                    _dict = new Dictionary<string, string>();

                    // GetLength(0) is the row count, three for the arrays built in the
                    // constructors. Column 0 is the key and column 1 the label.
                    int arrayLen = nameTextArray.GetLength(0);

                    for (int i = 0; i < arrayLen; i++)
                    {
                        // Dictionary.Add throws on a repeated control name. The exception is
                        // logged, shown as message 9999 and rethrown.
                        _dict.Add(nameTextArray[i, 0], nameTextArray[i, 1]);
                    }
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }

            /// <summary>
            /// Called only from btnOK_Click after a failed check, when ExecCheckAllListContained
            /// has set errCtrl to the failing box, so ctrl is non-null there.
            /// </summary>
            public string GetFieldName(Control ctrl)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);

                    string fieldName;
                    // An unknown name gives an empty label instead of an exception.
                    if (!_dict.TryGetValue(ctrl.Name, out fieldName))
                    {
                        fieldName = "";
                    }

                    return fieldName;
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
        }
    }
}
