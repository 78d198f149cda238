/*
 * Holds the handlers and helpers of the main address grid, dgvMain. Deleting works in two steps.
 * tsbDelete_Click sets _deleteDn to each selected row's DN and removes the row. The grid then
 * raises dgvMain_RowsRemoved, which uses that DN to drop the address from the list and from every
 * group's members, then rewrites the member counts shown. The undo record (m_pUndo, m_undoVal) is
 * filled by changePUndo and dropped by clearPUndo, and both switch the undo menu and button. The
 * other handlers keep toolbar heights, the context menu, edit shortcut keys and button states in
 * step with the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 削除中の宛先のDN(削除ボタンで消した行のDN、dgvMain_RowsRemoved が宛先リストから削除する)
        /// </summary>
        private string _deleteDn;

        /// <summary>
        /// 「元に戻す」の対象セルを記録する(置換で変更したセル)
        /// </summary>
        /// <param name="col">列インデックス</param>
        /// <param name="row">行インデックス</param>
        public void changePUndo(int col, int row)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 最初の変更で選択セル数分の配列を確保する。(0,0)の要素が空き
                if (m_pUndo == null)
                {
                    // The array is sized once, by the number of selected cells at the first call;
                    // for example, three selected cells give three slots. Later calls reuse it
                    // until clearPUndo sets it back to null.
                    m_pUndo = new Point[GetSelectedCell()];
                }
                for (int i = 0; i < m_pUndo.Length; i++)
                {
                    // A slot still holding its default (0,0) counts as free. Each call fills the
                    // first free slot and stops, so positions are stored in call order.
                    if (m_pUndo[i].X.Equals(0) && m_pUndo[i].Y.Equals(0))
                    {
                        m_pUndo[i] = new Point(col, row);
                        break;
                    }
                }

                //「元に戻す」メニュー有効
                mnuItemBack.Enabled = true;
                tsUndo.Enabled = true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Helpers log and rethrow, so the calling handler decides how the error is
                // reported.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>ツールバーの起動時の高さ</summary>
        private int _toolBarHeight;

        /// <summary>
        /// 上部のツールバー領域をメニューと表示中のツールバーの行の高さに合わせる
        /// (Mono のツールバー領域は行が二つでも一行分の高さにしかならない)
        /// </summary>
        private void FitTopToolStripPanel()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Mono は非表示のツールバーの高さも行の高さに数えるため、非表示のツールバーは高さ 0 にし、
                // 表示する時は起動時の高さに戻す
                if (_toolBarHeight == 0)
                {
                    // The height is taken once, at the first call, as the taller of the two bars;
                    // for example, 25 and 27 give 27. Later calls reuse it, so a bar set to 0
                    // below never shrinks the stored value.
                    _toolBarHeight = Math.Max(toolMain.Height, toolAddress.Height);
                }
                toolMain.Height = mnuItemMainToolBar.Checked ? _toolBarHeight : 0;
                toolAddress.Height = mnuItemAddressToolBar.Checked ? _toolBarHeight : 0;
                // AutoSize is turned off first; otherwise the panel would size itself and override
                // the height set next.
                toolStripContainer1.TopToolStripPanel.AutoSize = false;
                // The panel height is the menu height plus the taller visible bar. For example, a
                // menu of 24 and one shown bar of 27 give 51, and with both bars hidden it is just
                // the menu height.
                toolStripContainer1.TopToolStripPanel.Height = mnuMain.Height + Math.Max(toolMain.Height, toolAddress.Height);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 「元に戻す」の記録を消去する
        /// </summary>
        public void clearPUndo()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Positions and stored values are dropped together, so the next changePUndo
                // allocates a fresh array sized to the selection at that time.
                m_pUndo = null;
                m_undoVal = null;

                //「元に戻す」メニュー無効
                mnuItemBack.Enabled = false;
                tsUndo.Enabled = false;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 削除ボタン・宛先を削除メニューのClick処理
        /// 選択セルのある行の宛先を、確認の後グリッドから削除する(宛先リストからは dgvMain_RowsRemoved で削除)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //入力値確定
                dgvMain.EndEdit();

                // 削除する行(追加行とDNのない行を除く)
                List<int> rows = new List<int>();
                // A row with several selected cells is collected only once; for example, cells in
                // rows 4, 4 and 7 give [4, 7].
                foreach (DataGridViewCell cell in dgvMain.SelectedCells)
                {
                    if (!dgvMain.Rows[cell.RowIndex].IsNewRow && dgvMain[0, cell.RowIndex].Value != null && !rows.Contains(cell.RowIndex))
                    {
                        rows.Add(cell.RowIndex);
                    }
                }
                // When nothing deletable is selected, the user is not even asked to confirm.
                if (rows.Count < 1)
                {
                    return;
                }

                //削除しますか？
                if (!Message.ShowMessageDlg("1001").Equals(DialogResult.Yes))
                {
                    return;
                }

                // 下の行から削除する
                rows.Sort();
                // Rows are removed from the bottom up so the indexes still to come stay valid.
                // With [7, 4], row 4 is untouched when row 7 goes, whereas going top-down would
                // shift 7 to 6.
                rows.Reverse();
                foreach (int row in rows)
                {
                    // The DN is stored before each RemoveAt because the grid raises RowsRemoved
                    // during the removal and that handler reads it. _noDelete is cleared so the
                    // handler does not skip the list update.
                    _deleteDn = dgvMain[0, row].Value.ToString();
                    _noDelete = false;
                    dgvMain.Rows.RemoveAt(row);
                }
                // After the loop, any row removal that does not come from here finds _deleteDn
                // null and leaves the address list alone.
                _deleteDn = null;

                // 行位置が変わるため「元に戻す」は消去する
                clearPUndo();
                EditMode();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Handlers catch everything, log it and show 9999, so the grid stays in whatever
                // state it had reached when the error occurred.
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 詳細ボタン・宛先の詳細メニュー・ダブルクリックの処理(選択行の宛先のダイアログを開く)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void tsbDetail_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //入力値確定
                dgvMain.EndEdit();

                // 変更前の宛先表番号(ダイアログの結果を行へ書き戻す時、同じ宛先表番号を変更と見なさないため。
                // Mono のグリッドは同じ値でも別の文字列を書くと CellValueChanged を発生させる)
                if (dgvMain.CurrentCell != null && dgvMain[2, dgvMain.CurrentCell.RowIndex].Value != null)
                {
                    // With no current cell, or a null value in column 2, m_oldAddrNo keeps
                    // whatever it held before.
                    m_oldAddrNo = dgvMain[2, dgvMain.CurrentCell.RowIndex].Value.ToString();
                }

                GetShowDlg();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// グリッドの行削除時の処理
        /// 画面の再表示など、プログラムによる削除(_noDelete)以外は、その行の宛先を宛先リストとグループのメンバーから削除する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvMain_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Removals made while _noDelete is set, or with no DN pending, such as rows
                // cleared for a redisplay, return here with the address list unchanged.
                if (_noDelete || _deleteDn == null)
                {
                    return;
                }

                // A DN no longer found in the list gives null and ends the handler with nothing
                // changed.
                Address addr = _addrList.GetAddressFromDn(_deleteDn);
                if (addr == null)
                {
                    return;
                }
                // グループの行のメンバー数の列(ワンタッチ宛先表は一列右)
                int col = _addrList.AddrType == CommonUtil.AddressType.OneTouch ? 6 : 5;
                // Every entry in the list is tried as a container, including the address being
                // removed, which stays in the list until the end. count stays -1 for any entry
                // that is not one of the three group types, and that skips the grid update.
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address container = _addrList.GetAddress(i);
                    int count = -1;
                    if (container.GetType().Equals(typeof(GroupAddress)))
                    {
                        GroupAddress group = (GroupAddress)container;
                        group.RemoveMember(addr);
                        // 転送先ボックスもメンバー一件と数える(SetAddressListGroup と同じ)
                        count = group.GetMember().Count + (string.IsNullOrEmpty(group.Localbox) ? 0 : 1);
                    }
                    else if (container.GetType().Equals(typeof(PersonalGroupAddress)))
                    {
                        ((PersonalGroupAddress)container).RemoveMember(addr);
                        count = ((PersonalGroupAddress)container).GetMember().Count;
                    }
                    else if (container.GetType().Equals(typeof(UserGroupAddress)))
                    {
                        ((UserGroupAddress)container).RemoveMember(addr);
                        count = ((UserGroupAddress)container).GetMember().Count;
                    }
                    // グループの行のメンバー数を表示し直す
                    for (int k = 0; 0 <= count && k < dgvMain.RowCount; k++)
                    {
                        // Only the group's own row, matched by DN, is rewritten, and only when its
                        // shown count differs; for example, a group going from 3 members to 2 gets
                        // "2". Both tests compare the cell's object value with a string, so a cell
                        // holding a non-string never matches. _noChange is set just before each
                        // write.
                        if (container.Dn.Equals(dgvMain[0, k].Value) && !count.ToString().Equals(dgvMain[col, k].Value))
                        {
                            _noChange = true;
                            dgvMain[col, k].Value = count.ToString();
                        }
                    }
                }
                // The address leaves the list only after every group has dropped it.
                _addrList.RemoveAdress(addr);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// グリッドのセルクリック時の処理(右クリックでセルを選択し、コンテキストメニューを表示する)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Only right clicks on real cells go on; header cells report index -1 and are
                // ignored.
                if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // 選択範囲外のセルの場合は、そのセルを選択する
                if (!dgvMain[e.ColumnIndex, e.RowIndex].Selected)
                {
                    // Setting CurrentCell replaces the selection with that one cell. A right click
                    // inside the selection keeps it, so menu commands still act on all the
                    // selected cells.
                    dgvMain.CurrentCell = dgvMain[e.ColumnIndex, e.RowIndex];
                }
                Rectangle rect = dgvMain.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                // e.X and e.Y are relative to the cell, so adding the cell rectangle's origin
                // gives grid coordinates and the menu opens at the click point.
                contextMenuDGV.Show(dgvMain, rect.X + e.X, rect.Y + e.Y);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// グリッドのキー押下時の処理(切り取り・コピー・貼り付けのキーで編集メニューの処理を行う)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // キーは編集メニューのショートカットキーと同じ
                m_CutKey = mnuItemCut.ShortcutKeys;
                m_CopyKey = mnuItemCopy.ShortcutKeys;
                m_PasteKey = mnuItemPaste.ShortcutKeys;

                // KeyData includes the modifiers, so it must equal the shortcut exactly; for
                // example, Ctrl+C matches but Ctrl+Shift+C does not. The keys are read from the
                // menu items on every press, so they follow any change to those shortcuts.
                if (e.KeyData == m_CutKey)
                {
                    mnuItemCut_Click(sender, e);
                }
                else if (e.KeyData == m_CopyKey)
                {
                    mnuItemCopy_Click(sender, e);
                }
                else if (e.KeyData == m_PasteKey)
                {
                    mnuItemPaste_Click(sender, e);
                }
                else
                {
                    // Other keys return before Handled is set, so the grid keeps its own handling
                    // of them.
                    return;
                }
                // Marking the key handled keeps the grid from running its own action for the same
                // key after the menu handler.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// グリッドの選択変更時の処理(選択セルがない場合は削除・詳細・切り取り・コピー・貼り付けを無効にする)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // All ten controls follow this one flag, so any of them enabled elsewhere is reset
                // on the next selection change.
                bool selected = dgvMain.SelectedCells.Count > 0;
                tsbDelete.Enabled = selected;
                tsbDetail.Enabled = selected;
                tsAddressDel.Enabled = selected;
                tsDetails.Enabled = selected;
                mnuItemCut.Enabled = selected;
                mnuItemCopy.Enabled = selected;
                mnuItemPaste.Enabled = selected;
                tsCut.Enabled = selected;
                tsCopy.Enabled = selected;
                tsPaste.Enabled = selected;
                // Mono はセルに入った(dgvMain_CellEnter)後で選択を移すため、移した選択で変更前の値を取り直す
                if (dgvMain.CurrentCell != null)
                {
                    // The current cell's indexes are wrapped in new event arguments, so CellEnter
                    // runs as if the grid had just entered that cell.
                    dgvMain_CellEnter(sender, new DataGridViewCellEventArgs(dgvMain.CurrentCell.ColumnIndex, dgvMain.CurrentCell.RowIndex));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// グリッドのセル編集開始時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only trace lines are written here; no editing state changes.
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// グリッドのセル編集終了時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// メイン画面のアクティブ時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// メイン画面の非アクティブ時の処理(検索・置換ダイアログなどへ移る前に入力値を確定する)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //入力値確定
                dgvMain.EndEdit();
            }
            catch (Exception ex)
            {
                // A failure to commit the edit is logged and reported with 9999, and the exception
                // does not leave the handler.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
