/*
 * Handles editing of the main form's address grid. It keeps the grid's new-row line in step with
 * the machine group's address limits, adds addresses through a dialog for each kind, copies edited
 * or pasted cell text back onto address objects, chooses free numbers and list numbers for new
 * rows, and checks an address book file's header before it is read. Edits and pastes reach the
 * address objects through ChangeAddrList, which finds the address by the number in column 0 and
 * passes it to a setter for its exact type. The methods share _addrList, _sInfo, the undo arrays
 * m_pUndo and m_undoVal, _noChange, which is raised around cell writes made by the code itself,
 * and _chgFlg. Event handlers log any exception and show a message; the helpers rethrow to their
 * caller.
 */
namespace BelnoTo
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Stores the address list combo's index as it was on entering the combo, before the user
        /// can change it, in _beforeTscAddressNoIndex.
        /// </summary>
        private void tscAddressNo_Enter(object sender, EventArgs e)
        {
            try
            {
                this._beforeTscAddressNoIndex = this.tscAddressNo.SelectedIndex;
            }
            catch (Exception exception)
            {
                // Every handler here ends the same way: the exception is logged with the class and
                // method name, and a fixed message code is shown, so the exception never leaves
                // the UI event.
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        private void dgvMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Edit mode is set back to EditOnKeystroke each time any cell is left, whatever
                // mode was in force for that cell.
                this.dgvMain.EditMode = DataGridViewEditMode.EditOnKeystroke;
                // Mono のグリッドは追加行に入力したセルの CellValueChanged を追加行のまま(値なし)で発生させ、編集を終えてから行を確定する。
                // 確定した行に宛先がなければ、.NET と同じくそのセルの値で宛先を作る(.NET はこの後に CellValueChanged で作る)
                if (!this.dgvMain.IsCurrentCellInEditMode && e.RowIndex < this.dgvMain.RowCount
                    && !this.dgvMain.Rows[e.RowIndex].IsNewRow && this.dgvMain[0, e.RowIndex].Value == null)
                {
                    // The row-count check covers a row that was removed while the cell was being
                    // left. A null column 0 means the row has no address number yet. Passing the
                    // same event arguments makes the value-changed handler work on exactly the
                    // cell that was just left.
                    this.dgvMain_CellValueChanged(sender, e);
                }
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        private void dgvMain_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                // Mono のグリッドは追加行に RowsAdded を発生させず、追加行に入った時にその行でこのイベントを発生させる。
                // その場合は dgvMain_RowsAdded と同じく種類・宛先表番号を入れる
                if (this.dgvMain.CurrentCell != null && e.Row.Index == this.dgvMain.CurrentCell.RowIndex)
                {
                    // A one-row RowsAdded argument for this row index sends the row through the
                    // same kind and list-number setup as a normal added row.
                    this.dgvMain_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(e.Row.Index, 1));
                }
                // The limit is checked again after each row the user adds, so the new-row line
                // goes away as soon as the stored count reaches the limit.
                this.AllowAddRows();
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Turns the grid's new-row line on or off using the machine group's limit for the current
        /// list type. The limits are strings parsed with int.Parse, so a non-numeric value throws,
        /// and the exception is logged here. Adding stops when limit - 1 &lt;= stored count. For
        /// example, MaxAddressCount "100" with 99 stored addresses gives 99 &lt;= 99, so adding is
        /// off; with 98 stored it stays on.
        /// </summary>
        private void AllowAddRows()
        {
            try
            {
                // When all kinds or the group kind is shown, AllowUserToAddRows is left as it was.
                if (!this.tscKind.SelectedItem.Equals(this.KIND_ALL) && !this.tscKind.SelectedItem.Equals(this.KIND_GROUP))
                {
                    bool flag = true;
                    // An AddrType with no case below leaves flag true, so adding stays allowed.
                    switch (this._addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Standard:
                            if ((int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCount) - 1) <= this._addrList.GetCountAll())
                            {
                                flag = false;
                            }
                            break;

                        case CommonUtil.AddressType.OneTouch:
                            if ((int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCountOneTouch) - 1) <= this._addrList.GetCountAll())
                            {
                                flag = false;
                            }
                            break;

                        case CommonUtil.AddressType.Personal:
                        {
                            // Personal capacity counts the groups plus their members: groups +
                            // groups × members per group. For example, 10 groups with 5 members
                            // each gives 10 + 50 = 60, so adding stops once 59 entries are stored.
                            int maxRows = int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCountPersonal) + (int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCountPersonal) * int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCountPersonalMember));
                            if ((maxRows - 1) <= this._addrList.GetCountAll())
                            {
                                flag = false;
                            }
                            break;
                        }
                        case CommonUtil.AddressType.UserGroup:
                        {
                            // User groups use the same formula: 20 groups with 10 members gives 20
                            // + 200 = 220 rows.
                            int num = int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCountUserGroup) + (int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCountUserGroup) * int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCountUserGroupMember));
                            if ((num - 1) <= this._addrList.GetCountAll())
                            {
                                flag = false;
                            }
                            break;
                        }
                    }
                    if (!flag)
                    {
                        // Reaching the limit raises _noDelete and also disables the new-row line.
                        this._noDelete = true;
                        this.dgvMain.AllowUserToAddRows = false;
                    }
                    else
                    {
                        this.dgvMain.AllowUserToAddRows = true;
                    }
                }
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Adds one address through the dialog for the kind whose text begins the sender's text.
        /// MaxMemberCheck must pass first. In every branch a new empty address is passed to the
        /// dialog, which fills it in. Cancel returns with nothing changed. On OK the address gets
        /// the number of the open list, a grid row, and a place in _addrList, in that order.
        /// </summary>
        private void tsAddress_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                if (!this.MaxMemberCheck())
                {
                    return;
                }
                // The kind is chosen from the sender's ToString text. If no kind prefix matches,
                // no dialog opens, but the form is still refreshed and marked as edited below.
                if (sender.ToString().StartsWith(this.KIND_EMAIL))
                {
                    EMailAddress address = new EMailAddress();
                    EMailDlg dlg = new EMailDlg(address, this._sInfo, this._addrList.MachineId, this._addrList.AddrType, true);
                    if (dlg.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }
                    // The list number is set only after the dialog returns OK, and it is always
                    // the number of the list that is open now.
                    address.Subdbid = this._addrList.AddressNo;
                    // The grid row is written from the filled address before the address is added
                    // to _addrList.
                    this.SetAddressListEmail(address, 0, address.Subdbid, -1);
                    this._addrList.AddAdress(address);
                }
                else if (sender.ToString().StartsWith(this.KIND_IFAX))
                {
                    IFaxAddress address2 = new IFaxAddress();
                    IFaxDlg dlg2 = new IFaxDlg(address2, this._sInfo, this._addrList.MachineId, this._addrList.AddrType, true);
                    if (dlg2.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }
                    address2.Subdbid = this._addrList.AddressNo;
                    this.SetAddressListIfax(address2, 0, address2.Subdbid, -1);
                    this._addrList.AddAdress(address2);
                }
                else if (sender.ToString().StartsWith(this.KIND_FAX))
                {
                    FaxAddress address3 = new FaxAddress();
                    FaxDlg dlg3 = new FaxDlg(address3, this._sInfo, this._addrList.MachineId, this._addrList.FaxEnable, this._addrList.AddrType, true);
                    if (dlg3.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }
                    address3.Subdbid = this._addrList.AddressNo;
                    this.SetAddressListFax(address3, 0, address3.Subdbid, -1);
                    this._addrList.AddAdress(address3);
                }
                else if (sender.ToString().StartsWith(this.KIND_IPFAX))
                {
                    IPFaxAddress address4 = new IPFaxAddress();
                    IPFaxDlg dlg4 = new IPFaxDlg(address4, this._sInfo, this._addrList.MachineId, this._addrList.IpfaxEnable, this._addrList.AddrType, true);
                    if (dlg4.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }
                    address4.Subdbid = this._addrList.AddressNo;
                    this.SetAddressListIPFax(address4, 0, address4.Subdbid, -1);
                    this._addrList.AddAdress(address4);
                }
                else if (sender.ToString().StartsWith(this.KIND_FILE))
                {
                    FileAddress address5 = new FileAddress();
                    FileDlg dlg5 = new FileDlg(address5, this._sInfo, this._addrList.MachineId, this._addrList.AddrType, true);
                    if (dlg5.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }
                    address5.Subdbid = this._addrList.AddressNo;
                    this.SetAddressListFile(address5, 0, address5.Subdbid, -1);
                    this._addrList.AddAdress(address5);
                }
                // These three steps run after any branch that was not cancelled: refresh the form
                // items, mark the title as edited, then check the row limit again now that there
                // is one more address.
                this.SetFormItem(1);
                this.EditMode();
                this.AllowAddRows();
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Returns the selected cell with the smallest column + row sum. Ties keep the cell that
        /// comes first in SelectedCells. For example, a cell at column 2, row 1 (sum 3) wins over
        /// one at column 0, row 4 (sum 4), even though the second is further left. With nothing
        /// selected, SelectedCells[0] throws, the exception is logged, and null is returned.
        /// </summary>
        private DataGridViewCell GetLeftTopCell()
        {
            try
            {
                DataGridViewCell cell = this.dgvMain.SelectedCells[0];
                int num = this.dgvMain.SelectedCells.Count - 1;
                for (int i = 1; i <= num; i++)
                {
                    DataGridViewCell cell2 = this.dgvMain.SelectedCells[i];
                    // The strict < comparison keeps the earlier cell when two cells have the same
                    // sum.
                    if ((cell2.ColumnIndex + cell2.RowIndex) < (cell.ColumnIndex + cell.RowIndex))
                    {
                        cell = cell2;
                    }
                }
                return cell;
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            return null;
        }

        /// <summary>
        /// Applies the same smallest-sum rule to stored grid positions such as the undo slots. A
        /// point at (0,0) marks the first unused slot, so the scan stops there. position[0] is
        /// always used, even when it is (0,0). An empty array throws and returns null through the
        /// catch.
        /// </summary>
        private DataGridViewCell GetLeftTopCell(Point[] position)
        {
            try
            {
                DataGridViewCell cell = this.dgvMain[position[0].X, position[0].Y];
                int num = position.Length - 1;
                for (int i = 1; i <= num; i++)
                {
                    // A real cell at column 0, row 0 is indistinguishable from an empty slot, so
                    // the scan also stops at it.
                    if (position[i].X.Equals(0) && position[i].Y.Equals(0))
                    {
                        break;
                    }
                    DataGridViewCell cell2 = this.dgvMain[position[i].X, position[i].Y];
                    if ((cell2.ColumnIndex + cell2.RowIndex) < (cell.ColumnIndex + cell.RowIndex))
                    {
                        cell = cell2;
                    }
                }
                return cell;
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            return null;
        }

        /// <summary>
        /// Copies the text of one cell into the field of addr that matches the column's Name. A
        /// column not listed below leaves addr unchanged.
        /// </summary>
        private void SetAddr(int row, int col, Address addr)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                switch (this.dgvMain.Columns[col].Name)
                {
                    case "ONE_TOUCH_NO":
                    {
                        bool flag = false;
                        // A one-touch number is rejected when _addrList already holds an address
                        // with that number once the one-touch prefix is stripped, or when another
                        // grid row shows the same cell text.
                        if (this._addrList.GetAddressFromDn(this.dgvMain[col, row].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "")) != null)
                        {
                            flag = true;
                        }
                        if (!flag)
                        {
                            // Other rows are compared by their full cell text, without stripping
                            // the prefix.
                            int lastRow = this.dgvMain.RowCount - 1;
                            for (int i = 0; i <= lastRow; i++)
                            {
                                if (!i.Equals(row) && this.dgvMain[col, row].Value.ToString().Equals(this.dgvMain[col, i].Value.ToString()))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        if (flag)
                        {
                            // On a duplicate, a message is shown, the cell gets m_oldAddrNo back,
                            // and addr is left untouched because of the return.
                            Message.ShowMessageDlg("3017");
                            this._noChange = true;
                            // _noChange is raised only for the moment it takes to write the old
                            // number back.
                            this.dgvMain[col, row].Value = this.m_oldAddrNo;
                            this._noChange = false;
                            return;
                        }
                        if (this.dgvMain[col, row].Value != null)
                        {
                            // Parsing through int drops leading zeros: after the prefix is
                            // stripped, "007" becomes 7 and is stored as "7". Column 0 is then
                            // updated to match, and ChangeAddrList uses column 0 as its lookup
                            // key.
                            addr.Dn = int.Parse(this.dgvMain[col, row].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "")).ToString();
                            this.dgvMain[0, row].Value = addr.Dn;
                        }
                        break;
                    }
                    case "ADDRESS_LIST_NO":
                    {
                        switch (this._addrList.AddrType)
                        {
                            case CommonUtil.AddressType.Standard:
                            case CommonUtil.AddressType.OneTouch:
                                // For standard and one-touch lists, removing the list prefix
                                // leaves the number. The admin list's text does not reduce to a
                                // number this way, so it is mapped to the fixed id "11" instead.
                                addr.Subdbid = this.dgvMain[col, row].Value.ToString().Replace("宛先表", "");
                                if (this.dgvMain[col, row].Value.Equals(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                                {
                                    addr.Subdbid = "11";
                                }
                                break;

                            case CommonUtil.AddressType.Personal:
                                // Personal and user group lists each remove their own list prefix
                                // constant.
                                addr.Subdbid = this.dgvMain[col, row].Value.ToString().Replace(CommonUtil.ADDRESSLISTNO_PERSONALGROUP, "");
                                break;

                            case CommonUtil.AddressType.UserGroup:
                                addr.Subdbid = this.dgvMain[col, row].Value.ToString().Replace(CommonUtil.ADDRESSLISTNO_USERGROUP, "");
                                break;
                        }
                        break;
                    }
                    case "ADDRESS_NAME":
                        // Each text field is cleared first, so a null cell stores "" rather than
                        // keeping the old value.
                        addr.Cn = "";
                        if (this.dgvMain[col, row].Value != null)
                        {
                            addr.Cn = this.dgvMain[col, row].Value.ToString();
                            // The types are compared exactly, so a subclass of either group type
                            // gets Cn only. The name column also fills LoginUserName for a
                            // personal group and UserGroupName for a user group.
                            if (addr.GetType().Equals(typeof(PersonalGroupAddress)))
                            {
                                ((PersonalGroupAddress) addr).LoginUserName = this.dgvMain[col, row].Value.ToString();
                            }
                            else if (addr.GetType().Equals(typeof(UserGroupAddress)))
                            {
                                ((UserGroupAddress) addr).UserGroupName = this.dgvMain[col, row].Value.ToString();
                            }
                        }
                        break;

                    case "ADDRESS_KANA":
                        addr.Cnread = "";
                        if (this.dgvMain[col, row].Value != null)
                        {
                            addr.Cnread = this.dgvMain[col, row].Value.ToString();
                            // The reading column also fills LoginDomainName for a personal group
                            // and PersonalID for a user group.
                            if (addr.GetType().Equals(typeof(PersonalGroupAddress)))
                            {
                                ((PersonalGroupAddress) addr).LoginDomainName = this.dgvMain[col, row].Value.ToString();
                            }
                            else if (addr.GetType().Equals(typeof(UserGroupAddress)))
                            {
                                ((UserGroupAddress) addr).PersonalID = this.dgvMain[col, row].Value.ToString();
                            }
                        }
                        break;

                    case "ONE_TOUCH_NAME":
                        addr.Cnshort = "";
                        if (this.dgvMain[col, row].Value != null)
                        {
                            addr.Cnshort = this.dgvMain[col, row].Value.ToString();
                        }
                        break;

                    case "ACCESS_NO":
                        // A null or empty cell leaves the access code as "".
                        addr.Accesscode = "";
                        if ((this.dgvMain[col, row].Value != null) && !string.IsNullOrEmpty(this.dgvMain[col, row].Value.ToString()))
                        {
                            int accessCode = 0;
                            // A numeric access code is normalised through int parsing, so "0012"
                            // becomes "12". Any other text is kept as typed. The cell is then
                            // rewritten to show the stored form when that differs.
                            if (int.TryParse(this.dgvMain[col, row].Value.ToString(), out accessCode))
                            {
                                addr.Accesscode = accessCode.ToString();
                            }
                            else
                            {
                                addr.Accesscode = this.dgvMain[col, row].Value.ToString();
                            }
                            // 同じ文字列は書き戻さない(Mono のグリッドは同じ値でも別の文字列を書くと CellValueChanged を発生させ、
                            // ここへ戻り続ける)
                            if (!addr.Accesscode.Equals(this.dgvMain[col, row].Value.ToString()))
                            {
                                this.dgvMain[col, row].Value = addr.Accesscode;
                            }
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Finds the address whose number is in column 0 of the row and passes it, with the column
        /// that changed, to the setter for its exact type. A row with no number, a number not in
        /// _addrList, or a type not listed here is ignored. The five single-address kinds get an
        /// extra argument of 1; the three group kinds do not.
        /// </summary>
        private void ChangeAddrList(int row, int col)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Address addressFromDn = null;
                if (this.dgvMain[0, row].Value != null)
                {
                    addressFromDn = this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString());
                }
                if (addressFromDn != null)
                {
                    if (addressFromDn.GetType().Equals(typeof(EMailAddress)))
                    {
                        // The cast uses a second lookup with the same column-0 key as the type
                        // test above.
                        this.SetEmail(row, col, (EMailAddress) this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString()), 1);
                    }
                    else if (addressFromDn.GetType().Equals(typeof(IFaxAddress)))
                    {
                        this.SetIFax(row, col, (IFaxAddress) this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString()), 1);
                    }
                    else if (addressFromDn.GetType().Equals(typeof(FaxAddress)))
                    {
                        this.SetFax(row, col, (FaxAddress) this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString()), 1);
                    }
                    else if (addressFromDn.GetType().Equals(typeof(IPFaxAddress)))
                    {
                        this.SetIPFax(row, col, (IPFaxAddress) this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString()), 1);
                    }
                    else if (addressFromDn.GetType().Equals(typeof(FileAddress)))
                    {
                        this.SetFile(row, col, (FileAddress) this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString()), 1);
                    }
                    else if (addressFromDn.GetType().Equals(typeof(GroupAddress)))
                    {
                        this.SetGroup(row, col, (GroupAddress) this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString()));
                    }
                    else if (addressFromDn.GetType().Equals(typeof(PersonalGroupAddress)))
                    {
                        this.SetPersonalGroup(row, col, (PersonalGroupAddress) this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString()));
                    }
                    else if (addressFromDn.GetType().Equals(typeof(UserGroupAddress)))
                    {
                        this.SetUserGroup(row, col, (UserGroupAddress) this._addrList.GetAddressFromDn(this.dgvMain[0, row].Value.ToString()));
                    }
                }
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Chooses a one-touch number for a new row. It first tries one more than the number in the
        /// bottom row of the shown kind, or simply the bottom row when all kinds are shown. That
        /// number is used only if it is within the machine's one-touch limit, is not used in
        /// _addrList, and is not the number already shown in the new-row line. Otherwise it takes
        /// the lowest free number from 1 to the limit. It returns "" when every number is taken.
        /// </summary>
        private string GetOneTouchDn()
        {
            try
            {
                int maxOneTouch;
                string result;
                string candidate;
                string newRowDn;
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                // Example: with a limit of 200, a bottom row showing 15 gives "16" if 16 is free.
                // A bottom row showing 200 gives 201, which is over the limit, so the scan from 1
                // returns the first unused number.
                maxOneTouch = int.Parse(this._sInfo.GetMachineGroup(this._addrList.MachineId).MaxAddressCountOneTouch);
                result = "";
                candidate = "1";
                newRowDn = "";
                if ((0 < this.dgvMain.RowCount) && this.dgvMain.Rows[this.dgvMain.RowCount - 1].IsNewRow)
                {
                    // The new-row line already shows a number. Remembering it keeps the same
                    // number from being chosen again for another row.
                    newRowDn = int.Parse(this.dgvMain[2, this.dgvMain.RowCount - 1].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "")).ToString();
                }
                for (int rowIndex = this.dgvMain.Rows.Count - 1; rowIndex >= 0; rowIndex--)
                {
                    if (this.dgvMain[1, rowIndex].Value.ToString().Equals(this.tscKind.SelectedItem.ToString()) || this.tscKind.SelectedItem.Equals(this.KIND_ALL))
                    {
                        candidate = (int.Parse(this.dgvMain[2, rowIndex].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "")) + 1).ToString();
                        if (!((maxOneTouch < int.Parse(candidate)) || (this._addrList.GetAddressFromDn(candidate) != null) || newRowDn.Equals(candidate)))
                        {
                            result = candidate;
                        }
                        // Only the bottom-most matching row is checked. The loop stops there even
                        // when that row's next number is rejected, and the full scan below takes
                        // over.
                        break;
                    }
                }
                if (string.IsNullOrEmpty(result))
                {
                    for (int i = 1; i <= maxOneTouch; i++)
                    {
                        candidate = i.ToString();
                        if ((this._addrList.GetAddressFromDn(candidate) == null) && !newRowDn.Equals(candidate))
                        {
                            result = candidate;
                            break;
                        }
                    }
                }
                return result;
            }
            catch
            {
                // Exceptions go to the caller unchanged; the finally block still logs the exit
                // trace.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Uses the standard list prefix; other list types call the overload with their own prefix.
        /// </summary>
        private string GetNormalDn()
        {
            return this.GetNormalDn("宛先表");
        }

        /// <summary>
        /// Chooses the list number for a new row. The default is _addrList.AddressNo, which is also
        /// returned when the grid is empty or the combo index is negative. A combo index above 0 is
        /// used as the number itself, so index 3 gives "3". Index 0 takes the list column of the
        /// nearest row above the new-row line that has the shown kind: the admin text gives "11",
        /// and any other text is returned with replaceStr removed. If no such row exists, the
        /// default is returned.
        /// </summary>
        private string GetNormalDn(string replaceStr)
        {
            string subdbid;
            int rowIndex;
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                subdbid = this._addrList.AddressNo;
                if (0 < this.dgvMain.RowCount)
                {
                    if (0 < this.tscAddressNo.SelectedIndex)
                    {
                        subdbid = this.tscAddressNo.SelectedIndex.ToString();
                    }
                    else if (this.tscAddressNo.SelectedIndex.Equals(0))
                    {
                        // The scan starts at Count - 2, so the grid's last row is skipped.
                        for (rowIndex = this.dgvMain.Rows.Count - 2; rowIndex >= 0; rowIndex--)
                        {
                            if (this.dgvMain[1, rowIndex].Value.ToString().Equals(this.tscKind.SelectedItem.ToString()))
                            {
                                if (this.dgvMain[2, rowIndex].Value.ToString().Equals(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                                {
                                    subdbid = "11";
                                    break;
                                }
                                subdbid = this.dgvMain[2, rowIndex].Value.ToString().Replace(replaceStr, "");
                                break;
                            }
                        }
                        // When index 0 is selected, an empty list cell in the last row is also
                        // filled with the open list's text: the admin text as it is, or otherwise
                        // replaceStr followed by AddressNo, for example the prefix + "4". This
                        // does not change the value returned.
                        if (this.dgvMain[2, this.dgvMain.RowCount - 1].Value == null)
                        {
                            if (this._addrList.AddressNo.Equals(CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                            {
                                this.dgvMain[2, this.dgvMain.RowCount - 1].Value = CommonUtil.ADDRESSLISTNO_TEXT_ADMIN;
                            }
                            else
                            {
                                this.dgvMain[2, this.dgvMain.RowCount - 1].Value = replaceStr + this._addrList.AddressNo;
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
            return subdbid;
        }

        /// <summary>
        /// Marks the form as edited. The title's last character is replaced by " *]", so "Book [A]"
        /// becomes "Book [A *]", and _chgFlg is set. Any "*" already in the title stops the title
        /// from being changed again, although _chgFlg is still set. An empty title makes Substring
        /// throw, and the exception is rethrown to the caller.
        /// </summary>
        private void EditMode()
        {
            try
            {
                if (!this.Text.Contains("*"))
                {
                    this.Text = this.Text.Substring(0, this.Text.Length - 1) + " *]";
                }
                this._chgFlg = true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Maps a list number string to its stored file path. "11" and "12" share the same path.
        /// Any other text, including padded forms such as "01", gives "".
        /// </summary>
        private string GetFilePath(string addrNo)
        {
            string str;
            try
            {
                str = "";
                switch (addrNo)
                {
                    case "1":
                        str = this._addrListFilePath01;
                        break;
                    case "2":
                        str = this._addrListFilePath02;
                        break;
                    case "3":
                        str = this._addrListFilePath03;
                        break;
                    case "4":
                        str = this._addrListFilePath04;
                        break;
                    case "5":
                        str = this._addrListFilePath05;
                        break;
                    case "6":
                        str = this._addrListFilePath06;
                        break;
                    case "7":
                        str = this._addrListFilePath07;
                        break;
                    case "8":
                        str = this._addrListFilePath08;
                        break;
                    case "9":
                        str = this._addrListFilePath09;
                        break;
                    case "10":
                        str = this._addrListFilePath10;
                        break;
                    case "11":
                    case "12":
                        str = this._addrListFilePath12;
                        break;
                }
            }
            catch
            {
                throw;
            }
            return str;
        }

        /// <summary>
        /// Reads an address book file ahead of time to check its header and learn its format. It
        /// returns true when the file must not be used, after its message has already been shown:
        /// either the file would not open or the header is invalid. A filterIndex of 0 asks for
        /// detection and may be changed by this method. charSet, fileAddrType and crypto are set
        /// from header lines. The reader is opened with Encoding.Default and closed in finally on
        /// every path.
        /// </summary>
        private bool InitFileReadChk(string filePath, ref int filterIndex, ref string charSet, ref CommonUtil.AddressType fileAddrType, ref bool crypto)
        {
            StreamReader reader = null;
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                bool flag = false;
                try
                {
                    reader = new StreamReader(filePath, Encoding.Default);
                }
                catch
                {
                    // If the file cannot be opened, the method returns true before any reading.
                    Message.ShowMessageDlg("9007");
                    flag = true;
                }
                if (reader == null)
                {
                    return flag;
                }
                string str = "";
                // Only detection (0), ABK and CSVABK are inspected. For any other filter type the
                // method returns false right after opening the file.
                if ((filterIndex == 0) || (filterIndex == (int) CommonUtil.SelectFileType.ABK) || (filterIndex == (int) CommonUtil.SelectFileType.CSVABK))
                {
                    // This marker is looked for on the first line and on later lines. Each later
                    // line that contains it starts a header block.
                    string s = "Canon AddressBook";
                    if ((filterIndex == 0) || (filterIndex == (int) CommonUtil.SelectFileType.CSVABK))
                    {
                        // The program's own CSV writer names itself differently (CSVABKFile FIRST_ROW_COMMENT),
                        // so only the common "AddressBook CSV" part is required.
                        s = "AddressBook CSV";
                    }
                    bool firstLine = true;
                    bool emptyFile = true;
                    while (reader.Peek() > -1)
                    {
                        emptyFile = false;
                        str = reader.ReadLine();
                        // A file whose only line is empty is rejected.
                        if (firstLine && (reader.EndOfStream && string.IsNullOrEmpty(str)))
                        {
                            Message.ShowMessageDlg("9008");
                            flag = true;
                            break;
                        }
                        if (firstLine)
                        {
                            // If the first line has no marker, detection sets filterIndex to 3 and
                            // stops with a result of false. An explicitly chosen type is rejected
                            // instead.
                            if (!CommonUtil.HasString(str, s))
                            {
                                if (filterIndex == 0)
                                {
                                    filterIndex = 3;
                                    break;
                                }
                                Message.ShowMessageDlg("9008");
                                flag = true;
                                break;
                            }
                            // A marker line in a .csv file makes detection choose CSVABK. With any
                            // other extension filterIndex stays 0, so the charset branches below,
                            // which test for ABK or CSVABK, set nothing.
                            if (Path.GetExtension(filePath).ToLower().Equals(".csv"))
                            {
                                if (filterIndex == 0)
                                    {
                                        filterIndex = (int) CommonUtil.SelectFileType.CSVABK;
                                    }
                            }
                        }
                        firstLine = false;
                        // A line is examined only when it is not empty and is not the last line of
                        // the file.
                        if (!reader.EndOfStream && !string.IsNullOrEmpty(str))
                        {
                            if (CommonUtil.HasString(str, s))
                            {
                                str = reader.ReadLine();
                                if (reader.EndOfStream && string.IsNullOrEmpty(str))
                                {
                                    Message.ShowMessageDlg("9008");
                                    flag = true;
                                    break;
                                }
                                // If the line after the marker is a type line, "Personal" sets
                                // Personal and "Group" sets UserGroup. Any other type leaves
                                // fileAddrType as the caller passed it. The charset line then
                                // follows.
                                if (CommonUtil.HasString(str, "AddressBook Type"))
                                {
                                    if (CommonUtil.HasString(str, "AddressBook Type: Personal"))
                                    {
                                        fileAddrType = CommonUtil.AddressType.Personal;
                                    }
                                    else if (CommonUtil.HasString(str, "AddressBook Type: Group"))
                                    {
                                        fileAddrType = CommonUtil.AddressType.UserGroup;
                                    }
                                    str = reader.ReadLine();
                                    if (reader.EndOfStream && string.IsNullOrEmpty(str))
                                    {
                                        Message.ShowMessageDlg("9008");
                                        flag = true;
                                        break;
                                    }
                                    if (filterIndex == (int) CommonUtil.SelectFileType.ABK)
                                    {
                                        // ABK is rejected only when the line contains neither
                                        // "CharSet:" nor either encoding name. For example,
                                        // "CharSet: SJIS" gives "SJIS", and "CharSet: UTF-8" gives
                                        // "UTF-8".
                                        if (!CommonUtil.HasString(str, "CharSet:") && ((!CommonUtil.HasString(str, "SJIS") && !CommonUtil.HasString(str, "UTF-8"))))
                                        {
                                            Message.ShowMessageDlg("9008");
                                            flag = true;
                                            break;
                                        }
                                        charSet = CommonUtil.HasString(str, "SJIS") ? "SJIS" : "UTF-8";
                                    }
                                    else if (filterIndex == (int) CommonUtil.SelectFileType.CSVABK)
                                    {
                                        // CSVABK files are always read as UTF-8 once the charset
                                        // line passes.
                                        if (!CommonUtil.HasString(str, "CharSet:") && !CommonUtil.HasString(str, "UTF-8"))
                                        {
                                            Message.ShowMessageDlg("9008");
                                            flag = true;
                                            break;
                                        }
                                        charSet = "UTF-8";
                                    }
                                }
                                else
                                {
                                    // Without a type line, the line after the marker is taken as
                                    // the charset line. continue then skips the crypto test for
                                    // it.
                                    if (filterIndex == (int) CommonUtil.SelectFileType.ABK)
                                    {
                                        if (!CommonUtil.HasString(str, "CharSet:") && ((!CommonUtil.HasString(str, "SJIS") && !CommonUtil.HasString(str, "UTF-8"))))
                                        {
                                            Message.ShowMessageDlg("9008");
                                            flag = true;
                                            break;
                                        }
                                        charSet = CommonUtil.HasString(str, "SJIS") ? "SJIS" : "UTF-8";
                                        continue;
                                    }
                                    if (filterIndex == (int) CommonUtil.SelectFileType.CSVABK)
                                    {
                                        if (!CommonUtil.HasString(str, "CharSet:") && !CommonUtil.HasString(str, "UTF-8"))
                                        {
                                            Message.ShowMessageDlg("9008");
                                            flag = true;
                                            break;
                                        }
                                        charSet = "UTF-8";
                                    }
                                    continue;
                                }
                            }
                            else if (CommonUtil.HasString(str, "# Crypto Version:"))
                            {
                                // Any examined line that has no marker but contains the crypto
                                // header sets crypto.
                                crypto = true;
                            }
                        }
                    }
                    // emptyFile is still true only when the loop never ran, which means an empty file.
                    if (emptyFile)
                    {
                        Message.ShowMessageDlg("9008");
                        flag = true;
                    }
                }
                // The reader is closed here and again in finally; closing it a second time does
                // nothing.
                reader.Close();
                return flag;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Pastes one value into the cell at (row + i, col + j) and records undo data. i and j are
        /// the offsets inside the pasted block. The value is tabArr[j] when tabArr is given,
        /// otherwise lineArr[i]. type chooses the undo slot: 1 uses arrayCount, 2 uses i, 3 uses j,
        /// and any other value uses 0. The method returns false for a combo, read-only or
        /// null-valued target, and true otherwise.
        /// </summary>
        private bool CellPaste(int row, int col, int i, int j, string[] lineArr, string[] tabArr, int type, int arrayCount)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                // A target outside the grid is skipped but still returns true, so the caller can
                // go on with the rest of the block.
                if (((row + i) < this.dgvMain.RowCount) && ((col + j) < this.dgvMain.ColumnCount))
                {
                    int num = 0;
                    if (type.Equals(1))
                    {
                        num = arrayCount;
                    }
                    else if (type.Equals(2))
                    {
                        num = i;
                    }
                    else if (type.Equals(3))
                    {
                        num = j;
                    }
                    if (!this.dgvMain[col + j, row + i].GetType().Name.Equals(this.DGV_COMBBOX_CELL) && !this.dgvMain[col + j, row + i].ReadOnly)
                    {
                        Point point = new Point();
                        // The position is stored in the first free undo slot only when the target
                        // is the current cell or a selected cell.
                        if (this.dgvMain.CurrentCell.ColumnIndex.Equals(col + j) && this.dgvMain.CurrentCell.RowIndex.Equals(row + i)
                        || this.dgvMain[col + j, row + i].Selected)
                        {
                            point.X = col + j;
                            point.Y = row + i;
                            int index = 0;
                            // The undo arrays are sized on first use as lines × columns, with a
                            // missing array counting as 1. For example, 3 lines of 4 tab fields
                            // give 12 slots.
                            if (this.m_pUndo == null)
                            {
                                int lineCount = 1;
                                if (lineArr != null)
                                {
                                    lineCount = lineArr.Length;
                                }
                                int columnCount = 1;
                                if (tabArr != null)
                                {
                                    columnCount = tabArr.Length;
                                }
                                this.m_pUndo = new Point[lineCount * columnCount];
                                this.m_undoVal = new string[lineCount * columnCount];
                            }
                            while (this.m_pUndo.Length > index)
                            {
                                // (0,0) marks an unused slot, which is the same end marker
                                // GetLeftTopCell(Point[]) stops at.
                                if (this.m_pUndo[index].X.Equals(0) && this.m_pUndo[index].Y.Equals(0))
                                {
                                    this.m_pUndo.SetValue(point, index);
                                    break;
                                }
                                index++;
                            }
                        }
                        string str = "";
                        if (tabArr != null)
                        {
                            str = tabArr[j];
                        }
                        else
                        {
                            str = lineArr[i];
                        }
                        if (this.dgvMain[col + j, row + i].Value == null)
                        {
                            // A null target returns before its undo value is saved, though its
                            // position may already be stored above.
                            return false;
                        }
                        if (this.dgvMain[col + j, row + i].Value.ToString() != str)
                        {
                            // Undo is enabled only when the pasted text differs from the current
                            // text.
                            this.mnuItemBack.Enabled = true;
                            this.tsUndo.Enabled = true;
                        }
                        if (this.m_pUndo != null)
                        {
                            // The slot chosen by type is overwritten with this position and the
                            // old text. For example, type 2 with i = 1 uses slot 1. The num++
                            // below changes only the local copy, not the caller's arrayCount.
                            this.m_pUndo[num].X = col + j;
                            this.m_pUndo[num].Y = row + i;
                        }
                        if (this.m_undoVal != null)
                        {
                            this.m_undoVal[num] = "";
                            if (this.dgvMain[col + j, row + i].Value != null)
                            {
                                this.m_undoVal[num] = this.dgvMain[col + j, row + i].Value.ToString();
                            }
                        }
                        if (type.Equals(1))
                        {
                            num++;
                        }
                        // _noChange is raised before the write. ChangeAddrList then copies the new
                        // text into the row's address object.
                        this._noChange = true;
                        this.dgvMain[col + j, row + i].Value = str;
                        this.ChangeAddrList(row + i, col + j);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Counts the selected cells that hold a non-empty value in an editable, non-combo cell.
        /// Read-only, combo, null and empty cells are not counted, so an empty selection gives 0.
        /// </summary>
        private int GetSelectedCell()
        {
            try
            {
                int num = 0;
                int lastIndex = this.dgvMain.SelectedCells.Count - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    DataGridViewCell cell = this.dgvMain.SelectedCells[i];
                    if (((!cell.GetType().Name.Equals(this.DGV_COMBBOX_CELL) && !cell.ReadOnly) && (cell.Value != null)) && !string.IsNullOrEmpty(cell.Value.ToString()))
                    {
                        num++;
                    }
                }
                return num;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Enables search and replace once there is a current cell. It never disables them.
        /// </summary>
        public void SearchReplaceChange()
        {
            try
            {
                if (this.dgvMain.CurrentCell != null)
                {
                    this.mnuItemSearch.Enabled = true;
                    this.mnuItemReplace.Enabled = true;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on every paint while the button is selected and moves focus to one of the two
        /// combos. With Shift held, the kind combo is tried first; otherwise the address list combo
        /// is tried first. Each falls back to the other combo when the first is disabled, and if
        /// both are disabled, focus stays where it is.
        /// </summary>
        private void toolStripButton1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.toolStripButton1.Selected)
                {
                    if (Keys.Shift.Equals(Control.ModifierKeys & Keys.Shift))
                    {
                        if (this.tscKind.Enabled)
                        {
                            this.tscKind.Focus();
                        }
                        else if (this.tscAddressNo.Enabled)
                        {
                            this.tscAddressNo.Focus();
                        }
                    }
                    else if (this.tscAddressNo.Enabled)
                    {
                        this.tscAddressNo.Focus();
                    }
                    else if (this.tscKind.Enabled)
                    {
                        this.tscKind.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                DebugLog.ExceptionWriteLog(exception, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
    }
}
