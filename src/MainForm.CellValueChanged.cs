/*
 * Handles a value change in the address grid and keeps the in-memory address list `_addrList` in
 * step with it. An edit to the list-number column (column 2) on a non-one-touch list is checked
 * first: group types the list may not hold are rejected, and any groups that reference the address
 * have it removed as a member. The handler then records undo positions for the edited cell and
 * turns the save and export menus on. For a row whose key column (column 0) is still empty, it
 * creates an address of the kind chosen in `tscKind`, with the first free number as its key, and
 * adds it to the list; otherwise it updates the existing address. For File and IP fax rows it also
 * resets the length limit and read-only state of dependent cells from the machine group's
 * settings. A rejected edit writes the old value back into the cell and raises
 * `_noChangedAddressNoList` first, so that the change event this causes is swallowed and not
 * handled again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    partial class MainForm
    {
        /// <summary>
        /// Runs for every committed cell value in `dgvMain`, including values this handler writes
        /// itself, such as the restored list number, a newly assigned key in column 0, or a
        /// recomputed member count. Each of those writes can re-enter the handler. The guard flags
        /// and the comparison with `m_selectVal` keep those nested calls from repeating the work.
        /// </summary>
        private void dgvMain_CellValueChanged(
                      object sender,
                      DataGridViewCellEventArgs e)
        {
            // Every path ends in the `finally` trace, including the early returns. Any exception
            // is logged and shown as message 9999 rather than passed to the grid, so a failed edit
            // leaves the grid and the list as they were at the moment of failure.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In,
                             this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // This flag is set just before the handler writes `m_oldAddrNo` back into column 2
                // after a rejected list-number change. That write fires this event again, and the
                // nested call clears the flag here and leaves. Without it, the restored value
                // would be checked and prompted on as if it were a new edit.
                if (_noChangedAddressNoList)
                {
                    _noChangedAddressNoList = false;
                    return;
                }

                // `_noChange` is a second one-shot guard of the same kind. It is consumed on the
                // first event after it is set, so the event that follows is handled normally.
                if (_noChange)
                {
                    _noChange = false;
                    return;
                }

                // `j` shifts every column index from 5 upward by one on a one-touch list, where
                // those columns sit one position further right. For example, the mail address
                // column is 5 on a standard list and 6 on a one-touch list.
                int j = 0;
                // The address type does not change inside this handler, so `j` is fixed for the
                // whole call.
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    j = 1;
                }

                //入力チェック：リスト番号変更
                if (_addrList.AddrType != CommonUtil.AddressType.OneTouch)
                {
                    // Column 2 holds the list-number text, such as a prefix plus a number. Only
                    // that column gets this check; any other column falls through to the shared
                    // update code below.
                    switch (e.ColumnIndex)
                    {
                        // Every `break` in this case skips only the list-number check. The handler
                        // still goes on to the update block below.
                        case 2:
                            // With no current cell there is nothing the user edited, as when the
                            // grid is being filled.
                            if (dgvMain.CurrentCell == null)
                            {
                                break;
                            }
                            // The grid's placeholder new row has no address behind it yet, so
                            // there is nothing to check.
                            if (((DataGridViewEx)sender).Rows[e.RowIndex].IsNewRow)
                            {
                                break;
                            }

                            // An empty key means the row is not yet in `_addrList`. Such rows are
                            // created further down, not re-numbered here.
                            if (dgvMain[0, e.RowIndex].Value == null)
                            {
                                break;
                            }

                            // If the text equals `m_oldAddrNo`, the value captured before the
                            // edit, the list number did not really change and there is nothing to
                            // confirm.
                            if (dgvMain[2, e.RowIndex].Value.ToString().Equals(m_oldAddrNo))
                            {
                                break;
                            }

                            // `GroupMemberChk` fills this list with the addresses that reference
                            // the edited one, and it drives both the message and the member
                            // removal below.
                            List<Address> addressList = new List<Address>();

                            Address addr = null;
                            if (dgvMain[0, e.RowIndex].Value != null)
                            {
                                // The address is looked up by the key text in column 0. From here
                                // on the code relies on the lookup finding it.
                                addr = _addrList.GetAddressFromDn(
                                    dgvMain[0, e.RowIndex].Value.ToString());
                            }

                            // The type test uses exact type equality, so only a plain
                            // `GroupAddress` matches, not a derived type. Such a group cannot
                            // change list number inside a Personal or UserGroup list. The code
                            // shows message 3044 or 3045 depending on the list type, restores the
                            // old number and stops.
                            if ((_addrList.AddrType == CommonUtil.AddressType.Personal && addr.GetType().Equals(typeof(GroupAddress)))
                            || (_addrList.AddrType == CommonUtil.AddressType.UserGroup && addr.GetType().Equals(typeof(GroupAddress))))
                            {
                                if (_addrList.AddrType == CommonUtil.AddressType.Personal)
                                {
                                    Message.ShowMessageDlg("3044");
                                }
                                else if (_addrList.AddrType == CommonUtil.AddressType.UserGroup)
                                {
                                    Message.ShowMessageDlg("3045");
                                }

                                // The flag must be set before the cell is written, because the
                                // write below re-raises this event at once.
                                _noChangedAddressNoList = true;
                                dgvMain[2, e.RowIndex].Value = m_oldAddrNo;

                                return;
                            }

                            // A `PersonalGroupAddress` in a Personal list, or a `UserGroupAddress`
                            // in a UserGroup list, goes through two more refusals before the
                            // change is accepted.
                            if ((_addrList.AddrType == CommonUtil.AddressType.Personal && addr.GetType().Equals(typeof(PersonalGroupAddress)))
                            || (_addrList.AddrType == CommonUtil.AddressType.UserGroup && addr.GetType().Equals(typeof(UserGroupAddress))))
                            {
                                PersonalGroupAddress pga = null;
                                UserGroupAddress uga = null;
                                // Both halves of this test repeat the outer condition, so exactly
                                // one of the two inner blocks runs for a given list type.
                                if (_addrList.AddrType == CommonUtil.AddressType.Personal && addr.GetType().Equals(typeof(PersonalGroupAddress)))
                                {
                                    pga = (PersonalGroupAddress)addr;
                                    // If `iSRead()` is true, message 3024 is shown, the old number
                                    // is put back and the edit is abandoned.
                                    if (pga.iSRead())
                                    {
                                        //「同一タスク内で参照している「個人グループ」は、リスト番号は変更できません。」
                                        Message.ShowMessageDlg("3024");
                                        _noChangedAddressNoList = true;
                                        dgvMain[2, e.RowIndex].Value = m_oldAddrNo;
                                        return;
                                    }

                                    // `isPersonalGroup` receives the key (`msg`) and the new list
                                    // number with the personal-group prefix removed (`msg2`). If
                                    // it returns true, message 3026 is shown and the edit is
                                    // rolled back the same way.
                                    string msg = dgvMain[0, e.RowIndex].Value.ToString();
                                    string msg2 = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                        CommonUtil.ADDRESSLISTNO_PERSONALGROUP, "");

                                    if (isPersonalGroup(_addrList, msg, msg2))
                                    {
                                        Message.ShowMessageDlg("3026");
                                        _noChangedAddressNoList = true;
                                        dgvMain[2, e.RowIndex].Value = m_oldAddrNo;
                                        return;
                                    }
                                }

                                if (_addrList.AddrType == CommonUtil.AddressType.UserGroup && addr.GetType().Equals(typeof(UserGroupAddress)))
                                {
                                    uga = (UserGroupAddress)addr;
                                    // This mirrors the personal-group check for user groups:
                                    // message 3033 when `iSRead()` is true, and message 3035 when
                                    // `isUserGroup` matches the stripped number.
                                    if (uga.iSRead())
                                    {
                                        //「同一タスク内で参照している「ユーザグループ」は、リスト番号は変更できません。」
                                        Message.ShowMessageDlg("3033");
                                        _noChangedAddressNoList = true;
                                        dgvMain[2, e.RowIndex].Value = m_oldAddrNo;
                                        return;
                                    }

                                    string msg = dgvMain[0, e.RowIndex].Value.ToString();
                                    string msg2 = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                        CommonUtil.ADDRESSLISTNO_USERGROUP, "");

                                    if (isUserGroup(_addrList, msg, msg2))
                                    {
                                        Message.ShowMessageDlg("3035");
                                        _noChangedAddressNoList = true;
                                        dgvMain[2, e.RowIndex].Value = m_oldAddrNo;
                                        return;
                                    }
                                }
                            }

                            // If any group references this address, the user is told which groups
                            // they are and asked to confirm. On confirmation the address is
                            // removed from each of them. Otherwise the edited address's own
                            // members are cleared in the `else` branch further down.
                            if (GroupMemberChk(_addrList, addr, ref addressList))
                            {
                                //参照している設定があります。\n{0} を手動で設定変更するか、\n「保存」ボタンで保存終了を行ってください。
                                string group = "";
                                // Builds a comma-separated list of the referencing groups' `Cn`
                                // values, each in brackets. For example, two groups named A and B
                                // give "[A],[B]". An address of any other type adds "[]", because
                                // its `cn` stays empty.
                                for (int i = 0; i < addressList.Count; i++)
                                {
                                    string cn = "";
                                    if (addressList[i].GetType().Equals(typeof(PersonalGroupAddress)))
                                    {
                                        PersonalGroupAddress pga = (PersonalGroupAddress)addressList[i];
                                        cn = pga.Cn;
                                    }
                                    if (addressList[i].GetType().Equals(typeof(UserGroupAddress)))
                                    {
                                        UserGroupAddress uga = (UserGroupAddress)addressList[i];
                                        cn = uga.Cn;
                                    }
                                    if (addressList[i].GetType().Equals(typeof(GroupAddress)))
                                    {
                                        GroupAddress ga = (GroupAddress)addressList[i];
                                        cn = ga.Cn;
                                    }
                                    if (string.IsNullOrEmpty(group))
                                    {
                                        group = "[" + cn + "]";
                                    }
                                    else
                                    {
                                        group += ",[" + cn + "]";
                                    }
                                }
                                // The message code depends on the list type: 3032 for Personal,
                                // 3043 for UserGroup, and 3016 for Standard and any other type.
                                // Each message gets the edited address's `Cn` in brackets and the
                                // group list.
                                switch (_addrList.AddrType)
                                {
                                    case CommonUtil.AddressType.Personal:
                                        Message.ShowMessageDlg("3032", "[" + addr.Cn.ToString() + "]", group);
                                        break;

                                    case CommonUtil.AddressType.UserGroup:
                                        Message.ShowMessageDlg("3043", "[" + addr.Cn.ToString() + "]", group);
                                        break;

                                    case CommonUtil.AddressType.Standard:
                                    default:
                                        Message.ShowMessageDlg("3016", "[" + addr.Cn.ToString() + "]", group);
                                        break;
                                }

                                //実行しますか？
                                if (Message.ShowMessageDlg("1002").Equals(DialogResult.No))
                                {
                                    // Answering No to the confirmation rolls the list number back.
                                    // The flag is set before the write for the same re-entry
                                    // reason as above.
                                    _noChangedAddressNoList = true;
                                    dgvMain[2, e.RowIndex].Value = m_oldAddrNo;
                                    return;
                                }

                                //変更したアドレスを参照しているアドレスから削除
                                for (int i = 0; i < addressList.Count; i++)
                                {
                                    // For each referencing group, the edited address is removed
                                    // with `RemoveMember`. The member-count cell at column `5 + j`
                                    // is then set on the grid row whose key equals the group's
                                    // `Dn`. That row is found by a linear scan that stops at the
                                    // first match.
                                    if (addressList[i].GetType().Equals(typeof(PersonalGroupAddress)))
                                    {
                                        PersonalGroupAddress pga = (PersonalGroupAddress)addressList[i];
                                        pga.RemoveMember(addr);
                                        // `addr` was already shown not to be a plain
                                        // `GroupAddress` earlier in a Personal or UserGroup list,
                                        // so this name test matters mainly for other list types.
                                        // The test compares type names as exact strings.
                                        if (addr.GetType().Name.ToString().Equals("GroupAddress"))
                                        {
                                            GroupAddress tga = (GroupAddress)addr;
                                            tga.ClearMember();
                                            dgvMain[5 + j, i].Value = 0;
                                        }
                                        else
                                        {
                                            for (int k = 0; k < dgvMain.Rows.Count; k++)
                                            {
                                                if (dgvMain[0, k].Value != null && dgvMain[0, k].Value.ToString().Equals(pga.Dn))
                                                {
                                                    int cnt = pga.GetMember().Count;
                                                    dgvMain[5 + j, k].Value = cnt;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (addressList[i].GetType().Equals(typeof(UserGroupAddress)))
                                    {
                                        UserGroupAddress uga = (UserGroupAddress)addressList[i];
                                        uga.RemoveMember(addr);
                                        if (addr.GetType().Name.ToString().Equals("GroupAddress"))
                                        {
                                            GroupAddress tga = (GroupAddress)addr;
                                            tga.ClearMember();
                                            dgvMain[5 + j, i].Value = 0;
                                        }
                                        else
                                        {
                                            for (int k = 0; k < dgvMain.Rows.Count; k++)
                                            {
                                                if (dgvMain[0, k].Value != null && dgvMain[0, k].Value.ToString().Equals(uga.Dn))
                                                {
                                                    int cnt = uga.GetMember().Count;
                                                    dgvMain[5 + j, k].Value = cnt;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (addressList[i].GetType().Equals(typeof(GroupAddress)))
                                    {
                                        GroupAddress ga = (GroupAddress)addressList[i];
                                        ga.RemoveMember(addr);
                                        // For a plain group, the count shown is its member count
                                        // plus 1 when `Localbox` is non-empty. For example, 3
                                        // members and a local box display 4.
                                        for (int k = 0; k < dgvMain.Rows.Count; k++)
                                        {
                                            if (dgvMain[0, k].Value != null && dgvMain[0, k].Value.ToString().Equals(ga.Dn))
                                            {
                                                int cnt = ga.GetMember().Count;
                                                if (!string.IsNullOrEmpty(ga.Localbox))
                                                {
                                                    cnt += 1;
                                                }
                                                dgvMain[5 + j, k].Value = cnt;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //実行しますか？
                                if (Message.ShowMessageDlg("1002").Equals(DialogResult.No))
                                {
                                    // With no referencing groups, the user still has to confirm.
                                    // Answering No rolls the number back just like the other
                                    // refusals.
                                    _noChangedAddressNoList = true;
                                    dgvMain[2, e.RowIndex].Value = m_oldAddrNo;
                                    return;
                                }

                                // The address is looked up again from column 0. If it is itself a
                                // group of any of the three kinds, all its members are dropped and
                                // its count cell on this row is set to 0.
                                Address addr2 = null;
                                if (dgvMain[0, e.RowIndex].Value != null)
                                {
                                    addr2 = _addrList.GetAddressFromDn(
                                        dgvMain[0, e.RowIndex].Value.ToString());
                                }

                                if (addr2.GetType().Name.ToString().Equals("PersonalGroupAddress"))
                                {
                                    PersonalGroupAddress pga = (PersonalGroupAddress)addr2;
                                    pga.ClearMember();
                                    dgvMain[5 + j, e.RowIndex].Value = 0;
                                }
                                if (addr2.GetType().Name.ToString().Equals("UserGroupAddress"))
                                {
                                    UserGroupAddress uga = (UserGroupAddress)addr2;
                                    uga.ClearMember();
                                    dgvMain[5 + j, e.RowIndex].Value = 0;
                                }
                                if (addr2.GetType().Name.ToString().Equals("GroupAddress"))
                                {
                                    GroupAddress gra = (GroupAddress)addr2;
                                    gra.ClearMember();
                                    dgvMain[5 + j, e.RowIndex].Value = 0;
                                }
                            }

                            // These run only after the member cleanup above has finished, so the
                            // list change and the grid refresh work on the updated memberships.
                            // Their order is kept as written.
                            ChangeAddrList(e.RowIndex, e.ColumnIndex);

                            SetDataGridColums();

                            SetAddresList();
                            break;

                        default:
                            break;
                    }
                }

                // The shared update runs only for a visible column with a current cell, and only
                // when the value changed from `m_selectVal` or is now empty. When a nested event
                // re-delivers the same value, the first test fails and the handler does nothing
                // more.
                if ((dgvMain.CurrentCell != null && dgvMain[e.ColumnIndex, e.RowIndex].Value != null &&
                     !dgvMain[e.ColumnIndex, e.RowIndex].Value.Equals(m_selectVal) &&
                     dgvMain.Columns[e.ColumnIndex].Visible) ||
                    (dgvMain.CurrentCell != null && dgvMain[e.ColumnIndex, e.RowIndex].Value == null &&
                     dgvMain.Columns[e.ColumnIndex].Visible ) )
                {

                    // A row with no key that is edited in columns 0 to 2 is still new. On
                    // one-touch lists its column-2 number is checked for clashes. For all other
                    // cases the undo menu items are enabled if undo positions are already stored.
                    if (e.ColumnIndex <= 2 && dgvMain[0, e.RowIndex].Value == null)
                    {
                        if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                        {
                            // Only an edit to column 2 of a one-touch list is checked. Edits to
                            // the other columns in this range pass through without a check.
                            switch (dgvMain.CurrentCell.ColumnIndex)
                            {
                                case 2:
                                    if (dgvMain[2, dgvMain.CurrentCell.RowIndex].Value != null)
                                    {
                                        bool addChk = false;
                                        if (dgvMain[2, dgvMain.CurrentCell.RowIndex] != null)
                                        {
                                            // The first clash test strips the one-touch prefix
                                            // from the text and asks whether an address with that
                                            // key already exists in `_addrList`.
                                            if (_addrList.GetAddressFromDn(
                                                dgvMain[2, dgvMain.CurrentCell.RowIndex].Value.ToString().
                                                Replace("ﾜﾝﾀｯﾁ", "")) != null)
                                            {
                                                addChk = true;
                                            }
                                        }


                                        if (!addChk)
                                        {
                                            // The second clash test compares the full text with
                                            // column 2 of every other grid row. For example, two
                                            // rows both showing the same one-touch number count as
                                            // a clash even before either is saved.
                                            for (int i = 0; i < dgvMain.RowCount; i++)
                                            {
                                                if (!(i.Equals(dgvMain.CurrentCell.RowIndex)))
                                                {
                                                    if (dgvMain[2, i].Value != null
                                                        && dgvMain[2, dgvMain.CurrentCell.RowIndex] != null
                                                        && dgvMain[2, i].Value != null
                                                        && dgvMain[2, dgvMain.CurrentCell.RowIndex].Value.ToString()
                                                        .Equals(dgvMain[2, i].Value.ToString()))
                                                    {
                                                        addChk = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // On a clash, the cell gets `m_oldAddrNo` back. No guard
                                        // flag is set, so the nested event returns through the
                                        // `m_selectVal` comparison or a later check instead.
                                        if (addChk)
                                        {
                                            dgvMain[2, dgvMain.CurrentCell.RowIndex].Value = m_oldAddrNo;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        //「元に戻す」メニュー有効
                        if (m_pUndo != null)
                        {
                            this.mnuItemBack.Enabled = true;
                            this.tsUndo.Enabled = true;
                        }
                    }

                    // `classNmae` and `rowCnt` are used twice below with different meanings. The
                    // first use is for undo slots and the second for the combo-box case.
                    String classNmae = "";
                    int rowCnt = 0;
                    int selClCnt = 0;

                    //入力チェック：セルの座標値取得
                    // (Mono の追加行の種類セルは null を返すため、null でも比較できる形で種類を見る)
                    if (2 < e.ColumnIndex &&
                        !(e.ColumnIndex == (5 + j) && KIND_GROUP.Equals(dgvMain[1, dgvMain.CurrentCell.RowIndex].Value)))
                    {
                        // Undo positions are recorded only for columns past 2, and not for the
                        // member-count column of a group row. Combo-box cells are excluded too;
                        // they get their own handling after this block.
                        classNmae = dgvMain[e.ColumnIndex, e.RowIndex].GetType().Name;
                        if (!(classNmae.Equals(DGV_COMBBOX_CELL)))
                        {
                            //選択位置取得
                            Point pos = new Point();

                            //現在表示中の行・列
                            if (e.ColumnIndex.Equals(dgvMain.CurrentCell.ColumnIndex) &&
                                e.RowIndex.Equals(dgvMain.CurrentCell.RowIndex))
                            {
                                // The edited cell is the current cell. Its position goes into the
                                // first free slot of `m_pUndo`.
                                pos.X = e.ColumnIndex;
                                pos.Y = e.RowIndex;

                                // The undo array is created on the first edit. Its size is the
                                // value returned by `GetSelectedCell()`, so that a multi-cell
                                // paste can record one position per selected cell.
                                if (m_pUndo == null)
                                {
                                    m_pUndo = new Point[GetSelectedCell()];
                                    this.mnuItemBack.Enabled = true;
                                    this.tsUndo.Enabled = true;
                                }

                                //1回目は配列に値をセットしている
                                //2回目以降はセットしない。
                                while (rowCnt < m_pUndo.Length)
                                {
                                    // A slot holding (0,0) counts as free. Positions are recorded
                                    // only for columns greater than 2, so a real position never
                                    // looks like a free slot. Once every slot is filled, later
                                    // positions are not stored.
                                    if (m_pUndo[rowCnt].X.Equals(0) &&
                                        m_pUndo[rowCnt].Y.Equals(0))
                                    {
                                        m_pUndo.SetValue(pos, rowCnt);
                                        break;
                                    }

                                    rowCnt++;
                                }
                            }
                            else
                            {
                                // If the edited cell is not the current one, as with a value
                                // pasted into several selected cells, it is recorded only while it
                                // is still selected.
                                if (dgvMain[e.ColumnIndex, e.RowIndex].Selected)
                                {
                                    pos.X = e.ColumnIndex;
                                    pos.Y = e.RowIndex;

                                    if (m_pUndo == null)
                                    {
                                        m_pUndo = new Point[GetSelectedCell()];
                                        this.mnuItemBack.Enabled = true;
                                        this.tsUndo.Enabled = true;
                                    }

                                    //1回目は配列に値をセットしている
                                    //2回目以降はセットしない。
                                    while (rowCnt < m_pUndo.Length)
                                    {
                                        if (m_pUndo[rowCnt].X.Equals(0) &&
                                            m_pUndo[rowCnt].Y.Equals(0))
                                        {
                                            m_pUndo.SetValue(pos, rowCnt);
                                            break;
                                        }

                                        rowCnt++;
                                    }
                                }
                            }

                            // `m_undoVal` takes the values captured before the edit, so the undo
                            // command can restore them at the positions recorded in `m_pUndo`.
                            m_undoVal = m_selectVal;

                            //1行ずつ入力した場合の「元に戻す」の処理
                            if (m_undoVal != null)
                            {
                                // When exactly one value was captured, the array is replaced by a
                                // single slot for this cell. This keeps an earlier multi-cell
                                // record from being undone along with a one-cell edit.
                                selClCnt = m_undoVal.Length;
                                if (selClCnt.Equals(1))
                                {
                                    m_pUndo = new Point[1];
                                    m_pUndo.SetValue(pos, 0);
                                }
                            }
                        }
                    }

                    // A combo-box edit with only one cell selected clears the undo record through
                    // `clearPUndo`.
                    classNmae = dgvMain.CurrentCell.GetType().Name;
                    if (classNmae.Equals(DGV_COMBBOX_CELL))
                    {
                        rowCnt = dgvMain.SelectedCells.Count;
                        if (rowCnt.Equals(1))
                        {
                            clearPUndo();
                        }
                    }

                    // Any accepted change switches to edit mode and enables save, save-as, check,
                    // CSV export and the toolbar save button, even for the placeholder new row
                    // handled next.
                    EditMode();

                    mnuItemSave.Enabled = true;
                    mnuItemSaveAs.Enabled = true;
                    mnuItemCheck.Enabled = true;
                    mnuItemCsvExport.Enabled = true;
                    tsbSave.Enabled = true;

                    // Nothing is written to the list for the grid's placeholder row. The address
                    // is created once the row is committed.
                    if (((DataGridViewEx)sender).Rows[e.RowIndex].IsNewRow)
                    {
                        return;
                    }

                    // An empty key on a committed row means a new address must be created. A
                    // filled key means the existing address is updated in the `else` branch.
                    if (dgvMain[0, e.RowIndex].Value == null)
                    {
                        // `max` is the highest key number the search below will try. It stays 0
                        // for an address type not listed, and then the search loop does not run.
                        int max = 0;
                        switch(_addrList.AddrType)
                        {
                            //MachineGroup.MaxAddressCount
                            case CommonUtil.AddressType.Standard:
                                // Each limit is parsed with `int.Parse` from the machine group's
                                // settings string for the list's machine. Text that is not a
                                // number throws, and the exception goes to the catch block.
                                max = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCount);
                                break;
                            case CommonUtil.AddressType.OneTouch:
                                //MachineGroup.MaxAddressCountOneTouch
                                max = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch);
                                break;
                            case CommonUtil.AddressType.Personal:
                                // For personal lists the limit counts the groups plus every
                                // possible member. For example, 10 groups with up to 5 members
                                // each give 10 + 10 × 5 = 60. User-group lists use the same
                                // formula with their own settings.
                                max = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonal)
                                      + int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonal)
                                      * int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountPersonalMember);
                                break;
                            case CommonUtil.AddressType.UserGroup:
                                max = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroup)
                                      + int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroup)
                                      * int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountUserGroupMember);
                                break;
                            default:
                                break;
                        }

                        // The kind of address created follows the item selected in the `tscKind`
                        // toolbar combo, not the row's own kind cell. A selection that matches no
                        // case creates nothing.
                        switch (tscKind.SelectedItem.ToString())
                        {
                            case "Eメール":
                                EMailAddress em = new EMailAddress();
                                em.Dn = "1";
                                // The key is the lowest number from 1 to `max` not yet used in
                                // `_addrList`. For example, with keys 1, 2 and 4 in use, the new
                                // key is 3. If every number is taken, or `max` is 0, the key stays
                                // "1".
                                for (int i = 1; i <= max; i++)
                                {
                                    if (_addrList.GetAddressFromDn(i.ToString()) == null)
                                    {
                                        em.Dn = i.ToString();
                                        break;
                                    }
                                }
                                // The key is written into column 0 before the address is added to
                                // the list. This write fires this event again; in that nested
                                // call, column 0 is no longer in the visible-column path that
                                // creates a new address.
                                dgvMain[0, e.RowIndex].Value = em.Dn;
                                switch (_addrList.AddrType)
                                {
                                    case CommonUtil.AddressType.Standard:
                                        // `Subdbid` is the list-number text with its type prefix
                                        // removed. On a standard list, the text equal to
                                        // `ADDRESSLISTNO_TEXT_ADMIN` maps to the fixed value "11"
                                        // instead. The same mapping is repeated for every kind
                                        // below.
                                        if (dgvMain[2, e.RowIndex].Value.ToString().Equals(
                                            CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                                        {
                                            em.Subdbid = "11";
                                        }
                                        else
                                        {
                                            em.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("宛先表", "");
                                        }
                                        break;
                                    case CommonUtil.AddressType.OneTouch:
                                        em.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "");
                                        break;
                                    case CommonUtil.AddressType.Personal:
                                        em.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_PERSONALGROUP, "");
                                        break;
                                    case CommonUtil.AddressType.UserGroup:
                                        em.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_USERGROUP, "");
                                        break;
                                }
                                
                                // Empty cells leave the matching property unset, so a partly
                                // filled row still produces an address.
                                if (dgvMain[5 + j, e.RowIndex].Value != null)
                                {
                                    em.MailAddress = dgvMain[5 + j, e.RowIndex].Value.ToString();
                                }

                                // The access code is read only when the list type is not one-touch
                                // and the list has access codes enabled. On those lists the
                                // access-code column follows the kind's last data column.
                                if ((_addrList.AddrType != CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                                {
                                    if (dgvMain[6 + j, e.RowIndex].Value != null)
                                    {
                                        em.Accesscode = dgvMain[6 + j, e.RowIndex].Value.ToString();
                                    }
                                }

                                // `SetEmail` runs with the Add edit type before `AddAdress` is
                                // called, so the address passed in is not yet in `_addrList` while
                                // `SetEmail` runs.
                                SetEmail(e.RowIndex, e.ColumnIndex, em, (int)AddressEditType.Add);

                                _addrList.AddAdress(em);
                                break;

                            case "Iファクス":
                                // An Internet fax row uses columns `5 + j` to `7 + j` for the mail
                                // address and two transfer-service strings. The access code is in
                                // column `8 + j`.
                                IFaxAddress ifa = new IFaxAddress();
                                ifa.Dn = "1";
                                for (int i = 1; i <= max; i++)
                                {
                                    if (_addrList.GetAddressFromDn(i.ToString()) == null)
                                    {
                                        ifa.Dn = i.ToString();
                                        break;
                                    }
                                }
                                dgvMain[0, e.RowIndex].Value = ifa.Dn;
                                switch (_addrList.AddrType)
                                {
                                    case CommonUtil.AddressType.Standard:
                                        if (dgvMain[2, e.RowIndex].Value.ToString().Equals(
                                            CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                                        {
                                            ifa.Subdbid = "11";
                                        }
                                        else
                                        {
                                            ifa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("宛先表", "");
                                        }
                                        break;
                                    case CommonUtil.AddressType.OneTouch:
                                        ifa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "");
                                        break;
                                    case CommonUtil.AddressType.Personal:
                                        ifa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_PERSONALGROUP, "");
                                        break;
                                    case CommonUtil.AddressType.UserGroup:
                                        ifa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_USERGROUP, "");
                                        break;
                                }

                                if (dgvMain[5 + j, e.RowIndex].Value != null)
                                {
                                    ifa.MailAddress = dgvMain[5 + j, e.RowIndex].Value.ToString();
                                }

                                if (dgvMain[6 + j, e.RowIndex].Value != null)
                                {
                                    ifa.Transsvcstr1 = dgvMain[6 + j, e.RowIndex].Value.ToString();
                                }

                                if (dgvMain[7 + j, e.RowIndex].Value != null)
                                {
                                    ifa.Transsvcstr2 = dgvMain[7 + j, e.RowIndex].Value.ToString();
                                }

                                if ((_addrList.AddrType != CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                                {
                                    if (dgvMain[8 + j, e.RowIndex].Value != null)
                                    {
                                        ifa.Accesscode = dgvMain[8 + j, e.RowIndex].Value.ToString();
                                    }
                                }

                                SetIFax(e.RowIndex, e.ColumnIndex, ifa, (int)AddressEditType.Add);

                                _addrList.AddAdress(ifa);
                                break;

                            case "ファクス":
                                // A fax row maps columns `5 + j` to `7 + j` to dial data, the
                                // `Sub` value and the password. The transmit speed is in column `8
                                // + j`, the communication mode in `9 + j` and the access code in
                                // `10 + j`.
                                FaxAddress fa = new FaxAddress();
                                fa.Dn = "1";
                                for (int i = 1; i <= max; i++)
                                {
                                    if (_addrList.GetAddressFromDn(i.ToString()) == null)
                                    {
                                        fa.Dn = i.ToString();
                                        break;
                                    }
                                }
                                dgvMain[0, e.RowIndex].Value = fa.Dn;

                                switch (_addrList.AddrType)
                                {
                                    case CommonUtil.AddressType.Standard:
                                        if (dgvMain[2, e.RowIndex].Value.ToString().Equals(
                                            CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                                        {
                                            fa.Subdbid = "11";
                                        }
                                        else
                                        {
                                            fa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("宛先表", "");
                                        }
                                        break;
                                    case CommonUtil.AddressType.OneTouch:
                                        fa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "");
                                        break;
                                    case CommonUtil.AddressType.Personal:
                                        fa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_PERSONALGROUP, "");
                                        break;
                                    case CommonUtil.AddressType.UserGroup:
                                        fa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_USERGROUP, "");
                                        break;
                                }

                                if (dgvMain[5 + j, e.RowIndex].Value != null)
                                {
                                    fa.Dialdata = dgvMain[5 + j, e.RowIndex].Value.ToString();
                                }

                                if (dgvMain[6 + j, e.RowIndex].Value != null)
                                {
                                    fa.Sub = dgvMain[6 + j, e.RowIndex].Value.ToString();
                                }

                                if (dgvMain[7 + j, e.RowIndex].Value != null)
                                {
                                    fa.Pwd = dgvMain[7 + j, e.RowIndex].Value.ToString();
                                }

                                // Unlike the columns above, the speed and mode cells are read
                                // without a null test. The unit suffix is stripped, so "33600bps"
                                // is stored as "33600".
                                fa.Txstartspeed = dgvMain[8 + j, e.RowIndex].Value.ToString().Replace("bps", "");

                                // The mode text is mapped to a fixed keyword. Text that matches
                                // none of the four cases leaves `Commode` as an empty string.
                                string commode = "";
                                switch (dgvMain[9 + j, e.RowIndex].Value.ToString())
                                {
                                    case "国内送信":
                                        commode = "domestic";
                                        break;
                                    case "国際送信1":
                                        commode = "international1";
                                        break;
                                    case "国際送信2":
                                        commode = "international2";
                                        break;
                                    case "国際送信3":
                                        commode = "international3";
                                        break;
                                }
                                fa.Commode = commode;

                                if ((_addrList.AddrType != CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                                {
                                    if (dgvMain[10 + j, e.RowIndex].Value != null)
                                    {
                                        fa.Accesscode = dgvMain[10 + j, e.RowIndex].Value.ToString();
                                    }
                                }

                                SetFax(e.RowIndex, e.ColumnIndex, fa, (int)AddressEditType.Add);

                                _addrList.AddAdress(fa);
                                break;

                            case "IPファクス":
                                // An IP fax row has the address in `5 + j` and the connection type
                                // in `6 + j`. Column `7 + j` is skipped when creating the address.
                                // `Sub`, password, speed, mode and access code follow in `8 + j`
                                // to `12 + j`.
                                IPFaxAddress ipfa = new IPFaxAddress();
                                ipfa.Dn = "1";
                                for (int i = 1; i <= max; i++)
                                {
                                    if (_addrList.GetAddressFromDn(i.ToString()) == null)
                                    {
                                        ipfa.Dn = i.ToString();
                                        break;
                                    }
                                }
                                dgvMain[0, e.RowIndex].Value = ipfa.Dn;

                                switch (_addrList.AddrType)
                                {
                                    case CommonUtil.AddressType.Standard:
                                        if (dgvMain[2, e.RowIndex].Value.ToString().Equals(
                                            CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                                        {
                                            ipfa.Subdbid = "11";
                                        }
                                        else
                                        {
                                            ipfa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("宛先表", "");
                                        }
                                        break;
                                    case CommonUtil.AddressType.OneTouch:
                                        ipfa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "");
                                        break;
                                    case CommonUtil.AddressType.Personal:
                                        ipfa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_PERSONALGROUP, "");
                                        break;
                                    case CommonUtil.AddressType.UserGroup:
                                        ipfa.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_USERGROUP, "");
                                        break;
                                }

                                // Whether the address cell goes to `Uri` or to `Dialdata` depends
                                // on the `UriFlag_ip` setting, not on the row. The same flag is
                                // stored in `Uriflag` as the text "true" or "false".
                                bool UriFlag = CommonUtil.IsTrueSIVal(_sInfo.UriFlag_ip);

                                if (dgvMain[5 + j, e.RowIndex].Value != null)
                                {
                                    //インターネットFAX時は「URI」に設定する
                                    if (UriFlag)
                                    {
                                        ipfa.Uri = dgvMain[5 + j, e.RowIndex].Value.ToString();

                                    }
                                    //インターネットFAX以外は、「ダイヤルデータ」へ設定する
                                    else
                                    {
                                        ipfa.Dialdata = dgvMain[5 + j, e.RowIndex].Value.ToString();
                                    }
                                }


                                // An unrecognised connection type leaves `Uricommode` as an empty
                                // string. The same holds for the communication mode mapped further
                                // down.
                                string uricommode = "";
                                switch (dgvMain[6 + j, e.RowIndex].Value.ToString())
                                {
                                    case "イントラネット":
                                        uricommode = "ip_lsv";
                                        break;
                                    case "NGN":
                                        uricommode = "ip_ngn";
                                        break;
                                    case "NGNマイナンバー":
                                        uricommode = "ip_ngnmnum";
                                        break;
                                    case "VoIPゲートウェイ":
                                        uricommode = "ip_gw";
                                        break;
                                }
                                ipfa.Uricommode = uricommode;
                                ipfa.Uriflag = UriFlag.ToString().ToLower();

                                if (dgvMain[8 + j, e.RowIndex].Value != null)
                                {
                                    ipfa.Sub = dgvMain[8 + j, e.RowIndex].Value.ToString();
                                }

                                if (dgvMain[9 + j, e.RowIndex].Value != null)
                                {
                                    ipfa.Pwd = dgvMain[9 + j, e.RowIndex].Value.ToString();
                                }

                                ipfa.Txstartspeed = dgvMain[10 + j, e.RowIndex].Value.ToString().Replace("bps", "");

                                string commode2 = "";
                                switch (dgvMain[11 + j, e.RowIndex].Value.ToString())
                                {
                                    case "国内送信":
                                        commode2 = "domestic";
                                        break;
                                    case "国際送信1":
                                        commode2 = "international1";
                                        break;
                                    case "国際送信2":
                                        commode2 = "international2";
                                        break;
                                    case "国際送信3":
                                        commode2 = "international3";
                                        break;
                                }
                                ipfa.Commode = commode2;

                                if ((_addrList.AddrType != CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                                {
                                    if (dgvMain[12 + j, e.RowIndex].Value != null)
                                    {
                                        ipfa.Accesscode = dgvMain[12 + j, e.RowIndex].Value.ToString();
                                    }
                                }

                                SetIPFax(e.RowIndex, e.ColumnIndex, ipfa, (int)AddressEditType.Add);

                                _addrList.AddAdress(ipfa);
                                break;

                            case "ファイル":
                                // A file row has the URL in `5 + j` and the path in `6 + j`.
                                // Column `7 + j` is skipped here; it is the protocol choice
                                // handled at the end of this method. Username, password and access
                                // code follow in `8 + j`, `9 + j` and `10 + j`.
                                FileAddress fi = new FileAddress();
                                fi.Dn = "1";
                                for (int i = 1; i <= max; i++)
                                {
                                    if (_addrList.GetAddressFromDn(i.ToString()) == null)
                                    {
                                        fi.Dn = i.ToString();
                                        break;
                                    }
                                }
                                dgvMain[0, e.RowIndex].Value = fi.Dn;

                                switch (_addrList.AddrType)
                                {
                                    case CommonUtil.AddressType.Standard:
                                        if (dgvMain[2, e.RowIndex].Value.ToString().Equals(
                                            CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                                        {
                                            fi.Subdbid = "11";
                                        }
                                        else
                                        {
                                            fi.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("宛先表", "");
                                        }
                                        break;
                                    case CommonUtil.AddressType.OneTouch:
                                        fi.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "");
                                        break;
                                    case CommonUtil.AddressType.Personal:
                                        fi.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_PERSONALGROUP, "");
                                        break;
                                    case CommonUtil.AddressType.UserGroup:
                                        fi.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_USERGROUP, "");
                                        break;
                                }

                                if (dgvMain[5 + j, e.RowIndex].Value != null)
                                {
                                    fi.Url = dgvMain[5 + j, e.RowIndex].Value.ToString();
                                }

                                if (dgvMain[6 + j, e.RowIndex].Value != null)
                                {
                                    fi.Path = dgvMain[6 + j, e.RowIndex].Value.ToString();
                                }

                                if (dgvMain[8 + j, e.RowIndex].Value != null)
                                {
                                    fi.Username = dgvMain[8 + j, e.RowIndex].Value.ToString();
                                }

                                if (dgvMain[9 + j, e.RowIndex].Value != null)
                                {
                                    fi.Pwd = dgvMain[9 + j, e.RowIndex].Value.ToString();
                                }

                                //パスワード入力フラグ
                                fi.Pwdinputflag = CommonUtil.ConvertToString(CommonUtil.IsTrueSIVal(_sInfo.PwdInputFlag));

                                if ((_addrList.AddrType != CommonUtil.AddressType.OneTouch) && _addrList.AccesscodeEnable)
                                {
                                    if (dgvMain[10 + j, e.RowIndex].Value != null)
                                    {
                                        fi.Accesscode = dgvMain[10 + j, e.RowIndex].Value.ToString();
                                    }
                                }

                                // `Pwdinputflag` is set from the global `PwdInputFlag` setting for
                                // every new file address, whatever the row holds.
                                SetFile(e.RowIndex, e.ColumnIndex, fi, (int)AddressEditType.Add);

                                _addrList.AddAdress(fi);

                                break;
                            case "グループ":
                                // A new group gets only a key and a `Subdbid`. Its members are not
                                // taken from the row here, and `SetGroup` takes no edit type.
                                GroupAddress ga = new GroupAddress();
                                ga.Dn = "1";
                                for (int i = 1; i <= max; i++)
                                {
                                    if (_addrList.GetAddressFromDn(i.ToString()) == null)
                                    {
                                        ga.Dn = i.ToString();
                                        break;
                                    }
                                }
                                dgvMain[0, e.RowIndex].Value = ga.Dn;

                                switch (_addrList.AddrType)
                                {
                                    case CommonUtil.AddressType.Standard:
                                        if (dgvMain[2, e.RowIndex].Value.ToString().Equals(
                                            CommonUtil.ADDRESSLISTNO_TEXT_ADMIN))
                                        {
                                            ga.Subdbid = "11";
                                        }
                                        else
                                        {
                                            ga.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("宛先表", "");
                                        }
                                        break;
                                    case CommonUtil.AddressType.OneTouch:
                                        ga.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "");
                                        break;
                                    case CommonUtil.AddressType.Personal:
                                        ga.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_PERSONALGROUP, "");
                                        break;
                                    case CommonUtil.AddressType.UserGroup:
                                        ga.Subdbid = dgvMain[2, e.RowIndex].Value.ToString().Replace(
                                            CommonUtil.ADDRESSLISTNO_USERGROUP, "");
                                        break;
                                }

                                SetGroup(e.RowIndex, e.ColumnIndex, ga);

                                _addrList.AddAdress(ga);
                                break;

                            default:
                                break;
                        }

                    }
                    else
                    {
                        // Existing row: the address is found again by its key. If no address has
                        // that key, the handler returns here and also skips the File and IP fax
                        // cell adjustments below.
                        Address add = _addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());

                        if (add == null)
                        {
                            return;
                        }

                        // Dispatch is by exact runtime type, so each address reaches the one
                        // matching setter. The setters receive the row and column, so they can
                        // apply the single edited cell to the address with the Update edit type.
                        if (add.GetType().Equals(typeof(EMailAddress)))
                        {
                            EMailAddress em = (EMailAddress)_addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());
                            SetEmail(e.RowIndex, e.ColumnIndex, em, (int)AddressEditType.Update);
                        }
                        else if (add.GetType().Equals(typeof(IFaxAddress)))
                        {
                            IFaxAddress ifa = (IFaxAddress)_addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());
                            SetIFax(e.RowIndex, e.ColumnIndex, ifa, (int)AddressEditType.Update);
                        }
                        else if (add.GetType().Equals(typeof(FaxAddress)))
                        {
                            FaxAddress fa = (FaxAddress)_addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());
                            SetFax(e.RowIndex, e.ColumnIndex, fa, (int)AddressEditType.Update);
                        }
                        else if (add.GetType().Equals(typeof(IPFaxAddress)))
                        {
                            IPFaxAddress ipfa = (IPFaxAddress)_addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());
                            SetIPFax(e.RowIndex, e.ColumnIndex, ipfa, (int)AddressEditType.Update);
                        }
                        else if (add.GetType().Equals(typeof(FileAddress)))
                        {
                            FileAddress fi = (FileAddress)_addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());
                            SetFile(e.RowIndex, e.ColumnIndex, fi, (int)AddressEditType.Update);
                        }
                        else if (add.GetType().Equals(typeof(GroupAddress)))
                        {
                            // The three group kinds use their own setters, which take no edit
                            // type.
                            GroupAddress ga = (GroupAddress)_addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());
                            SetGroup(e.RowIndex, e.ColumnIndex, ga);
                        }
                        else if (add.GetType().Equals(typeof(PersonalGroupAddress)))
                        {
                            PersonalGroupAddress pga = (PersonalGroupAddress)_addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());
                            SetPersonalGroup(e.RowIndex, e.ColumnIndex, pga);
                        }
                        else if (add.GetType().Equals(typeof(UserGroupAddress)))
                        {
                            UserGroupAddress uga = (UserGroupAddress)_addrList.GetAddressFromDn(dgvMain[0, e.RowIndex].Value.ToString());
                            SetUserGroup(e.RowIndex, e.ColumnIndex, uga);
                        }
                    }

                    // This runs for both new and existing rows. It reads the kind from column 1,
                    // which is expected to hold a value on any committed row.
                    if (dgvMain[1, e.RowIndex].Value.ToString().Equals(KIND_FILE))
                    {
                        // Only a change in column `7 + j`, the protocol choice on a file row,
                        // resets the limits on that row's URL, path, username and password cells.
                        if (e.ColumnIndex == 7 + j)
                        {
                            MachineGroupInfo mgti = _sInfo.GetMachineGroup(_addrList.MachineId);

                            AddressData.AddressType tp;

                            // The protocol text picks the index into the machine group's
                            // per-protocol arrays. Unknown text is treated as FTP.
                            switch (((DataGridViewEx)sender)[7 + j, e.RowIndex].Value.ToString())
                            {
                                case "FTP":
                                    tp = AddressData.AddressType.FTP;
                                    break;
                                case "Windows(SMB)":
                                    tp = AddressData.AddressType.Windows;
                                    break;
                                case "NetWare(IPX)":
                                    tp = AddressData.AddressType.NetWare;
                                    break;
                                case "WebDAV":
                                    tp = AddressData.AddressType.WebDAV;
                                    break;
                                default :
                                    tp = AddressData.AddressType.FTP;
                                    break;
                            }

                            // Each dependent cell gets its `MaxInputLength` from the chosen
                            // protocol's entry. It becomes read-only when that entry's `Enable` is
                            // 0. For example, if the FTP entry of `PwdFile` has `Enable` 0, the
                            // password cell is locked for FTP.
                            DataGridViewTextBoxCell dct1 = (DataGridViewTextBoxCell)(((DataGridViewEx)sender)[5 + j, e.RowIndex]);
                            dct1.MaxInputLength = mgti.UrlFile[(int)tp].MaxLength;
                            if (mgti.UrlFile[(int)tp].Enable.Equals(0))
                            {
                                dct1.ReadOnly = true;
                            }
                            else
                            {
                                dct1.ReadOnly = false;
                            }

                            DataGridViewTextBoxCell dct2 = (DataGridViewTextBoxCell)(((DataGridViewEx)sender)[6 + j, e.RowIndex]);
                            dct2.MaxInputLength = mgti.PathFile[(int)tp].MaxLength;
                            if (mgti.PathFile[(int)tp].Enable.Equals(0))
                            {
                                dct2.ReadOnly = true;
                            }
                            else
                            {
                                dct2.ReadOnly = false;
                            }

                            DataGridViewTextBoxCell dct3 = (DataGridViewTextBoxCell)(((DataGridViewEx)sender)[8 + j, e.RowIndex]);
                            dct3.MaxInputLength = mgti.UsernameFile[(int)tp].MaxLength;
                            if (mgti.UsernameFile[(int)tp].Enable.Equals(0))
                            {
                                dct3.ReadOnly = true;
                            }
                            else
                            {
                                dct3.ReadOnly = false;
                            }

                            DataGridViewTextBoxCell dct4 = (DataGridViewTextBoxCell)(((DataGridViewEx)sender)[9 + j, e.RowIndex]);
                            dct4.MaxInputLength = mgti.PwdFile[(int)tp].MaxLength;
                            if (mgti.PwdFile[(int)tp].Enable.Equals(0))
                            {
                                dct4.ReadOnly = true;
                            }
                            else
                            {
                                dct4.ReadOnly = false;
                            }
                        }
                    }
                    // For an IP fax row, the address cell `5 + j` follows the choice in `7 + j`.
                    // The choice "URI" applies the `Uri_ip` limits; any other value applies the
                    // `Dialdata_ip` limits.
                    if (dgvMain[1, e.RowIndex].Value.ToString().Equals(KIND_IPFAX))
                    {
                        if (e.ColumnIndex == 7 + j)
                        {
                            MachineGroupInfo mgti = _sInfo.GetMachineGroup(_addrList.MachineId);
                            // This choice comes from the row. The new-address code above instead
                            // takes its flag from the global `UriFlag_ip` setting.
                            bool UriFlag = (((DataGridViewEx)sender)[7 + j, e.RowIndex].Value.ToString().
                                                    Equals("URI"));


                            DataGridViewTextBoxCell dct1 = (DataGridViewTextBoxCell)(((DataGridViewEx)sender)[5 + j, e.RowIndex]);
                            dct1.MaxInputLength = (UriFlag)?mgti.Uri_ip.MaxLength:mgti.Dialdata_ip.MaxLength;

                            if (UriFlag)
                            {
                                if (mgti.Uri_ip.Enable.Equals(0))
                                {
                                    dct1.ReadOnly = true;
                                }
                                else
                                {
                                    dct1.ReadOnly = false;
                                }
                            }
                            else
                            {
                                if (mgti.Dialdata_ip.Enable.Equals(0))
                                {
                                    dct1.ReadOnly = true;
                                }
                                else
                                {
                                    dct1.ReadOnly = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the class and method name before the generic
                // message. The grid may already hold a partly applied edit at this point.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // Pairs with the entry trace at the top. Every trace-in is matched by a trace-out,
                // whether the method returns normally, returns early or throws.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
