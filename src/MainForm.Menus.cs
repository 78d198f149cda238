/*
 * Handles the main form's menu, toolbar-toggle, drag-and-drop and key-status events for an address
 * list shown in dgvMain and held in _addrList. Most handlers follow one pattern: write an In
 * trace, call dgvMain.EndEdit so a half-typed cell is committed, gate on ErrorCheck or
 * MaxMemberCheck, do the work, and on any exception log it and show message 9999, with the Out
 * trace in finally. _addrList.AddrType picks the save routine, the export message, and how a new
 * entry's dn is derived. Cut, paste and Undo share the m_pUndo cell points and the m_undoVal saved
 * values. The add-address handler keeps the new row's one-touch number in _newRowDn across its
 * dialog.
 */
namespace BelnoTo
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// 名前を付けて保存メニューのClick処理
        /// FormatException
        /// OverflowException
        /// ArgumentOutOfRangeException
        /// EncoderFallbackException
        /// IOException
        /// XmlException
        /// DirectoryNotFoundException
        /// FileNotFoundException
        /// ArgumentNullException
        /// ArgumentException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemSaveAs_Click(object sender, EventArgs e)
        {
            // The finally block runs even when the try returns early, so every In trace line gets
            // a matching Out line. An exception from any step is logged with the class and method
            // name, and the user sees only the generic message 9999.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                //エラーがあった場合は保存しない
                if (!ErrorCheck())
                {
                    // A failed check stops before anything is written. No message is shown from
                    // this handler in that case.
                    return;
                }

                // Each of the four address types goes to its own save routine, and all of them
                // pass "1". An AddrType value not listed here matches no case, so nothing is
                // saved.
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        SaveAddressList("1");
                        break;
                    case CommonUtil.AddressType.OneTouch:
                        // OneTouch is the only type that calls SaveFile directly, passing the
                        // list's AddressNo and the whole _addrList. The other three types go
                        // through type-specific wrappers.
                        SaveFile(_addrList.AddressNo, _addrList, "1");
                        break;
                    case CommonUtil.AddressType.Personal:
                        SaveAddressListPersonalGroup("1");
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        SaveAddressListUserGroup("1");
                        break;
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
        /// CSVエクスポートメニューのClick処理
        /// ArgumentNullException
        /// IOException
        /// ExternalException
        /// FileNotFoundException
        /// FormatException
        /// UnauthorizedAccessException
        /// ArgumentException
        /// NotSupportedException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemCsvExport_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                //エラーがあった場合はエクスポートしない
                if (!ErrorCheck())
                {
                    return;
                }

                // The dialog only chooses a target folder. The file name and contents inside it
                // are left to CSVFile.ExportAddressData.
                var dlg = new FolderBrowserDialog();  //フォルダプロパティ
                dlg.Description = DESCRIPTION_CSV_EXPORT_FOLDER_DIALOG;

                DialogResult result = dlg.ShowDialog();

                // Any result other than OK, such as Cancel, ends the handler without exporting and
                // without a message.
                if (result.Equals(DialogResult.OK))
                {
                    var csvFile = new CSVFile();
                    //CSVファイル出力
                    if (!csvFile.ExportAddressData(dlg.SelectedPath, _addrList))
                    {
                        // When ExportAddressData reports failure, the handler returns before any
                        // success message is shown.
                        return;
                    }
                    // The success message id depends on the list type: Standard gives 2006,
                    // OneTouch 2007, Personal 2010 and UserGroup 2011. Any other type gets no
                    // message even though the export succeeded.
                    switch (_addrList.AddrType)
                    {
                        case CommonUtil.AddressType.Standard:      //アドレス帳種別
                            Message.ShowMessageDlg("2006");
                            break;
                        case CommonUtil.AddressType.OneTouch:      //アドレス帳種別
                            Message.ShowMessageDlg("2007");
                            break;
                        case CommonUtil.AddressType.Personal:      //アドレス帳種別
                            Message.ShowMessageDlg("2010");
                            break;
                        case CommonUtil.AddressType.UserGroup:     //アドレス帳種別
                            Message.ShowMessageDlg("2011");
                            break;
                    }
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
        ///  ファイル1メニューのClick処理
        ///  ArgumentNullException
        ///  Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemFile1_Click(object sender, EventArgs e)
        {
            try
            {
                // The four recent-file handlers differ only in which _recentFileN field they pass
                // to the four-argument mnuItemOpen_Click overload, always with true. Unlike most
                // handlers here, they write no In/Out trace, only the exception log.
                mnuItemOpen_Click(sender, e, true, _recentFile1);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        ///  ファイル2メニューのClick処理
        ///  ArgumentNullException
        ///  Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemFile2_Click(object sender, EventArgs e)
        {
            try
            {
                mnuItemOpen_Click(sender, e, true, _recentFile2);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        ///  ファイル3メニューのClick処理
        ///  ArgumentNullException
        ///  Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemFile3_Click(object sender, EventArgs e)
        {
            try
            {
                mnuItemOpen_Click(sender, e, true, _recentFile3);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        ///  ファイル4メニューのClick処理
        ///  ArgumentNullException
        ///  Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemFile4_Click(object sender, EventArgs e)
        {
            try
            {
                mnuItemOpen_Click(sender, e, true, _recentFile4);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 終了メニューのClick処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemExit_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                // EndEdit runs before Close, so the value in the cell being edited is committed to
                // the grid before the form starts to close.
                Close();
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


        #region メインフォーム

        /* Undo対象：貼り付け（Ctrl+V）・切り取り（Ctrl+X）・置換（Ctrl+H）・EditCell（ワンタッチ群用）

         * 置換
         * 
         * （編集モードからのＵｎｄｏの仕様です。）
         * １個でも置換した場合はセルを選択し、１個も置換しない場合はセルが選択されない
         * 
         * ワンタッチ群
         * 編集モードから抜けた場合はＵｎｄｏしない。抜けない場合はＵｎｄｏする。
         * 
        */

        /// <summary>
        /// 元に戻すメニューのClick処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemBack_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                // With no recorded undo points, there is nothing to restore and the handler exits
                // at once. Paste sets m_pUndo to null at its start.
                if (m_pUndo == null)
                {
                    return;
                }
                if (0 < dgvMain.RowCount)
                {
                    // Setting CurrentCell to column 1 of the first row moves focus off any cell
                    // being edited before the undone values are written into the grid.
                    dgvMain.CurrentCell = dgvMain[1, 0];   //追加行を下げる為
                }
                //編集モードからのＵｎｄｏの仕様
                //貼り付け時は複数行選択可で編集モードにならない（どのフォームも）
                int j = 0;
                // Each point in m_pUndo is a grid cell, with X as the column and Y as the row.
                // Restoring a cell swaps its current value with a saved slot in m_undoVal, so
                // running Undo a second time puts the later values back. For example, with
                // m_undoVal[0] = "ABC" and the cell holding "XYZ", the cell becomes "ABC" and the
                // slot becomes "XYZ".
                for (int i = 0; i < m_pUndo.Length; i++)
                {
                    // Only columns with index 3 or higher are restored. Points in columns 0 to 2
                    // are skipped, but they still use up their index i, so the slots for later
                    // points stay aligned with their positions.
                    if (m_pUndo != null && m_pUndo[i].X > 2) //指定された列だけが対象
                    {
                        if (dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value == null)
                        {
                            m_selectVal[0] = "";
                        }
                        // The search for a saved value starts at the point's own index. It can
                        // move forward past that index but never back.
                        j = i;
                        bool flg = false;
                        while (!flg)
                        {
                            // When the slot index passes the end of m_undoVal, the search stops
                            // and the cell is left as it is. This also applies when m_pUndo holds
                            // more points than m_undoVal holds values.
                            if (m_undoVal.Length - 1 < j)
                            {
                                flg = true;
                                break;
                            }
                            string undoVal = m_undoVal[j];
                            // A slot that is empty while the cell also holds an empty string has
                            // nothing to restore, so the next slot is tried. For example, with
                            // m_undoVal = {"", "A"} and cell i = 0 holding "", slot 0 is skipped
                            // and "A" from slot 1 is written into that cell.
                            if (string.IsNullOrEmpty(undoVal) && dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value != null &&
                                dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value.ToString().Equals(""))
                            {
                                j++;
                            }
                            else
                            {
                                // The cell's current value is saved into the slot before the old
                                // value is written back. A null cell is stored as "". This swap is
                                // what lets a second Undo reverse the first.
                                m_undoVal[j] = "";
                                if (dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value != null)
                                {
                                    m_undoVal[j] = dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value.ToString();
                                }
                                // _noChange is raised just before the value is written into the
                                // cell. This method does not clear it.
                                _noChange = true;
                                dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value = undoVal;
                                // ChangeAddrList takes the row first and the column second, which
                                // is the reverse of the grid indexer's [column, row] order used
                                // above.
                                ChangeAddrList(m_pUndo[i].Y,m_pUndo[i].X);
                                flg = true;
                            }
                        }
                    }
                }
                if (0 < m_pUndo.Length)
                {
                    // After restoring, the top-left of the undone cells becomes the current cell.
                    // The exception is when the first point is exactly (0,0): then the selection
                    // made at the start is left in place.
                    if (!m_pUndo[0].X.Equals(0) || !m_pUndo[0].Y.Equals(0))  //OneTouch40件目だった場合、その行を選択しない
                    {
                        dgvMain.CurrentCell = GetLeftTopCell(m_pUndo);
                    }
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
        /// 切り取りメニューのClick処理
        /// NotSupportedException
        /// ArgumentOutOfRangeException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemCut_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //使用可能なセルを対象にする
                if (0 < dgvMain.RowCount && dgvMain.CurrentCell.GetType().Name.Equals(DGV_TEXTBOX_CELL)
                    && !dgvMain.CurrentCell.ReadOnly)
                {
                    // GetClipboardContent is non-null when there is a selection to copy. In that
                    // case the whole selection goes to the clipboard and is then cleared cell by
                    // cell.
                    if (dgvMain.GetClipboardContent() != null)
                    {
                        Clipboard.SetDataObject(dgvMain.GetClipboardContent());
                        // The undo point array is sized from GetSelectedCell's return value, and
                        // this handler adds no values to it.
                        m_pUndo = new Point[GetSelectedCell()];
                        foreach (DataGridViewCell cell in dgvMain.SelectedCells)
                        {
                            // Cells are skipped by type name for combo boxes and by their ReadOnly
                            // flag. Read-only cells are still copied to the clipboard but keep
                            // their values.
                            if (cell.GetType().Name != DGV_COMBBOX_CELL && !cell.ReadOnly)   //ComboBoxは値なし
                            {
                                cell.Value = "";
                            }
                        }
                    }
                    else
                    {
                        // With no selection content, only the current cell's value is copied, and
                        // then that cell is emptied.
                        Clipboard.SetDataObject(dgvMain.CurrentCell.Value);
                        dgvMain.CurrentCell.Value = "";
                    }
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
        /// コピーメニューのClick処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //使用可能なセルを対象にする
                if (0 < dgvMain.RowCount && dgvMain.CurrentCell.GetType().Name.Equals(DGV_TEXTBOX_CELL)
                    && dgvMain.GetClipboardContent() != null)
                {
                    // Only the current cell is checked for being a text box cell. Once it passes,
                    // the whole selection's clipboard content is copied.
                    Clipboard.SetDataObject(dgvMain.GetClipboardContent());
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
        /// 貼り付けメニューのClick処理
        /// ArgumentOutOfRangeException
        /// ArgumentException
        /// ArgumentNullException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                // The undo points are reset before pasting, so Undo cannot replay the points left
                // by an earlier cut.
                m_pUndo = null;
                // The paste starts from the current cell's column and row. A multi-line paste
                // replaces both with the selection's top-left cell, and a single line with tabs
                // replaces only the column.
                int ci = dgvMain.CurrentCell.ColumnIndex;
                int ri = dgvMain.CurrentCell.RowIndex;

                //使用可能なセルを対象にする
                if (0 < dgvMain.RowCount && dgvMain.CurrentCell.GetType().Name.Equals(DGV_TEXTBOX_CELL))
                {
                    // When the clipboard holds no text, val is an empty string. It contains no
                    // line break and no tab, so it reaches the last branch, which writes "" over
                    // the current cell's text.
                    string val = Clipboard.GetText();

                    //複数行貼り付け
                    if (0 <= val.IndexOf("\r\n"))
                    {
                        // CRLF is folded to a lone CR so the text can be split on one character.
                        // A line break at the end of the text (as a spreadsheet copies cells)
                        // ends the last line and starts no row of its own.
                        val = val.Replace("\r\n", "\r");
                        if (val.EndsWith("\r"))
                        {
                            val = val.Remove(val.Length - 1);
                        }
                        // For example, "a\tb\r\nc\td\r\n" becomes "a\tb\rc\td\r", then
                        // "a\tb\rc\td", and splits into the two lines "a\tb" and "c\td".
                        string[] valRow = val.Split('\r');
                        // The top-left cell of the selection, not the current cell, anchors the
                        // pasted block. Each line i and column j is placed relative to it by
                        // CellPaste.
                        DataGridViewCell topCell = GetLeftTopCell();  //複数行貼り付けの場合
                        ci = topCell.ColumnIndex;
                        ri = topCell.RowIndex;

                        // iNum counts every tab-separated value pasted across all lines and is not
                        // reset per line. For the two-line example above, CellPaste sees iNum 0,
                        // 1, 2 and 3 for (i, j) = (0,0), (0,1), (1,0) and (1,1).
                        int iNum = 0;
                        for (int i = 0; i < valRow.Length; i++)
                        {
                            // Each line is checked separately for a tab, so one paste can mix mode
                            // 1 for tabbed lines with mode 2 for single-value lines.
                            if (0 <= valRow[i].IndexOf("\t"))  //複数列貼り付け
                            {
                                string[] rowCol = valRow[i].Split('\t');

                                for (int j = 0; j < rowCol.Length; j++)
                                {
                                    // A false result from CellPaste ends the whole paste at once.
                                    // Cells already pasted keep their new values, and the finally
                                    // block still writes the Out trace.
                                    if (!CellPaste(ri, ci, i, j, valRow, rowCol, 1, iNum))
                                    {
                                        return;
                                    }
                                    iNum++;
                                }
                            }
                            else    //複数行貼り付け
                            {
                                if (!CellPaste(ri, ci, i, 0, valRow, null, 2, 0))
                                {
                                    return;
                                }
                            }
                        }
                    }
                    //1行 
                    else
                    {
                        if (0 <= val.IndexOf("\t"))  //複数列貼り付け
                        {
                            // char.Parse("\t") gives the tab character, the same separator the
                            // multi-line branch passes to Split as '\t'.
                            string[] rowCol = val.Split(char.Parse("\t"));
                            // Only the column comes from the selection's top-left cell. The row
                            // stays the current cell's row, read at the start of the method.
                            ci = GetLeftTopCell().ColumnIndex;
                            for (int i = 0; i < rowCol.Length; i++)
                            {
                                // Mode 3 is a single-line paste, so the line index is always 0 and
                                // only the column offset i advances.
                                if (!CellPaste(ri, ci, 0, i, null, rowCol, 3, 0))
                                {
                                    return;
                                }
                            }
                        }
                        //下記は、テキストの検索・置換でのみ発生する。貼り付けでは発生しない
                        else
                        {
                            // BeginEdit(true) selects all of the cell's text in its editing
                            // control, so the assignment replaces the whole text rather than
                            // inserting into it. When no editing control exists, nothing is
                            // written, but EndEdit is still called.
                            dgvMain.BeginEdit(true);    //フォーカスセルを編集モードにあわせる
                            if (dgvMain.EditingControl != null)
                            {
                                dgvMain.EditingControl.Text = Clipboard.GetText();   //文字列の上書き
                            }
                            dgvMain.EndEdit();
                        }
                    }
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
        #endregion

        /// <summary>
        /// 再帰検索メニューのClick処理
        /// ArgumentNullException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemSerach_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                // Both search and replace are disabled before either dialog opens, so neither menu
                // item can open another dialog while this one is shown. They are not re-enabled in
                // this handler.
                mnuItemSearch.Enabled = false;
                mnuItemReplace.Enabled = false;

                //再帰検索ダイアログの表示
                var findDlg = new FindDlg();
                // Show is modeless with this form as owner, so the handler returns while the
                // dialog stays open.
                findDlg.Show(this);
                // _useSearchReplace is set to false only after the dialog is shown.
                _useSearchReplace = false;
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
        /// 再帰置換メニューのClick処理
        /// ArgumentNullException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemReplace_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                mnuItemSearch.Enabled = false;
                mnuItemReplace.Enabled = false;

                //再帰置換ダイアログの表示
                var replaceDlg = new ReplaceDlg();
                // Same flow as search: the dialog is shown modeless, and both menu items stay
                // disabled after this returns.
                replaceDlg.Show(this);
                _useSearchReplace = false;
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
        /// メインツールバーメニューのChecked処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemMainToolBar_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                //toolMainの表示切り替え
                toolMain.Visible = mnuItemMainToolBar.Checked;
                // FitTopToolStripPanel is called after the Visible change, so it works from the
                // new set of visible toolbars.
                FitTopToolStripPanel();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// アドレスツールバーメニューのChecked処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemAddressToolBar_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                //toolAddressの表示切り替え
                toolAddress.Visible = mnuItemAddressToolBar.Checked;
                // As with the main toolbar, the panel is refitted after the visibility is set.
                FitTopToolStripPanel();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// 個人グループ追加メニューのClick処理
        /// ArgumentNullException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemPersonal_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                // MaxMemberCheck runs before the dialog opens. When it fails, no dialog is shown
                // and the grid is unchanged.
                if (!MaxMemberCheck())
                {
                    return;
                }

                var personalGroup = new PersonalGroupAddress(); //個人グループアドレスクラス

                //個人グループ登録ダイアログ表示
                var personalGroupDlg = new PersonalGroupDlg(_addrList, personalGroup, _sInfo, _addrList.MachineId, true);
                // The dialog receives the empty personalGroup object together with _addrList,
                // _sInfo, the list's MachineId and true. The group's fields are read from that
                // same object after the dialog closes.
                DialogResult result = personalGroupDlg.ShowDialog();

                //キャンセルボタン押下時は処理終了
                if (result.Equals(DialogResult.Cancel))
                {
                    // Only Cancel stops here. Any other dialog result goes on to add the group.
                    return;
                }

                // The position argument is the current total from GetCountAll(), and the last
                // argument is -1. Every add handler in this file uses this same pattern.
                SetAddressListPersonalGroup(personalGroup, _addrList.GetCountAll(), personalGroup.Subdbid, -1);

                // The AddressNo fallback is assigned after SetAddressListPersonalGroup has run, so
                // that call received the original, possibly empty, Subdbid as its third argument.
                if (string.IsNullOrEmpty(personalGroup.Subdbid))
                {
                    personalGroup.Subdbid = _addrList.AddressNo;
                }

                // After any add, the form items are refreshed, the form is put into edit mode and
                // row adding is allowed, in that order.
                SetFormItem(1);     //アイテムセット
                EditMode();         //編集モード
                AllowAddRows();     //行追加
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                // The return inside catch still runs the finally block, so the Out trace is
                // written here too.
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ユーザ分類グループ追加メニューのClick処理
        /// ArgumentNullException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemUserGroup_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                // Same gate as the personal-group add: the dialog opens only when MaxMemberCheck
                // passes.
                if (!MaxMemberCheck())
                {
                    return;
                }

                var userGroup = new UserGroupAddress(); //ユーザ分類グループアドレスクラス

                //ユーザ分類グループ登録ダイアログ表示
                var userGroupDlg = new UserGroupDlg(_addrList, userGroup, _sInfo, _addrList.MachineId, true);
                // The dialog fills in the new userGroup object, which is then read below.
                DialogResult result = userGroupDlg.ShowDialog();

                //キャンセルボタン押下時は処理終了
                if (result.Equals(DialogResult.Cancel))
                {
                    // Only Cancel stops here. Any other dialog result goes on to add the group.
                    return;
                }

                // Like the personal group, the entry is placed using the position from
                // GetCountAll(), -1 as the last argument, and the Subdbid as it came from the
                // dialog.
                SetAddressListUserGroup(userGroup, _addrList.GetCountAll(), userGroup.Subdbid, -1);

                // The fallback to AddressNo happens only after the list call has already used the
                // original Subdbid.
                if (string.IsNullOrEmpty(userGroup.Subdbid))
                {
                    userGroup.Subdbid = _addrList.AddressNo;
                }

                SetFormItem(1);     //アイテムセット
                EditMode();         //編集モード
                AllowAddRows();     //行追加
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 宛先リストに/グループダイヤルを追加メニューのClick処理
        /// ArgumentNullException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemGroup_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                if (!MaxMemberCheck())
                {
                    return;
                }

                var group = new GroupAddress();     //グループアドレスクラス

                //グループ登録ダイアログ表示
                var groupDlg = new GroupDlg(_addrList, group, _sInfo, _addrList.MachineId, true);
                DialogResult result = groupDlg.ShowDialog();

                //キャンセルボタン押下時は処理終了
                if (result.Equals(DialogResult.Cancel))
                {
                    return;
                }

                string dn = "";
                // accessCode only receives TryParse's output. The code is then parsed again with
                // int.Parse to rebuild the string.
                int accessCode;
                //アドレス帳
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.Standard:
                        dn = GetNormalDn();
                        //先頭が0の場合は、0を削除して保存。
                        if (int.TryParse(group.Accesscode, out accessCode))
                        {
                            // Parsing and printing the code drops leading zeros: "0012" becomes
                            // "12". Text that is not a valid int, including an empty string or a
                            // value out of range, fails TryParse and is kept as it is.
                            group.Accesscode = int.Parse(group.Accesscode).ToString();
                        }
                        break;
                    case CommonUtil.AddressType.OneTouch:
                        // Only OneTouch writes the computed dn into the group itself. For
                        // Standard, dn is computed but not stored on the group, and Personal and
                        // UserGroup compute no dn.
                        dn = GetOneTouchDn();
                        group.Dn = dn;
                        break;
                    case CommonUtil.AddressType.Personal:
                        //先頭が0の場合は、0を削除して保存。
                        if (int.TryParse(group.Accesscode, out accessCode))
                        {
                            group.Accesscode = int.Parse(group.Accesscode).ToString();
                        }
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        //先頭が0の場合は、0を削除して保存。
                        if (int.TryParse(group.Accesscode, out accessCode))
                        {
                            group.Accesscode = int.Parse(group.Accesscode).ToString();
                        }
                        break;
                }
                // The group is placed at the position from GetCountAll() with -1 as the last
                // argument, using its Subdbid as it came from the dialog.
                SetAddressListGroup(group, _addrList.GetCountAll(), group.Subdbid, -1);

                if (string.IsNullOrEmpty(group.Subdbid))
                {
                    group.Subdbid = _addrList.AddressNo;
                }

                SetFormItem(1);     //アイテムセット
                EditMode();         //編集モード
                AllowAddRows();     //行追加
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// アドレス追加メニューのClick処理
        /// FormatException
        /// ArgumentNullException
        /// ArgumentOutOfRangeException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemAddress_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                // The member limit is checked before the dialog, so a full list never opens the
                // address dialog.
                if (!MaxMemberCheck())
                {
                    return;
                }

                //アドレス追加ダイアログ表示前にDnを保持しておく(新規追加したアドレスの最少空き宛先用)
                //ダイアログを抜けるとdgvMainの行数とAddressListの行数の整合性がなくなる為
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch &&
                    0 < dgvMain.RowCount && dgvMain.Rows[dgvMain.RowCount - 1].IsNewRow)
                {
                    // The last grid row's column 2 holds a one-touch label. The prefix is removed
                    // and the rest is parsed as an int, so "ﾜﾝﾀｯﾁ007" gives _newRowDn = "7". Text
                    // that is not numeric makes int.Parse throw, which ends in message 9999.
                    _newRowDn = int.Parse(dgvMain[2, dgvMain.RowCount - 1].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "")).ToString();
                }

                //アドレス追加ダイアログ
                var selectAddressDlg = new SelectAddressDlg(_addrList ,_sInfo);
                // Only Cancel stops here. Any other result goes on to place the entry.
                DialogResult result = selectAddressDlg.ShowDialog();

                if (result.Equals(DialogResult.Cancel))
                {
                    return;
                }

                // The entry to place is read as the last one in _addrList, at index
                // GetCountAll()-1, after the dialog closes.
                Address address = _addrList.GetAddress(_addrList.GetCountAll()-1);
                string dn = "";

                // dn is worked out by list type. Standard uses GetNormalDn with no argument,
                // OneTouch uses GetOneTouchDn, and Personal and UserGroup pass their own
                // list-number constants.
                switch (_addrList.AddrType)             //アドレス帳
                {
                    case CommonUtil.AddressType.Standard:
                        dn = GetNormalDn();
                        break;
                    case CommonUtil.AddressType.OneTouch:
                        dn = GetOneTouchDn();
                        // Only OneTouch writes dn into the address itself before the address is
                        // placed.
                        address.Dn = dn;
                        break;
                    case CommonUtil.AddressType.Personal:
                        dn = GetNormalDn(CommonUtil.ADDRESSLISTNO_PERSONALGROUP);
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        dn = GetNormalDn(CommonUtil.ADDRESSLISTNO_USERGROUP);
                        break;
                }

                // These checks compare exact runtime types, so at most one of them matches. An
                // address whose type is a subclass of one of these five, or any other type,
                // matches none and is not placed by this handler.
                if (address.GetType().Equals(typeof(EMailAddress)))     // email
                {
                    SetAddressListEmail((EMailAddress)address, _addrList.GetCountAll(), dn, -1);
                }
                if (address.GetType().Equals(typeof(IFaxAddress)))      // ifax
                {
                    SetAddressListIfax((IFaxAddress)address,_addrList.GetCountAll(), dn, -1);
                }
                if (address.GetType().Equals(typeof(FaxAddress)))       // FAX
                {
                    SetAddressListFax((FaxAddress)address,_addrList.GetCountAll(), dn, -1);
                }
                if (address.GetType().Equals(typeof(IPFaxAddress)))     // IP-FAX
                {
                    SetAddressListIPFax((IPFaxAddress)address,_addrList.GetCountAll(), dn, -1);
                }
                if (address.GetType().Equals(typeof(FileAddress)))      // File
                {
                    SetAddressListFile((FileAddress)address,_addrList.GetCountAll(), dn, -1);
                }

                //新規追加したアドレスの最少空き宛先取得
                //ダイアログを抜けるとdgvMainの行数とAddressListの行数の整合性がなくなる為
                if (_addrList.AddrType == CommonUtil.AddressType.OneTouch && 
                    !string.IsNullOrEmpty(_newRowDn) &&
                    0 < dgvMain.RowCount && dgvMain.Rows[dgvMain.RowCount - 1].IsNewRow &&
                    !int.Parse(dgvMain[2, dgvMain.RowCount - 1].Value.ToString().Replace("ﾜﾝﾀｯﾁ", "")).
                        ToString().Equals(_newRowDn))
                {
                    // The new-row label is put back to the number saved before the dialog, using
                    // three digits with zero padding. For example, _newRowDn "7" becomes
                    // "ﾜﾝﾀｯﾁ007". The label is rewritten only when the number read back differs
                    // from the saved one.
                    dgvMain[2, dgvMain.RowCount - 1].Value = string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(_newRowDn));
                }
                else
                {
                    // In every other case the saved number is cleared, so a value from this add
                    // cannot carry over into the next one.
                    _newRowDn = "";
                }

                //アドレス追加したアドレスリストの先頭が”なし”だった場合は登録したアドレスリスト番号にする
                if (string.IsNullOrEmpty(address.Subdbid))
                {
                    // An empty Subdbid takes the dn computed above. For OneTouch this is the
                    // one-touch dn, and for Standard it is GetNormalDn's result.
                    address.Subdbid = dn;
                }

                SetFormItem(1);     //アイテムセット
                EditMode();         //編集モード
                AllowAddRows();     //行追加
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
        /// エラーチェックメニューのClick処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemCheck_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                // The success message 2005 is shown only when ErrorCheck passes. A failed check
                // shows nothing from this handler.
                if (ErrorCheck())
                {
                    Message.ShowMessageDlg("2005");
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
        /// 設定メニューのClick処理
        /// ArgumentNullException
        /// IOException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemSetting_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                // The settings dialog receives _sInfo and is shown modally. Its result is not
                // checked here.
                var settingDlg = new SettingDlg(_sInfo);
                settingDlg.ShowDialog();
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
        /// バージョン情報メニューのClick処理
        /// ArgumentNullException
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuItemVersion_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                //入力値確定
                dgvMain.EndEdit();

                // The version dialog is shown modally, and nothing is read back from it.
                var versionDlg = new VersionDlg();
                versionDlg.ShowDialog();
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
        /// メニュー（全体）のDeactivate処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuMain_MenuDeactivate(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                // When any menu of the main menu closes, the status label is reset to its idle
                // text.
                tssLabel.Text = "ﾚﾃﾞｨ";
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
        /// データグリッドビュー（全体）のDragEnter処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvMain_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                // Every drag is accepted here. DragDrop decides what to do with the data, and
                // anything it does not handle is ignored.
                e.Effect = DragDropEffects.All; //すべてのデータを受け入れる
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
        /// データグリッドビュー（全体）のDragDrop処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvMain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);            

                // Only file drops are handled. Text or other data dropped on the grid does
                // nothing.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))   //ドロップされたデータがファイルの場合
                {
                    //ドロップされた複数ファイル取得
                    var path = (string[])(e.Data.GetData(DataFormats.FileDrop));

                    //１ファイルのみ
                    if (1 < path.Length)
                    {
                        // Dropping more than one file shows message 9013 and opens nothing, even
                        // when one of the files would be accepted.
                        Message.ShowMessageDlg("9013");  //DragDrop-error
                        return;
                    }

                    //対応ファイルはcsv・abk拡張子で初期化してドロップしたファイルにあわして開く
                    if (Path.GetExtension(path[0]).Equals(".csv") || Path.GetExtension(path[0]).Equals(".abk"))
                    {
                        // The file is opened through the same four-argument mnuItemOpen_Click
                        // overload as the recent-file items. The extension check uses
                        // case-sensitive Equals, so ".CSV" or ".ABK" is ignored without a message,
                        // as is any other extension.
                        mnuItemOpen_Click(sender, e, true, path[0]);
                        return;
                    }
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
        /// キーステータスの表示設定処理
        /// Exception
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void keyStatusUpdate(object sender, EventArgs e)
        {
            try
            {
                //Caps Lock
                if (Control.IsKeyLocked(Keys.Capital))
                {
                    // Each of the three lock keys is read separately. Its status label shows a
                    // short tag while the key is locked and is empty otherwise, so calling this
                    // method again refreshes all three labels from the current key states.
                    tsslCapsLock.Text = "CAP";
                }
                else
                {
                    tsslCapsLock.Text = "";
                }

                //Num Lock
                if (Control.IsKeyLocked(Keys.NumLock))
                {
                    tsslNumLock.Text = "NUM";
                }
                else
                {
                    tsslNumLock.Text = "";
                }

                //Scroll Lock
                if (Control.IsKeyLocked(Keys.Scroll))
                {
                    tsslScrollLock.Text = "SCRL";
                }
                else
                {
                    tsslScrollLock.Text = "";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
    }
}
