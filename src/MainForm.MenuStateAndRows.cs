/*
 * Sets which menu items, toolbar buttons, filter combo boxes and popup menu entries are enabled,
 * and fills the grid dgvMain with one row per entry of _addrList. The Set*Item methods read the
 * list type and feature flags of _addrList, plus a status code and an existData flag from the
 * caller. SetAddresList walks every entry and hands it to a per-kind row builder, which skips
 * entries that the kind and number filters exclude. The builders call SelectedItem.ToString() on
 * tscKind, so that combo needs a selection first, which SetToolBarItem provides when a list is
 * open.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace BelnoTo
{
    public partial class MainForm : Form
    {
        #region SetMenuItem

        //*******************************************
        // メニューの表示切替
        //*******************************************
        private void SetMenuItem(int status, bool existData)
        {
            // The status code picks the state: 0 means no address table is open and 1 means one is
            // open. Any other value assigns nothing, so every item keeps its current state. The
            // catch only rethrows, so the caller gets any exception unchanged.
            try
            {
                // With no table open, only New, Open, Exit, ToolBar, Setting and Version stay
                // usable. Every item that needs a loaded list is switched off.
                if (status.Equals(0))
                {
                    //宛先表を開いていないとき
                    mnuItemNew.Enabled = true;                          // 新規作成
                    mnuItemOpen.Enabled = true;                         // 開く
                    mnuItemClose.Enabled = false;                       // 閉じる
                    mnuItemImport.Enabled = false;                      // 取り込む
                    mnuItemSave.Enabled = false;                        // 上書き保存
                    mnuItemSaveAs.Enabled = false;                      // 名前を付けて保存
                    mnuItemCsvExport.Enabled = false;                   // 外部ファイル出力
                    mnuItemExit.Enabled = true;                         // 終了
                    mnuItemSearch.Enabled = false;                      // 宛先検索
                    mnuItemReplace.Enabled = false;                     // 宛先置換
                    mnuItemToolBar.Enabled = true;                      // ツールバー表示
                    mnuItemPersonal.Enabled = false;                    // 個人リスト設定
                    mnuItemUserGroup.Enabled = false;                   // 共有グループ設定
                    mnuItemGroup.Enabled = false;                       // グループ設定
                    mnuItemAddress.Enabled = false;                     // 宛先
                    mnuItemCheck.Enabled = false;                       // 宛先チェック
                    mnuItemSetting.Enabled = true;                      // 設定
                    mnuItemVersion.Enabled = true;                      // バージョン情報

                    // Both branches rebuild the recent-file entries, so that list is refreshed
                    // whenever the menu state is applied.
                    SetRecentFileListMenuItem();                        // 最近使ったファイル
                }
                else if (status.Equals(1))
                {
                    //宛先表を開いているとき
                    mnuItemNew.Enabled = true;                          // 新規作成
                    mnuItemOpen.Enabled = true;                         // 開く
                    mnuItemClose.Enabled = true;                        // 閉じる

                    //宛先編集モードが個人/グループが共有グループのときは、取り込むを使用出来ない
                    if (_addrList.AddrType == CommonUtil.AddressType.Personal || _addrList.AddrType == CommonUtil.AddressType.UserGroup)
                    {
                        // Personal and UserGroup lists never allow import; only the other list
                        // types do.
                        mnuItemImport.Enabled = false;
                    }
                    else
                    {
                        mnuItemImport.Enabled = true;
                    }

                    // Both conditions are needed: existData true with an empty list (GetCountAll()
                    // == 0) still disables Save, SaveAs and CSV export.
                    if (existData && 0 < _addrList.GetCountAll())
                    {
                        mnuItemSave.Enabled = true;                     // 上書き保存
                        mnuItemSaveAs.Enabled = true;                   // 名前を付けて保存
                        mnuItemCsvExport.Enabled = true;                // 外部ファイル出力
                    }
                    else
                    {
                        mnuItemSave.Enabled = false;                    // 上書き保存
                        mnuItemSaveAs.Enabled = false;                  // 名前を付けて保存
                        mnuItemCsvExport.Enabled = false;               // 外部ファイル出力
                    }

                    mnuItemExit.Enabled = true;                         // 終了

                    // When data exists but _useSearchReplace is false, neither item is assigned,
                    // so both keep their earlier state. For example, they stay false if the
                    // status-0 branch ran before.
                    if (existData && 0 < _addrList.GetCountAll())
                    {
                        if (_useSearchReplace)
                        {
                            mnuItemSearch.Enabled = true;               // 宛先検索
                            mnuItemReplace.Enabled = true;              // 宛先置換
                        }
                    }
                    else
                    {
                        mnuItemSearch.Enabled = false;                  // 宛先検索
                        mnuItemReplace.Enabled = false;                 // 宛先置換
                    }

                    mnuItemToolBar.Enabled = true;                      // ツールバー表示

                    // All three settings items are cleared first, then the switch enables at most
                    // one. This way a change of list type cannot leave the previous type's item
                    // enabled.
                    mnuItemPersonal.Enabled = false;                    // 個人リスト設定
                    mnuItemUserGroup.Enabled = false;                   // 共有グループ設定
                    mnuItemGroup.Enabled = false;                       // グループ設定

                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:           // 個人リスト編集モード
                            mnuItemPersonal.Enabled = true;             // 個人リスト設定
                            break;

                        case CommonUtil.AddressType.UserGroup:          // 共有グループ編集モード
                            mnuItemUserGroup.Enabled = true;            // 共有グループ設定
                            break;

                        default:
                            // For list types other than Personal and UserGroup, the group item
                            // follows the list's GroupEnable flag.
                            if (_addrList.GroupEnable)
                            {
                                mnuItemGroup.Enabled = true;            // グループ設定
                            }
                            else
                            {
                                mnuItemGroup.Enabled = false;           // グループ設定
                            }
                            break;
                    }

                    mnuItemAddress.Enabled = true;                      // 宛先

                    // Address check, like Save, needs existData and at least one entry.
                    if (existData && 0 < _addrList.GetCountAll())
                    {
                        mnuItemCheck.Enabled = true;                    // 宛先チェック
                    }
                    else
                    {
                        mnuItemCheck.Enabled = false;                   // 宛先チェック
                    }

                    mnuItemSetting.Enabled = true;                      // 設定
                    mnuItemVersion.Enabled = true;                      // バージョン情報

                    SetRecentFileListMenuItem();                // 最近使ったファイル
                }
            }
            catch
            {
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        #endregion

        #region SetToolBarItem

        //*******************************************
        // ツールバーのアイコン制御
        //*******************************************
        private void SetToolBarItem(int status, bool existData)
        {
            // Applies the same status codes as SetMenuItem to the toolbar buttons and to the two
            // filter combo boxes tscAddressNo and tscKind. A status other than 0 or 1 leaves them
            // untouched.
            try
            {
                // With no table open, both filter combos are disabled, so the filters cannot
                // change while there are no rows to filter.
                if (status.Equals(0))
                {
                    //宛先表を開いていないとき
                    tsbNewFile.Enabled = true;                  // 新規作成
                    tsbOpen.Enabled = true;                     // 開く
                    tsbImport.Enabled = false;                  // 取り込む
                    tsbSave.Enabled = false;                    // 保存
                    tsbPersonal.Enabled = false;                // 個人リスト設定
                    tsbUserGroup.Enabled = false;               // 共有グループ設定
                    tsbGroup.Enabled = false;                   // グループ新規追加
                    tsbNewAddress.Enabled = false;              // 宛先新規追加
                    tsbDelete.Enabled = false;                  // 宛先削除
                    tsbDetail.Enabled = false;                  // 詳細表示
                    tscAddressNo.Enabled = false;               // 宛先番号選択
                    tscKind.Enabled = false;                    // 宛先種別選択
                }
                else if (status.Equals(1))
                {
                    //宛先表を開いているとき
                    tsbNewFile.Enabled = true;                  // 新規作成
                    tsbOpen.Enabled = true;                     // 開く

                    //宛先編集モードが個人/グループが共有グループのときは、取り込むを使用出来ない
                    if (_addrList.AddrType == CommonUtil.AddressType.Personal || _addrList.AddrType == CommonUtil.AddressType.UserGroup)
                    {
                        tsbImport.Enabled = false;              // 取り込む
                    }
                    else
                    {
                        tsbImport.Enabled = true;               // 取り込む
                    }

                    // Save needs existData and a non-empty list. For example, a freshly created
                    // list with zero entries cannot be saved from the toolbar.
                    if (existData && 0 < _addrList.GetCountAll())
                    {
                        tsbSave.Enabled = true;                 // 保存
                    }
                    else
                    {
                        tsbSave.Enabled = false;                // 保存
                    }

                    // The three group buttons are reset before the switch so that only the one for
                    // the current list type can end up enabled.
                    tsbPersonal.Enabled = false;                // 個人リスト設定
                    tsbUserGroup.Enabled = false;               // 共有グループ設定
                    tsbGroup.Enabled = false;                   // グループ新規追加

                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:   // 個人リスト編集モード
                            tsbPersonal.Enabled = true;         // 個人リスト設定
                            break;

                        case CommonUtil.AddressType.UserGroup:  // 共有グループ編集モード
                            tsbUserGroup.Enabled = true;        // 共有グループ設定
                            break;

                        default:
                            if (_addrList.GroupEnable)
                            {
                                tsbGroup.Enabled = true;        // グループ新規追加
                            }
                            else
                            {
                                tsbGroup.Enabled = false;       // グループ新規追加
                            }
                            break;

                    }

                    // New address is enabled whenever a table is open, even when it is empty, so
                    // the first entry can be created.
                    tsbNewAddress.Enabled = true;               // 宛先新規追加

                    // Delete and Detail act on existing rows, so both require at least one entry.
                    if (existData && 0 < _addrList.GetCountAll())
                    {
                        tsbDelete.Enabled = true;               // 宛先削除
                        tsbDetail.Enabled = true;               // 詳細表示
                    }
                    else
                    {
                        tsbDelete.Enabled = false;              // 宛先削除
                        tsbDetail.Enabled = false;              // 詳細表示
                    }

                    // The address-number filter is disabled only for OneTouch lists. Other list
                    // types can choose a number.
                    if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                    {
                        tscAddressNo.Enabled = false;           // 宛先番号選択
                    }
                    else
                    {
                        tscAddressNo.Enabled = true;            // 宛先番号選択
                    }

                    tscKind.Enabled = true;                     // 宛先種別選択

                    //宛先番号コンボボックスの１行目に空白を表示する
                    if (tscAddressNo.SelectedIndex < 1)
                    {
                        tscAddressNo.SelectedIndex = 0;         // 宛先番号選択
                    }

                    //宛先種別コンボボックスの１行目に空白を表示する
                    if (tscKind.SelectedIndex < 1)
                    {
                        tscKind.SelectedIndex = 0;              // 宛先種別選択
                    }
                }
            }
            catch
            {
                // The exception is rethrown as is; nothing is logged here.
                throw;
            }
        }
        #endregion

        #region SetContextMenuItem

        //*******************************************
        // Popupメニューの表示切替
        //*******************************************
        private void SetContextMenuItem(bool existData)
        {
            // Sets the popup menu from the feature flags of _addrList and from existData alone;
            // there is no status code. _addrList must therefore be loaded before this is called.
            try
            {
                // Each item is first forced off and then switched on only for its own list type.
                // The personal-group item is on only in Personal mode.
                tsNewPersonalGroup.Enabled = false;                                 // 新規グループ作成 - 個人リスト
                if (_addrList.AddrType == CommonUtil.AddressType.Personal)          // 個人リスト編集モード
                {
                    tsNewPersonalGroup.Enabled = true;                              // 新規グループ作成 - 個人リスト
                }

                // The shared-group item is on only in UserGroup mode.
                tsNewUserGroup.Enabled = false;                                     // 新規グループ作成 - 共有グループ
                if (_addrList.AddrType == CommonUtil.AddressType.UserGroup)         // 共有グループ編集モード
                {
                    tsNewUserGroup.Enabled = true;                                  // 新規グループ作成 - 共有グループ
                }

                //宛先編集モードが個人/グループが共有グループのときは、グループはなしにする
                if (_addrList.AddrType == CommonUtil.AddressType.Personal || _addrList.AddrType == CommonUtil.AddressType.UserGroup)
                {
                    tsNewGroup.Enabled = false;
                }
                else
                {
                    if (_addrList.GroupEnable)
                    {
                        tsNewGroup.Enabled = true;                                  // 新規グループ作成
                    }
                    else
                    {
                        tsNewGroup.Enabled = false;
                    }
                }

                // E-mail, IFax and File entries follow boolean flags on the list.
                if (_addrList.EmailEnable)
                {
                    tsEmail.Enabled = true;                                         // E-mail
                }
                else
                {
                    tsEmail.Enabled = false;
                }

                if (_addrList.IfaxEnable)
                {
                    tsIFax.Enabled = true;                                          // IFax
                }
                else
                {
                    tsIFax.Enabled = false;
                }

                // FaxEnable and IpfaxEnable are numeric rather than boolean: any non-zero value
                // enables the item, and only 0 disables it.
                if (!_addrList.FaxEnable.Equals(0))
                {
                    tsFax.Enabled = true;                                           // Fax
                }
                else
                {
                    tsFax.Enabled = false;
                }

                if (!_addrList.IpfaxEnable.Equals(0))
                {
                    tsIPFax.Enabled = true;                                         // IP-FAX
                }
                else
                {
                    tsIPFax.Enabled = false;
                }
                // File transfer follows the FileEnable flag, like E-mail and IFax.
                if (_addrList.FileEnable)
                {
                    tsFile.Enabled = true;                                          // ファイル転送
                }
                else
                {
                    tsFile.Enabled = false;
                }

                // Delete and Details need existData and at least one entry, matching the toolbar
                // rule.
                if (existData && 0 < _addrList.GetCountAll())
                {
                    tsAddressDel.Enabled = true;                                    // 削除
                    tsDetails.Enabled = true;                                       // 詳細
                }
                else
                {
                    tsAddressDel.Enabled = false;                                   // 削除
                    tsDetails.Enabled = false;                                      // 詳細
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region SetAddresList - 宛先リストに宛先を追加

        //********************************************
        //  宛先リストに宛先を追加
        //********************************************
        private void SetAddresList()
        {
            // Rebuilds the grid contents by visiting each entry from index 0 to the count read at
            // loop start. Each entry is passed to the row builder for its exact kind.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                // GetCountAll() is evaluated once in the initializer. The loop bound stays fixed
                // even if a builder changes the list while it runs.
                for (int num = _addrList.GetCountAll(), i = 0; i < num; i++)
                {
                    // GetType().Equals matches the exact runtime type, so an object of a derived
                    // class matches none of these branches. Each entry matches at most one branch.
                    // An entry of an unlisted type produces no row.
                    if (_addrList.GetAddress(i).GetType().Equals(typeof(EMailAddress)))
                    {
                        EMailAddress email = (EMailAddress)_addrList.GetAddress(i);
                        // The entry's Subdbid is passed as addrNo, which drives the number filter
                        // and the table label. rowNo -1 tells the builder to append a new row.
                        SetAddressListEmail(email, i, email.Subdbid, -1);
                    }

                    if (_addrList.GetAddress(i).GetType().Equals(typeof(IFaxAddress)))
                    {
                        IFaxAddress ifax = (IFaxAddress)_addrList.GetAddress(i);
                        SetAddressListIfax(ifax, i, ifax.Subdbid, -1);
                    }

                    if (_addrList.GetAddress(i).GetType().Equals(typeof(FaxAddress)))
                    {
                        FaxAddress fax = (FaxAddress)_addrList.GetAddress(i);
                        SetAddressListFax(fax, i, fax.Subdbid, -1);
                    }

                    if (_addrList.GetAddress(i).GetType().Equals(typeof(IPFaxAddress)))
                    {
                        IPFaxAddress ipfax = (IPFaxAddress)_addrList.GetAddress(i);
                        SetAddressListIPFax(ipfax, i, ipfax.Subdbid, -1);
                    }

                    if (_addrList.GetAddress(i).GetType().Equals(typeof(FileAddress)))
                    {
                        FileAddress file = (FileAddress)_addrList.GetAddress(i);
                        SetAddressListFile(file, i, file.Subdbid, -1);
                    }

                    if (_addrList.GetAddress(i).GetType().Equals(typeof(GroupAddress)))
                    {
                        GroupAddress group = (GroupAddress)_addrList.GetAddress(i);
                        SetAddressListGroup(group, i, group.Subdbid, -1);
                    }

                    if (_addrList.GetAddress(i).GetType().Equals(typeof(PersonalGroupAddress)))
                    {
                        PersonalGroupAddress pgroup = (PersonalGroupAddress)_addrList.GetAddress(i);
                        SetAddressListPersonalGroup(pgroup, i, pgroup.Subdbid, -1);
                    }

                    if (_addrList.GetAddress(i).GetType().Equals(typeof(UserGroupAddress)))
                    {
                        UserGroupAddress ugroup = (UserGroupAddress)_addrList.GetAddress(i);
                        SetAddressListUserGroup(ugroup, i, ugroup.Subdbid, -1);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the loop. Rows already appended stay in the grid, and the
                // error is logged and shown with message id 9999.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                //致命的なエラー発生
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // The exit trace is written on every path, including after an exception.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }



        /// <summary>
        /// Builds or refreshes one grid row for an e-mail entry. A negative rowNo creates a new row
        /// appended at the end; otherwise the row at that index is overwritten in place. The method
        /// can also change email.Dn. It catches its own exceptions, so the caller never sees them.
        /// </summary>
        private void SetAddressListEmail(EMailAddress email, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                
                //宛先種別 : "E-mail" 以外
                if (!tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !tscKind.SelectedItem.ToString().Equals(KIND_EMAIL))
                {
                    return;
                }

                //宛先番号「全て」以外
                if (!tscAddressNo.SelectedIndex.Equals(0))
                {
                    //指定した宛先番号以外
                    if (!tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // OneTouch grids have the short name in column 5, so every kind-specific column
                // moves right by one. For example, the mail address goes to column 6 instead of 5.
                int i = 0;
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    i = 1;
                }

                // The machine-group settings for the list's MachineId supply the input length and
                // enable state for the mail-address cell.
                MachineGroupInfo mgroup = _sInfo.GetMachineGroup(_addrList.MachineId);

                DataGridViewRow row = new DataGridViewRow();
                // A new row gets its cells from dgvMain's column layout. A reused row is the
                // grid's own row, so every assignment below changes what is displayed directly.
                if (rowNo < 0)
                {
                    row.CreateCells(this.dgvMain);
                }
                else
                {
                    row = this.dgvMain.Rows[rowNo];
                }

                string Dn;
                string serialNo;

                //ワンタッチ宛先または、Dn=nullの時に使用可能Dn番号を探す
                if ((_addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(email.Dn)) ||
                    (_addrList.AddrType != CommonUtil.AddressType.OneTouch && (string.IsNullOrEmpty(email.Dn) || _addrList.GetAddressCountFromDn(email.Dn) >= 2)))
                {
                    Dn = "";
                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            // Personal and UserGroup lists ask GetFreeDn2 with their own
                            // serial-number constant. Other list types use GetFreeDn.
                            serialNo = (_addrList.AddrType == CommonUtil.AddressType.Personal) ? CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString() : CommonUtil.SERIALNUMBER_USERGROUP.ToString();
                            Dn = _addrList.GetFreeDn2(serialNo);
                            break;

                        default:
                            // In the default branch, Dn is set to "1" before GetFreeDn runs. If
                            // GetFreeDn returns an empty string, the entry keeps "1".
                            email.Dn = "1";
                            Dn = _addrList.GetFreeDn();
                            break;
                    }
                    // Only a non-empty result is stored. It is passed to LockDn right away, before
                    // the next entry asks for a free number.
                    if(!string.IsNullOrEmpty(Dn))
                    {
                        email.Dn = Dn;
                        _addrList.LockDn(email.Dn);
                    }
                }

                // Column 1 holds the kind label. Column 2 holds the table label chosen below by
                // list type.
                row.Cells[1].Value = KIND_EMAIL;

                //宛先データ No.xx の表示先変更
                if (_addrList.AddrType == CommonUtil.AddressType.Standard)
                {
                    // For Standard lists, an addrNo ending in "11" gets the admin label. Any other
                    // gets "宛先表" followed by the number, for example "4" gives "宛先表4". Note that
                    // "111" also ends in "11".
                    if (!addrNo.EndsWith("11"))                                         // 管理者用グループ以外
                    {
                        row.Cells[2].Value = "宛先表" + addrNo.ToString();
                    }
                    else                                                                // 管理者用グループ
                    {
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_TEXT_ADMIN;
                    }
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)         // ワンタッチ
                {
                    StringBuilder sbOneTouch = new StringBuilder();
                    // When the list was opened as OneTouch and _ht maps this Dn, the mapped value
                    // is used both for the label and as the new Dn. For example, a mapping
                    // "12"→"3" shows "ﾜﾝﾀｯﾁ003" and sets Dn to "3".
                    if (_openAsOneTouch && _ht[email.Dn] != null)
                    {
                        sbOneTouch.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(_ht[email.Dn].ToString()));
                        email.Dn = _ht[email.Dn].ToString();
                    }
                    else
                    {
                        // Without a mapping, Dn itself is padded to three digits, so "7" becomes
                        // "ﾜﾝﾀｯﾁ007". A non-numeric Dn makes int.Parse throw, which lands in the
                        // catch, and no new row is added.
                        sbOneTouch.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(email.Dn));
                    }
                    row.Cells[2].Value = sbOneTouch.ToString();

                    // Only OneTouch rows fill column 5 with the short name. This is the column
                    // that the offset i skips.
                    row.Cells[5].Value = email.Cnshort;
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.Personal)         // 個人リスト
                {
                    row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + addrNo.ToString();
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.UserGroup)        // 共有グループ
                {
                    row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_USERGROUP + addrNo.ToString();
                }

                // Dn is written after any reassignment or OneTouch remapping, so the grid shows
                // the final number.
                row.Cells[0].Value = email.Dn;
                row.Cells[3].Value = email.Cn;
                row.Cells[4].Value = email.Cnread;

                // Only the all-kinds view applies the machine limits to the mail cell. The cast
                // assumes that column holds text-box cells.
                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))               // 宛先種別 : "全て"
                {
                    row.Cells[5 + i].Value = email.MailAddress;
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + i];
                    cell.MaxInputLength = mgroup.Mailaddress.MaxLength;
                    // Enable equal to 0 makes the cell read-only. Nothing in this method sets
                    // ReadOnly back to false on a reused row.
                    if (mgroup.Mailaddress.Enable.Equals(0))
                    {
                        cell.ReadOnly = true;
                    }
                }
                else                                                                // その他
                {
                    row.Cells[5 + i].Value = email.MailAddress;
                }

                // The access-code column exists only outside OneTouch lists, and only when the
                // list's AccesscodeEnable is set.
                if (_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable)
                {
                    // With no current cell, or with kind index 0, the code is stored straight into
                    // the cell value.
                    if (this.dgvMain.CurrentCell == null || tscKind.SelectedIndex.Equals(0))
                    {
                        row.Cells[6 + i].Value = email.Accesscode;
                    }
                    else if (row.Index > -1)
                    {
                        // The value goes through the editing control: the target cell becomes
                        // current, edit mode starts, and the control's text is replaced.
                        dgvMain.CurrentCell = row.Cells[6 + i];
                        dgvMain.BeginEdit(true);
                        dgvMain.EditingControl.Text = email.Accesscode;
                        // _noChange is set to true right after the edited text is written.
                        this._noChange = true;
                        // Moving the current cell back to column 1 ends the edit on the
                        // access-code cell.
                        dgvMain.CurrentCell = row.Cells[1];
                    }
                    else
                    {
                        // A row that is not yet in the grid gets the access code as a plain cell
                        // value.
                        row.Cells[6 + i].Value = email.Accesscode;
                    }
                }

                // Only new rows are added, after all their cells are filled. Reused rows are
                // already in the grid.
                if (rowNo < 0)
                {
                    this.dgvMain.Rows.Add(row);
                }
            }
            catch (Exception e)
            {
                // On failure the error is logged and message 9999 is shown. A new row is dropped,
                // while a reused row may keep a partial update, and any Dn change or LockDn call
                // already made stays.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                //致命的なエラー発生
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // The exit trace is written whether the row was built, skipped or failed.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Follows the e-mail builder for IFax entries: the same filters, Dn assignment, labels and
        /// new-or-reused row handling. The column layout after column 4 depends on whether all
        /// kinds are shown.
        /// </summary>
        private void SetAddressListIfax(IFaxAddress ifax, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                //宛先種別 : "IFax" 以外
                if (!tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !tscKind.SelectedItem.ToString().Equals(KIND_IFAX))
                {
                    return;
                }

                //宛先番号「全て」以外
                if (!tscAddressNo.SelectedIndex.Equals(0))
                {
                    //指定した宛先番号以外
                    if (!tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // This is the same one-column shift for OneTouch grids, caused by the short-name
                // column.
                int i = 0;
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    i = 1;
                }

                MachineGroupInfo mgroup = _sInfo.GetMachineGroup(_addrList.MachineId);

                DataGridViewRow row = new DataGridViewRow();
                // A negative rowNo builds fresh cells; otherwise the existing grid row is edited
                // in place.
                if (rowNo < 0)
                {
                    row.CreateCells(this.dgvMain);
                }
                else
                {
                    row = this.dgvMain.Rows[rowNo];
                }

                string Dn;
                string serialNo;

                //ワンタッチ宛先または、Dn=nullの時に使用可能Dn番号を探す
                if ((_addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(ifax.Dn)) ||
                    (_addrList.AddrType != CommonUtil.AddressType.OneTouch && (string.IsNullOrEmpty(ifax.Dn) || _addrList.GetAddressCountFromDn(ifax.Dn) >= 2)))
                {
                    Dn = "";
                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            serialNo = (_addrList.AddrType == CommonUtil.AddressType.Personal) ? CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString() : CommonUtil.SERIALNUMBER_USERGROUP.ToString();
                            Dn = _addrList.GetFreeDn2(serialNo);
                            break;

                        default:
                            // As for e-mail, non-personal lists start from "1" and keep it if
                            // GetFreeDn returns an empty string.
                            ifax.Dn = "1";
                            Dn = _addrList.GetFreeDn();
                            break;
                    }
                    // A non-empty free number is stored and passed to LockDn before the next entry
                    // is processed.
                    if (!string.IsNullOrEmpty(Dn))
                    {
                        ifax.Dn = Dn;
                        _addrList.LockDn(ifax.Dn);
                    }
                }

                row.Cells[1].Value = KIND_IFAX;

                //宛先データ No.xx の表示先変更
                if (_addrList.AddrType == CommonUtil.AddressType.Standard)
                {
                    // Standard-list labels use the same "11" suffix rule to pick the admin text.
                    if (!addrNo.EndsWith("11"))                                         // 管理者用グループ以外
                    {
                        row.Cells[2].Value = "宛先表" + addrNo.ToString();
                    }
                    else                                                                // 管理者用グループ
                    {
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_TEXT_ADMIN;
                    }
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)         // ワンタッチ
                {
                    StringBuilder sbOneTouch = new StringBuilder();
                    // The OneTouch label and Dn follow the _ht mapping when the list was opened as
                    // OneTouch. A non-numeric value throws in int.Parse and is caught below.
                    if (_openAsOneTouch && _ht[ifax.Dn] != null)
                    {
                        sbOneTouch.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(_ht[ifax.Dn].ToString()));
                        ifax.Dn = _ht[ifax.Dn].ToString();
                    }
                    else
                    {
                        sbOneTouch.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(ifax.Dn));
                    }
                    row.Cells[2].Value = sbOneTouch.ToString();
                    row.Cells[5].Value = ifax.Cnshort;
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.Personal)         // 個人リスト
                {
                    row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + addrNo.ToString();
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.UserGroup)        // 共有グループ
                {
                    row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_USERGROUP + addrNo.ToString();
                }

                // The final Dn, name and reading always go to columns 0, 3 and 4.
                row.Cells[0].Value = ifax.Dn;
                row.Cells[3].Value = ifax.Cn;
                row.Cells[4].Value = ifax.Cnread;

                // In the all-kinds view, only the mail address and optionally the access code are
                // shown. The IFax mail limits from the machine group apply to that cell.
                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))               // 宛先種別 : "全て"
                {
                    row.Cells[5 + i].Value = ifax.MailAddress;
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + i];
                    cell.MaxInputLength = mgroup.MailaddressIfax.MaxLength;
                    if (mgroup.MailaddressIfax.Enable.Equals(0))
                    {
                        cell.ReadOnly = true;
                    }
                    // The access code goes to column 6+i. Unlike the e-mail builder, this branch
                    // has no row.Index check: whenever a current cell exists and the kind index is
                    // non-zero, it writes through the editing control.
                    if (_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable)
                    {
                        if (this.dgvMain.CurrentCell == null || tscKind.SelectedIndex.Equals(0))
                        {
                            row.Cells[6 + i].Value = ifax.Accesscode;
                        }
                        else
                        {
                            dgvMain.CurrentCell = row.Cells[6 + i];
                            dgvMain.BeginEdit(true);
                            dgvMain.EditingControl.Text = ifax.Accesscode;
                            this._noChange = true;
                            dgvMain.CurrentCell = row.Cells[1];
                        }
                    }
                }
                else                                                                // その他
                {
                    // The IFax-only view adds the two Transsvcstr values in columns 6+i and 7+i,
                    // which moves the access code to column 8+i.
                    row.Cells[5 + i].Value = ifax.MailAddress;
                    row.Cells[6 + i].Value = ifax.Transsvcstr1;
                    row.Cells[7 + i].Value = ifax.Transsvcstr2;
                    if (_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable)
                    {
                        row.Cells[8 + i].Value = ifax.Accesscode;
                    }
                }

                // New rows are appended only after every cell is set.
                if (rowNo < 0)
                {
                    this.dgvMain.Rows.Add(row);
                }
            }
            catch (Exception e)
            {
                // Errors are logged and shown as message 9999. A new row is discarded, but Dn
                // changes stay.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                //致命的なエラー発生
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Follows the e-mail builder for fax entries. The dial number takes the address column,
        /// and the fax-only view adds subaddress, password, start speed and communication mode.
        /// </summary>
        private void SetAddressListFax(FaxAddress fax, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                //宛先種別 : "Fax" 以外
                if (!tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !tscKind.SelectedItem.ToString().Equals(KIND_FAX))
                {
                    return;
                }

                //宛先番号「全て」以外
                if (!tscAddressNo.SelectedIndex.Equals(0))
                {
                    //指定した宛先番号以外
                    if (!tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // The OneTouch offset applies here too. In a OneTouch grid, the dial number lands
                // in column 6.
                int i = 0;
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)
                {
                    i = 1;
                }

                MachineGroupInfo mgroup = _sInfo.GetMachineGroup(_addrList.MachineId);

                DataGridViewRow row = new DataGridViewRow();
                // A negative rowNo builds new cells; otherwise the grid row at rowNo is updated
                // directly.
                if (rowNo < 0)
                {
                    row.CreateCells(this.dgvMain);
                }
                else
                {
                    row = this.dgvMain.Rows[rowNo];
                }

                string Dn;
                string serialNo;

                //ワンタッチ宛先または、Dn=nullの時に使用可能Dn番号を探す
                if ((_addrList.AddrType == CommonUtil.AddressType.OneTouch && string.IsNullOrEmpty(fax.Dn)) ||
                    (_addrList.AddrType != CommonUtil.AddressType.OneTouch && (string.IsNullOrEmpty(fax.Dn) || _addrList.GetAddressCountFromDn(fax.Dn) >= 2)))
                {
                    Dn = "";
                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Personal:
                        case CommonUtil.AddressType.UserGroup:
                            serialNo = (_addrList.AddrType == CommonUtil.AddressType.Personal) ? CommonUtil.SERIALNUMBER_PERSONALGROUP.ToString() : CommonUtil.SERIALNUMBER_USERGROUP.ToString();
                            Dn = _addrList.GetFreeDn2(serialNo);
                            break;

                        default:
                            // Non-personal lists start from "1" and keep it if no free number
                            // comes back.
                            fax.Dn = "1";
                            Dn = _addrList.GetFreeDn();
                            break;
                    }
                    // Only a non-empty free number replaces Dn and is passed to LockDn.
                    if (!string.IsNullOrEmpty(Dn))
                    {
                        fax.Dn = Dn;
                        _addrList.LockDn(fax.Dn);
                    }
                }

                row.Cells[1].Value = KIND_FAX;

                //宛先データ No.xx の表示先変更
                if (_addrList.AddrType == CommonUtil.AddressType.Standard)
                {
                    // Standard-list labels use the "11" suffix rule: "11" gives the admin text,
                    // "2" gives "宛先表2".
                    if (!addrNo.EndsWith("11"))                                         // 管理者用グループ以外
                    {
                        row.Cells[2].Value = "宛先表" + addrNo.ToString();
                    }
                    else                                                                // 管理者用グループ
                    {
                        row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_TEXT_ADMIN;
                    }
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.OneTouch)         // ワンタッチ
                {
                    StringBuilder sbOneTouch = new StringBuilder();
                    // A OneTouch Dn is remapped through _ht when opened as OneTouch. For example,
                    // "5" with no mapping shows "ﾜﾝﾀｯﾁ005".
                    if (_openAsOneTouch && _ht[fax.Dn] != null)
                    {
                        sbOneTouch.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(_ht[fax.Dn].ToString()));
                        fax.Dn = _ht[fax.Dn].ToString();
                    }
                    else
                    {
                        sbOneTouch.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", int.Parse(fax.Dn));
                    }
                    row.Cells[2].Value = sbOneTouch.ToString();
                    row.Cells[5].Value = fax.Cnshort;
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.Personal)         // 個人リスト
                {
                    row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_PERSONALGROUP + addrNo.ToString();
                }
                else if (_addrList.AddrType == CommonUtil.AddressType.UserGroup)        // 共有グループ
                {
                    row.Cells[2].Value = CommonUtil.ADDRESSLISTNO_USERGROUP + addrNo.ToString();
                }

                // Columns 0, 3 and 4 hold the final Dn, name and reading for every list type.
                row.Cells[0].Value = fax.Dn;
                row.Cells[3].Value = fax.Cn;
                row.Cells[4].Value = fax.Cnread;

                // In the all-kinds view, the dial-number cell gets the Dialdata limits from the
                // machine group and becomes read-only when they are disabled.
                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))               // 宛先種別 : "全て"
                {
                    row.Cells[5 + i].Value = fax.Dialdata;
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[5 + i];
                    cell.MaxInputLength = mgroup.Dialdata.MaxLength;
                    if (mgroup.Dialdata.Enable.Equals(0))
                    {
                        cell.ReadOnly = true;
                    }
                    // The access code sits at column 6+i in the all-kinds view. With a current
                    // cell and a non-zero kind index, it is written through the editing control,
                    // with no row.Index check.
                    if (_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable)
                    {
                        if (this.dgvMain.CurrentCell == null || tscKind.SelectedIndex.Equals(0))
                        {
                            row.Cells[6 + i].Value = fax.Accesscode;
                        }
                        else
                        {
                            dgvMain.CurrentCell = row.Cells[6 + i];
                            dgvMain.BeginEdit(true);
                            dgvMain.EditingControl.Text = fax.Accesscode;
                            this._noChange = true;
                            dgvMain.CurrentCell = row.Cells[1];
                        }
                    }
                }
                else                                                                // その他
                {
                    // The fax-only view fills columns 6+i to 9+i with subaddress, password, start
                    // speed and mode. The speed gets a "bps" suffix, so "14400" shows as
                    // "14400bps".
                    row.Cells[5 + i].Value = fax.Dialdata;
                    row.Cells[6 + i].Value = fax.Sub;
                    row.Cells[7 + i].Value = fax.Pwd;
                    row.Cells[8 + i].Value = fax.Txstartspeed + "bps";

                    string strCommode = "";
                    // Only the four known mode codes get a label. Any other value, including null,
                    // leaves the cell as an empty string.
                    switch (fax.Commode)
                    {
                        case "domestic":
                            strCommode = "国内送信";
                            break;
                        case "international1":
                            strCommode = "国際送信1";
                            break;
                        case "international2":
                            strCommode = "国際送信2";
                            break;
                        case "international3":
                            strCommode = "国際送信3";
                            break;
                    }
                    row.Cells[9 + i].Value = strCommode;
                    // In the fax-only view the access code moves to column 10+i, which is 11 in a
                    // OneTouch grid.
                    if (_addrList.AddrType != CommonUtil.AddressType.OneTouch && _addrList.AccesscodeEnable)
                    {
                        row.Cells[10 + i].Value = fax.Accesscode;
                    }
                }
                // Only a freshly built row is appended; a reused row already belongs to the grid.
                if (rowNo < 0)
                {
                    this.dgvMain.Rows.Add(row);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a non-numeric OneTouch Dn, is logged and shown as message
                // 9999 instead of reaching SetAddresList.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

                //致命的なエラー発生
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // The exit trace is written on every path out of the builder.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion        
    }
}
