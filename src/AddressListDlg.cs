/*
 * Shows the entries of an AddressList in a four-column list (hidden DN, name, address, kind),
 * filtered by a kind combo box, and on OK adds the selected entries to one of three group-address
 * objects. Which object receives them is fixed by the constructor used, recorded in
 * _screenTransition. Load fills the combo with the kinds the address list enables and then fills
 * the list; each combo change rebuilds the list through SetAddressList. Column clicks toggle the
 * sort order through SortList. When an addition pushes the member count past _maxCount, the group
 * field is replaced by a copy taken before any additions and the dialog closes with Abort.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    public partial class AddressListDlg : Form
    {
        #region フィールド変数

        /// <summary>
        /// Setting information passed to each parameterized constructor.
        /// </summary>
        private SettingInfo _sInfo;

        /// <summary>
        /// Chooses which group field btnOK_Click writes into; the parameterless constructor leaves
        /// it at its default value, Group.
        /// </summary>
        private ScreenTransition _screenTransition;

        /// <summary>
        /// Supplies every row: Load reads its enable flags, SetAddressList reads its entries and
        /// type, and btnOK_Click resolves selected DNs back to Address objects through it.
        /// </summary>
        private AddressList _addrList;

        /// <summary>
        /// Only the field matching _screenTransition is set by a constructor; the other two stay
        /// null.
        /// </summary>
        private PersonalGroupAddress _personalGroupAddress;
        private UserGroupAddress _userGroupAddress;
        private GroupAddress _groupAddress;

        /// <summary>
        /// Index of the last sorted column; it starts at column 0, by which the list is first ordered.
        /// </summary>
        private int _prevSortColumn = 0;

        /// <summary>
        /// Compared as a decimal string with each entry's Subdbid in SetAddressList; for example 2
        /// shows only entries whose Subdbid is "2", when the list's AddrType is 0, Personal or
        /// UserGroup.
        /// </summary>
        private int _addressNo = 1;

        /// <summary>
        /// Largest member count a group may reach after OK; equal is allowed, one more aborts.
        /// </summary>
        private int _maxCount = 1;

        /// <summary>
        /// Each label is the combo item, the filter key SetAddressList compares against and the
        /// text of the kind column, so the three always agree.
        /// </summary>
        private readonly string KIND_ALL = "すべて";
        private readonly string KIND_EMAIL = "Eメール";
        private readonly string KIND_IFAX = "Iファクス";
        private readonly string KIND_IPFAX = "IPファクス";
        private readonly string KIND_FAX = "ファクス";
        private readonly string KIND_FILE = "ファイル";

        /// <summary>
        /// Values match the three parameterized constructors, one per kind of group object.
        /// </summary>
        public enum ScreenTransition : int
        {
            Group,
            Personal,
            UserGroup,
        }

        #endregion

        #region 関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddressListDlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addrList"></param>
        /// <param name="sInfo"></param>
        /// <param name="personalGroupAddress"></param>
        /// <param name="addressNo"></param>
        /// <param name="maxCount"></param>
        public AddressListDlg(AddressList addrList, SettingInfo sInfo, PersonalGroupAddress personalGroupAddress, int addressNo, int maxCount)
        {
            // Every field is assigned before InitializeComponent, and Load only runs when the form
            // is shown, so the fields are set by the time the list is built.
            _screenTransition = ScreenTransition.Personal;
            _addrList = addrList;
            //マルチユーザ対応
            _sInfo = sInfo;
            _personalGroupAddress = personalGroupAddress;
            _addressNo = addressNo;
            _maxCount = maxCount;
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addrList"></param>
        /// <param name="sInfo"></param>
        /// <param name="userGroup"></param>
        /// <param name="addressNo"></param>
        /// <param name="maxCount"></param>
        public AddressListDlg(AddressList addrList, SettingInfo sInfo, UserGroupAddress userGroup, int addressNo, int maxCount )
        {
            // Same field setup as the personal constructor, but results go into the user group
            // object.
            _screenTransition = ScreenTransition.UserGroup;
            _addrList = addrList;
            //マルチユーザ対応
            _sInfo = sInfo;
            _userGroupAddress = userGroup;
            _addressNo = addressNo;
            _maxCount = maxCount;
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addrList"></param>
        /// <param name="sInfo"></param>
        /// <param name="group"></param>
        /// <param name="addressNo"></param>
        /// <param name="maxCount"></param>
        public AddressListDlg(AddressList addrList, SettingInfo sInfo, GroupAddress group ,int addressNo, int maxCount)
        {
            // Same field setup, but results go into the group object.
            _screenTransition = ScreenTransition.Group;
            _addrList = addrList;
            //マルチユーザ対応
            _sInfo = sInfo;
            _groupAddress = group;
            _addressNo = addressNo; 
            _maxCount = maxCount;
            InitializeComponent();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロード イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void AddressListDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // Entry is logged here and exit only at the end of the try block, so a failed load
                // logs the exception without a matching exit entry.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //クラス：宛先情報構造体
                cmbKind.Items.Add(KIND_ALL);
                // Combo order is All, Email, IFax, Fax, IPFax, File; FaxEnable and IpfaxEnable are
                // numeric and shown when non-zero, the others are booleans.
                if (_addrList.EmailEnable)
                {
                    cmbKind.Items.Add(KIND_EMAIL);
                }
                if (_addrList.IfaxEnable)
                {
                    cmbKind.Items.Add(KIND_IFAX);
                }
                if (_addrList.FaxEnable != 0)
                {
                    cmbKind.Items.Add(KIND_FAX);
                }
                if (_addrList.IpfaxEnable != 0)
                {
                    cmbKind.Items.Add(KIND_IPFAX);
                }
                if (_addrList.FileEnable)
                {
                    cmbKind.Items.Add(KIND_FILE);
                }
                // Changing the index from -1 to 0 raises SelectedIndexChanged, which already fills
                // the list with every kind; the explicit call below rebuilds it after Sorting is
                // set, and SetAddressList clears first so rows are not doubled.
                cmbKind.SelectedIndex = 0;

                //昇順で表示
                lsvMember.Sorting = System.Windows.Forms.SortOrder.Ascending;
                // With Sorting ascending and no custom sorter yet, rows are kept in order of their
                // item text, the hidden DN, matching _prevSortColumn starting at 0.
                SetAddressList(KIND_ALL);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // The exception is logged and shown rather than rethrown, so the dialog still
                // opens, possibly with a partial list.
                Message.ShowMessageDlg("9999");
            }
        }
        /// <summary>
        /// 宛先登録ボタン押下 イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's DialogResult is OK, so the form closes with OK after this handler
                // unless a branch below sets Abort or the catch sets Cancel.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //リストビュー表示件数チェック
                if (lsvMember.Items.Count < 1)
                {
                    // Only the number of displayed rows is checked; with rows shown but none
                    // selected the loops add nothing and the dialog still closes with OK.
                    return;
                }

                switch (_screenTransition)
                {
                    case ScreenTransition.Personal:
                        //個人宛先グループ宛先取得
                        PersonalGroupAddress personalGroupAddress = new PersonalGroupAddress();
                        // Members are copied one by one into a separate object, which the
                        // additions below do not touch; it becomes the field's value if the limit
                        // is exceeded.
                        List<object> backupMemberList = _personalGroupAddress.GetMember();
                        for (int i = 0; i < backupMemberList.Count; i++)
                        {
                            personalGroupAddress.SetMember((Address)backupMemberList[i]);
                        }

                        //宛先選択されている明細分繰り返し
                        for (int i = 0; i < lsvMember.Items.Count; i++)
                        {
                            // Selected rows are handled in their current display order, which
                            // follows the last column sort.
                            if (lsvMember.Items[i].Selected)
                            {
                                //会員情報(DN)情報より、宛先情報取得

                                //個人宛先要素数取得
                                _personalGroupAddress.GetMember();
                                // SubItems[0] is the item's own text, the DN from the zero-width
                                // first column, not the visible name.
                                string selectMemberDn = lsvMember.Items[i].SubItems[0].Text;
                                // The DN is turned back into the full Address object held by the
                                // address list.
                                Address personalGroupElement = _addrList.GetAddressFromDn(selectMemberDn);

                                //同じ宛先じゃないかのチェックをする
                                bool boDn = _personalGroupAddress.isContains(personalGroupElement);
                                // An entry already in the group is skipped and does not count
                                // toward the limit.
                                if (!boDn)
                                {
                                    // Example: _maxCount 10, group holds 9, two new rows selected;
                                    // the first makes 10 and passes, the second makes 11, so the
                                    // check below aborts.
                                    _personalGroupAddress.SetMember(personalGroupElement);

                                    //宛先最大件数外エラーチェック
                                    if (_maxCount < _personalGroupAddress.GetMember().Count)
                                    {
                                        // Abort replaces the button's OK result; the field then
                                        // points to the copy taken before this click's additions,
                                        // and later selected rows are not processed.
                                        this.DialogResult = DialogResult.Abort;
                                        _personalGroupAddress = personalGroupAddress;
                                        return;
                                    }
                                }
                            }
                        }
                        break;
                    // Same add-and-limit logic as the personal case, applied to the user group
                    // object.
                    case ScreenTransition.UserGroup:
                        UserGroupAddress userGroupAddress = new UserGroupAddress();
                        List<object> backupUserGroupList = _userGroupAddress.GetMember();
                        for (int i = 0; i < backupUserGroupList.Count; i++)
                        {
                            // Separate copy of the current members, used only when the limit is
                            // exceeded.
                            userGroupAddress.SetMember((Address)backupUserGroupList[i]);
                        }

                        //宛先選択されている明細分繰り返し
                        for (int i = 0; i < lsvMember.Items.Count; i++)
                        {
                            if (lsvMember.Items[i].Selected)
                            {
                                //会員情報(DN)情報より、宛先情報取得

                                //個人宛先要素数取得
                                _userGroupAddress.GetMember();
                                string selectMemberDn = lsvMember.Items[i].SubItems[0].Text;
                                // DN from the hidden first column is resolved to its Address.
                                Address personalGroupElement = _addrList.GetAddressFromDn(selectMemberDn);

                                //同じ宛先じゃないかのチェックをする
                                bool boDn = _userGroupAddress.isContains(personalGroupElement);
                                if (!boDn)
                                {
                                    // Added only when not already present, so duplicates never
                                    // raise the count.
                                    _userGroupAddress.SetMember(personalGroupElement);

                                    //宛先最大件数外エラーチェック
                                    if (_maxCount < _userGroupAddress.GetMember().Count)
                                    {
                                        // Count passed _maxCount: close with Abort and point the
                                        // field at the pre-click copy.
                                        this.DialogResult = DialogResult.Abort;
                                        _userGroupAddress = userGroupAddress;
                                        return;
                                    }
                                }
                            }
                        }
                        break;
                    // Any value other than Personal or UserGroup, including the parameterless
                    // constructor's default, uses the group object.
                    case ScreenTransition.Group:
                    default:
                        //グループ宛先取得
                        GroupAddress groupAddress = new GroupAddress();
                        List<object> memberSaveList = _groupAddress.GetMember();
                        for (int i = 0; i < memberSaveList.Count; i++)
                        {
                            // Copy of the members before this click, kept for the limit-exceeded
                            // case.
                            groupAddress.SetMember((Address)memberSaveList[i]);
                        }

                        //宛先選択されている明細分繰り返し
                        for (int i = 0; i < lsvMember.Items.Count; i++)
                        {
                            if (lsvMember.Items[i].Selected)
                            {
                                //会員情報(DN)情報より、宛先情報取得

                                //グループ宛先要素数取得
                                _groupAddress.GetMember();
                                string selectMemberDn = lsvMember.Items[i].SubItems[0].Text;
                                Address groupElement = _addrList.GetAddressFromDn(selectMemberDn);

                                //同じ宛先じゃないかのチェックをする
                                if (_groupAddress.isContains(groupElement)) continue;

                                {
                                    // Duplicates were skipped by the continue above, so only new
                                    // entries are added and counted.
                                    _groupAddress.SetMember(groupElement);

                                    //宛先最大件数外エラーチェック
                                    if (_maxCount < _groupAddress.GetMember().Count)
                                    {
                                        // Same abort path as the other cases: Abort result, field
                                        // set to the copy, remaining rows ignored.
                                        this.DialogResult = DialogResult.Abort;
                                        _groupAddress = groupAddress;
                                        return;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                //ダイアログ終了
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                // The Cancel result set just above closes the dialog as cancelled, so any
                // additions made before the exception are not reported as OK.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                // Runs on every path, including the early returns, so each entry log has a
                // matching exit.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// コンボボックス変更 イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void cmbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // The selected item is always one of the kind labels added in Load, and it is used
                // directly as the filter.
                SetAddressList(cmbKind.SelectedItem.ToString());
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 連絡先一覧列幅変更 イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void lsvMember_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //クリックしたカラムのインデックス
                if (e.ColumnIndex == 0)
                {
                    // Column 0 holds the DN used by btnOK_Click; cancelling with width 0 keeps it
                    // hidden when the user drags the column border.
                    e.NewWidth = 0;
                    e.Cancel = true;
                }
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

        /// <summary>
        /// アドレスリスト表示 関数
        /// </summary>
        /// <param name="AddrKind">宛先種類</param>
        private void SetAddressList(string AddrKind)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Cleared first because this runs on load and on every combo change; without it
                // rows would pile up.
                lsvMember.Items.Clear();

                //リストビューへのアドレスデータ登録
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    // Entries are read by index from 0 up to GetCountAll, so the list's own order
                    // is the insertion order.
                    Address address = _addrList.GetAddress(i);
                    // For an AddrType that is non-zero and neither Personal nor UserGroup, every
                    // entry is shown; otherwise only entries whose Subdbid equals _addressNo as a
                    // string, e.g. "3" for 3.
                    if (((int)(_addrList.AddrType) != 0 &&
                        _addrList.AddrType != CommonUtil.AddressType.Personal &&
                        _addrList.AddrType != CommonUtil.AddressType.UserGroup) ||
                        _addressNo.ToString().Equals(address.Subdbid))
                    {
                        // Exact runtime type comparison: an instance of a subclass of these types
                        // matches no branch, and entries of other types are skipped.
                        if (address.GetType().Equals(typeof(EMailAddress) ))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_EMAIL))
                            {
                                EMailAddress eMailAddr = (EMailAddress)address;
                                // Row layout is DN as item text, then name, address text and kind
                                // label, matching the four designer columns.
                                ListViewItem lvi = new ListViewItem(eMailAddr.Dn);
                                lvi.SubItems.Add(eMailAddr.Cn);
                                lvi.SubItems.Add(eMailAddr.MailAddress);
                                lvi.SubItems.Add(KIND_EMAIL);
                                lsvMember.Items.Add(lvi);
                            }
                        }
                        else if (address.GetType().Equals(typeof(IFaxAddress)))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_IFAX))
                            {
                                IFaxAddress iFaxAddr = (IFaxAddress)address;
                                ListViewItem lvi = new ListViewItem(iFaxAddr.Dn);
                                lvi.SubItems.Add(iFaxAddr.Cn);
                                lvi.SubItems.Add(iFaxAddr.MailAddress);
                                lvi.SubItems.Add(KIND_IFAX);
                                lsvMember.Items.Add(lvi);
                            }
                        }
                        else if (address.GetType().Equals(typeof(FaxAddress)))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_FAX))
                            {
                                FaxAddress faxAddr = (FaxAddress)address;
                                ListViewItem lvi = new ListViewItem(faxAddr.Dn);
                                lvi.SubItems.Add(faxAddr.Cn);
                                // Fax entries show their dial data in the address column.
                                lvi.SubItems.Add(faxAddr.Dialdata);
                                lvi.SubItems.Add(KIND_FAX);
                                lsvMember.Items.Add(lvi);
                            }
                        }
                        else if (address.GetType().Equals(typeof(IPFaxAddress)))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_IPFAX))
                            {
                                IPFaxAddress ipFaxAddr = (IPFaxAddress)address;
                                ListViewItem lvi = new ListViewItem(ipFaxAddr.Dn);
                                lvi.SubItems.Add(ipFaxAddr.Cn);
                                // The address column shows the URI when CommonUtil.IsTrueString
                                // reports Uriflag as true, otherwise the dial data.
                                lvi.SubItems.Add(CommonUtil.IsTrueString(ipFaxAddr.Uriflag) ? ipFaxAddr.Uri : ipFaxAddr.Dialdata);

                                lvi.SubItems.Add(KIND_IPFAX);
                                lsvMember.Items.Add(lvi);
                            }
                        }
                        else if (address.GetType().Equals(typeof(FileAddress)))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_FILE))
                            {
                                FileAddress fileAddr = (FileAddress)address;
                                ListViewItem lvi = new ListViewItem(fileAddr.Dn);
                                lvi.SubItems.Add(fileAddr.Cn);
                                // File entries show their URL in the address column.
                                lvi.SubItems.Add(fileAddr.Url);
                                lvi.SubItems.Add(KIND_FILE);
                                lsvMember.Items.Add(lvi);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Rethrown so Load or the combo handler reports the error to the user.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// リストクリック イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void lsvMember_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {

                // Clicking the last sorted column toggles the order, another column starts
                // ascending and becomes the remembered one; for example, since _prevSortColumn
                // starts at 0 and Load sets ascending, the first click on column 0 gives
                // descending, while a first click on column 1 gives ascending.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //カラムのインデックス(直前のソートカラムと同じかどうか)
                if (_prevSortColumn == e.Column)
                {
                    //ソート順序プロパティ判定
                    if (lsvMember.Sorting == System.Windows.Forms.SortOrder.Ascending)
                    {
                        //降順にセット
                        lsvMember.Sorting = System.Windows.Forms.SortOrder.Descending;
                    }
                    else
                    {
                        //昇順にセット
                        lsvMember.Sorting = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                else
                {
                    //違うカラムをクリックしたので、前のカラムは昇順にしておく
                    lsvMember.Sorting = System.Windows.Forms.SortOrder.Ascending;
                    // Remember the new column so that a second click on it toggles the order.
                    _prevSortColumn = e.Column;
                }
                //ソート実行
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

        /// <summary>
        /// リストソート 関数
        /// </summary>
        /// <param name="col">情報列</param>
        /// <param name="sortOrder">ソート順序</param>
        private void SortList(int col, System.Windows.Forms.SortOrder sortOrder)
        {
            try
            {
                // A new comparer gets the clicked column and chosen order each time, so the order
                // set above is the one applied.
                lsvMember.ListViewItemSorter = new ListViewItemComparer(col, sortOrder);

                lsvMember.Sort();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Rethrown so the column click handler logs and shows the error.
                throw;
            }
        }
        #endregion
    }
}
