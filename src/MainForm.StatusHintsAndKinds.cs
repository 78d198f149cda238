/*
 * Supplies the main form's status-bar hints, its grid double-click behavior, its window title and
 * destination-kind filter list, its close confirmation, and the copying of grid cells into e-mail
 * and Internet-fax destination objects. Each menu and toolbar item has a MouseEnter handler and a
 * Paint handler that write the same hint text into tssLabel. The Paint handler writes it only
 * while the item is selected. SetKindList rebuilds tscKind through ClearKindList and then drops
 * the kinds that the loaded address list disables. SetEmail and SetIFax fill defaults from _sInfo
 * and the machine group only when type is 0, pass the object to SetAddr, and then copy the edited
 * column's cell text. The UI handlers catch and log their own exceptions, while the list and
 * setter helpers rethrow to their callers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelnoTo
{
    public partial class MainForm : Form
    {
        #region メニューの文字列

        /// <summary>
        /// Paint fires each time the item redraws, and a highlighted item redraws when the
        /// selection moves onto it. Checking Selected here lets the save-as hint also appear for
        /// selections that MouseEnter never reports, such as arrow-key moves through the menu. An
        /// unselected repaint leaves the label as it is.
        /// </summary>
        private void mnuItemSaveAs_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The handler expects a ToolStripMenuItem as sender; any other sender throws
                // InvalidCastException, which lands in the catch below.
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "作業中のﾌｧｲﾙを新しい名前で保存";
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with this form's full type name and the running method's
                // name, then shows the dialog keyed "9999". A failure inside a UI event is
                // reported here and does not escape into the WinForms message loop. The other UI
                // handlers in this file repeat this pair.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// The MouseEnter handler and the matching Paint handler below write the same CSV-export
        /// hint, so the text is the same whether the item is reached by the mouse or by selection.
        /// Change both strings together.
        /// </summary>
        private void mnuItemCsvExport_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "CSV形式でﾌｧｲﾙをｴｸｽﾎﾟｰﾄする";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Same selected-only update as mnuItemSaveAs_Paint, using the CSV-export hint.
        /// </summary>
        private void mnuItemCsvExport_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "CSV形式でﾌｧｲﾙをｴｸｽﾎﾟｰﾄする";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for opening a chosen file; mnuItemFile1_Paint below must carry the identical text.
        /// </summary>
        private void mnuItemFile1_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "指定のﾌｧｲﾙを開く";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Repeats the open-file hint only while the item is highlighted.
        /// </summary>
        private void mnuItemFile1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "指定のﾌｧｲﾙを開く";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for ending the application with a save instruction; it is paired with
        /// mnuItemExit_Paint.
        /// </summary>
        private void mnuItemExit_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "ｱﾌﾟﾘｹｰｼｮﾝを終了し、ﾌｧｲﾙの保存を指示";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the exit hint.
        /// </summary>
        private void mnuItemExit_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "ｱﾌﾟﾘｹｰｼｮﾝを終了し、ﾌｧｲﾙの保存を指示";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for undoing the last action; it is paired with mnuItemBack_Paint.
        /// </summary>
        private void mnuItemBack_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "直前に行った動作を元に戻す";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the undo hint.
        /// </summary>
        private void mnuItemBack_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "直前に行った動作を元に戻す";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for cutting the selection to the clipboard; it is paired with mnuItemCut_Paint.
        /// </summary>
        private void mnuItemCut_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "選択範囲を切り取ってｸﾘｯﾌﾟﾎﾞｰﾄﾞに保存";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }

        }

        /// <summary>
        /// Selected-only repaint version of the cut hint.
        /// </summary>
        private void mnuItemCut_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "選択範囲を切り取ってｸﾘｯﾌﾟﾎﾞｰﾄﾞに保存";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for copying the selection to the clipboard; it is paired with mnuItemCopy_Paint.
        /// </summary>
        private void mnuItemCopy_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "選択範囲をｺﾋﾟｰしてｸﾘｯﾌﾟﾎﾞｰﾄﾞに保存";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the copy hint.
        /// </summary>
        private void mnuItemCopy_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "選択範囲をｺﾋﾟｰしてｸﾘｯﾌﾟﾎﾞｰﾄﾞに保存";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for pasting clipboard contents; it is paired with mnuItemPaste_Paint.
        /// </summary>
        private void mnuItemPaste_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "ｸﾘｯﾌﾟﾎﾞｰﾄﾞの内容を貼り付け";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the paste hint.
        /// </summary>
        private void mnuItemPaste_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "ｸﾘｯﾌﾟﾎﾞｰﾄﾞの内容を貼り付け";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for searching for a given string; it is paired with mnuItemSearch_Paint.
        /// </summary>
        private void mnuItemSearch_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "指定した文字列の検索";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the search hint.
        /// </summary>
        private void mnuItemSearch_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "指定した文字列の検索";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for replacing one string with another; it is paired with mnuItemReplace_Paint.
        /// </summary>
        private void mnuItemReplace_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "指定した文字列を他の文字列で置換";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the replace hint.
        /// </summary>
        private void mnuItemReplace_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "指定した文字列を他の文字列で置換";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// This item writes an empty string. That blanks the status label, so the hint of whichever
        /// item was under the pointer before does not stay on screen.
        /// </summary>
        private void mnuItemToolBar_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// The selected-only repaint also clears the label.
        /// </summary>
        private void mnuItemToolBar_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for showing or hiding the standard toolbar; it is paired with
        /// mnuItemMainToolBar_Paint.
        /// </summary>
        private void mnuItemMainToolBar_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "標準ﾂｰﾙﾊﾞｰの表示/非表示";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the standard-toolbar hint.
        /// </summary>
        private void mnuItemMainToolBar_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "標準ﾂｰﾙﾊﾞｰの表示/非表示";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for showing or hiding the destination toolbar; it is paired with
        /// mnuItemAddressToolBar_Paint.
        /// </summary>
        private void mnuItemAddressToolBar_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "宛先ﾂｰﾙﾊﾞｰの表示/非表示";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the destination-toolbar hint.
        /// </summary>
        private void mnuItemAddressToolBar_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "宛先ﾂｰﾙﾊﾞｰの表示/非表示";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for running an error check on destinations; it is paired with mnuItemCheck_Paint.
        /// </summary>
        private void mnuItemCheck_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "宛先のｴﾗｰﾁｪｯｸを行う";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the destination-check hint.
        /// </summary>
        private void mnuItemCheck_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "宛先のｴﾗｰﾁｪｯｸを行う";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for default settings such as destinations; it is paired with mnuItemSetting_Paint.
        /// </summary>
        private void mnuItemSetting_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "宛先などの標準設定を行う";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the settings hint.
        /// </summary>
        private void mnuItemSetting_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "宛先などの標準設定を行う";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        private void mnuItemVersion_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "ﾌﾟﾛｸﾞﾗﾑの情報、ﾊﾞｰｼﾞｮﾝそして著作権を表示";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the version-information hint.
        /// </summary>
        private void mnuItemVersion_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "ﾌﾟﾛｸﾞﾗﾑの情報、ﾊﾞｰｼﾞｮﾝそして著作権を表示";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        #endregion

        #region ツールバーのボタン

        /// <summary>
        /// The toolbar handlers follow the same MouseEnter and Paint pairing as the menu items.
        /// This one shows the hint for creating an e-mail.
        /// </summary>
        private void tsEmail_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "Eメールを作成";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Same Selected check and ToolStripMenuItem cast as the menu Paint handlers, using the
        /// e-mail hint.
        /// </summary>
        private void tsEmail_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "Eメールを作成";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for creating an Internet fax; it is paired with tsIFax_Paint.
        /// </summary>
        private void tsIFax_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "Iファクスを作成";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the Internet-fax hint.
        /// </summary>
        private void tsIFax_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "Iファクスを作成";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for creating a fax; it is paired with tsFax_Paint.
        /// </summary>
        private void tsFax_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "ファクスを作成";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the fax hint.
        /// </summary>
        private void tsFax_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "ファクスを作成";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for creating an IP fax; it is paired with tsIPFax_Paint.
        /// </summary>
        private void tsIPFax_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "IPファクスを作成";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the IP-fax hint.
        /// </summary>
        private void tsIPFax_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "IPファクスを作成";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Hint for creating a file destination; it is paired with tsFile_Paint.
        /// </summary>
        private void tsFile_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                tssLabel.Text = "ファイルを作成";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Selected-only repaint version of the file hint.
        /// </summary>
        private void tsFile_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Selected)
                {
                    this.tssLabel.Text = "ファイルを作成";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        #endregion

        /// <summary>
        /// Opens the detail view through tsbDetail_Click, but only when the double click lands
        /// exactly on the current cell and that cell is in column 1, or is a read-only cell in a
        /// row whose column 1 holds KIND_GROUP. Any other double click is ignored.
        /// </summary>
        private void dgvMain_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The matching Out trace sits in finally, so every In entry gets an Out entry,
                // including the early return and the exception path.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // With no current cell, for example in an empty grid, there is nothing to open.
                if (dgvMain.CurrentCell == null)
                {
                    return;
                }

                // The event arguments are read as MouseEventArgs to get the pointer position in
                // grid client coordinates, which is what HitTest expects.
                Int32 inttemp = ((MouseEventArgs)e).X;
                Int32 inttemp2 = ((MouseEventArgs)e).Y;
                // HitTest maps the point to a cell. Headers and empty grid area give index -1,
                // which never equals the current cell's zero-based address, so those clicks fall
                // through. The column is checked first and the row second, and both must match.
                if (this.dgvMain.HitTest(inttemp, inttemp2).ColumnIndex.Equals(this.dgvMain.CurrentCellAddress.X))
                {
                    if (this.dgvMain.HitTest(inttemp, inttemp2).RowIndex.Equals(this.dgvMain.CurrentCellAddress.Y))
                    {
                        // CompareTo(1).Equals(0) is true only when the current column index is
                        // exactly 1. Column 1 is the kind column read in the branch below, and a
                        // double click there opens details for any row.
                        if (this.dgvMain.CurrentCellAddress.X.CompareTo(1).Equals(0))
                        {
                            tsbDetail_Click(sender, e);
                        }
                        else if (dgvMain[1, dgvMain.CurrentCellAddress.Y].Value.ToString().Equals(KIND_GROUP) && this.dgvMain.CurrentCell.ReadOnly)
                        {
                            // This branch is reached for columns other than 1. Example: a double
                            // click on column 3 of a row whose column 1 equals KIND_GROUP opens
                            // details if that cell is read-only and does nothing if it is
                            // editable. A null column-1 value throws from ToString, and the catch
                            // below reports it.
                            tsbDetail_Click(sender, e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // Written in finally so the Out trace pairs with the In trace on every path.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        // 画面タイトルを表示.
        private void FormTileDisplay()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // NORMAL_NAME stays as the label for any AddrType other than the three cases
                // below. The title becomes TOOL_NAME, " - [", the machine group name for
                // _addrList.MachineId, " : ", and this label, followed by "]". For a personal list
                // in group G it reads TOOL_NAME - [G : PERSONAL_NAME].
                string addrType = NORMAL_NAME;

                // Each case replaces the default label, and break stops at the first match.
                switch (_addrList.AddrType)
                {
                    case CommonUtil.AddressType.OneTouch:
                        addrType = ONETOUCH_NAME;
                        break;
                    case CommonUtil.AddressType.Personal:
                        addrType = PERSONAL_NAME;
                        break;
                    case CommonUtil.AddressType.UserGroup:
                        addrType = USERGROUP_NAME;
                        break;
                }
                // 機番グループ名を取得.
                this.Text = TOOL_NAME + " - [" +
                                    _sInfo.GetMachineGroup(_addrList.MachineId).MachineGroupName +
                                    " : " + addrType + "]";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        // 種別リストを設定.
        private void SetKindList()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // ClearKindList restores all seven entries first, so kinds removed for an earlier
                // address list come back before this list's flags apply. That lets SetKindList run
                // again after a new list is loaded.
                ClearKindList();

                // The e-mail, Internet-fax, file and group flags are booleans, and a false value
                // removes that kind.
                if (!_addrList.EmailEnable)
                {
                    // Eメールが使用不可の場合.
                    this.tscKind.Items.Remove(KIND_EMAIL);
                }
                if (!_addrList.IfaxEnable)
                {
                    // IFAXが使用不可の場合.
                    this.tscKind.Items.Remove(KIND_IFAX);
                }
                // FaxEnable is numeric. CompareTo(0).Equals(0) is true only when the value is 0,
                // so any nonzero value, including a negative one, keeps the fax entry.
                if (_addrList.FaxEnable.CompareTo(0).Equals(0))
                {
                    // FAXが使用不可の場合.
                    this.tscKind.Items.Remove(KIND_FAX);
                }
                // IpfaxEnable follows the same numeric rule: only 0 removes the IP-fax entry.
                if (_addrList.IpfaxEnable.CompareTo(0).Equals(0))
                {
                    // IPFaxが使用不可の場合.
                    this.tscKind.Items.Remove(KIND_IPFAX);
                }
                if (!_addrList.FileEnable)
                {
                    // ファイルが使用不可の場合.
                    this.tscKind.Items.Remove(KIND_FILE);
                }
                if (!_addrList.GroupEnable)
                {
                    // グループが使用不可の場合.
                    this.tscKind.Items.Remove(KIND_GROUP);
                }

                // KIND_ALL is added first by ClearKindList and never removed, so index 0 always
                // exists and the filter always starts at the all-kinds entry, even when every
                // other kind was removed.
                this.tscKind.SelectedIndex = 0;
            }
            catch
            {
                // The bare throw keeps the original stack trace and leaves reporting to the
                // caller. The finally block still writes the Out trace.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        // 種別リストクリア.
        private void ClearKindList()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Items are cleared and re-added in a fixed order. The order sets their indexes,
                // and SetKindList relies on KIND_ALL being at index 0.
                this.tscKind.Items.Clear();
                this.tscKind.Items.Add(KIND_ALL);
                this.tscKind.Items.Add(KIND_EMAIL);
                this.tscKind.Items.Add(KIND_IFAX);
                this.tscKind.Items.Add(KIND_FAX);
                this.tscKind.Items.Add(KIND_IPFAX);
                this.tscKind.Items.Add(KIND_FILE);
                this.tscKind.Items.Add(KIND_GROUP);
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The && short-circuits, so dialog 3018 appears only when _chgFlg is set. Only a
                // No answer cancels the close, and any other result lets it proceed. With the flag
                // unset, closing never prompts.
                if (_chgFlg &&
                    Message.ShowMessageDlg("3018").Equals(DialogResult.No))
                {
                    // 終了キャンセル.
                    e.Cancel = true;
                }
                // The debug log is closed and the recent-file list saved whether or not the close
                // was cancelled above.
                DebugLog.FileClose();
                SaveRecentFileListMenuItem();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        // Eメールを設定.
        private void SetEmail(int row, int col, EMailAddress email, int type)
        {
            // The destination defaults below apply only when type is 0. Every call then goes
            // through SetAddr and the column copy, so other type values only refresh the cell
            // data.
            try
            {
                if (type.Equals(0))
                {
                    // The machine group is looked up from the address list's MachineId and decides
                    // whether the split-send setting applies.
                    MachineGroupInfo machGrp = _sInfo.GetMachineGroup(_addrList.MachineId);

                    // 分割送信フラグ.
                    if (machGrp.Enablepartial.Enable != 0)
                    {
                        // A nonzero Enable on the group lets _sInfo.EMailPartial choose the flag:
                        // "0" gives "false" and any other value gives "true". With Enable at 0,
                        // email.Enablepartial is left untouched.
                        if (_sInfo.EMailPartial.Equals("0"))
                        {
                            email.Enablepartial = "false";
                        }
                        else
                        {
                            email.Enablepartial = "true";
                        }
                    }
                }

                // SetAddr receives the same row, column and object before the e-mail-specific
                // column is handled.
                SetAddr(row, col, email);

                // Only the EMAIL_ADDRESS and ADDRESS columns update MailAddress. Edits to any
                // other column leave it unchanged here.
                switch (this.dgvMain.Columns[col].Name)
                {
                    case "EMAIL_ADDRESS":
                    case "ADDRESS":
                        // The address is reset first, so a null cell leaves an empty address and
                        // not the previous one.
                        email.MailAddress = string.Empty;
                        if (dgvMain[col, row].Value != null)
                        {
                            email.MailAddress = this.dgvMain[col, row].Value.ToString();
                            // The string form is written back, so after this the cell holds a
                            // string even if it held another type before.
                            this.dgvMain[col, row].Value = email.MailAddress;
                        }
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        // IFaxを設定.
        private void SetIFax(int row, int col, IFaxAddress ifax, int type)
        {
            // When type is 0, defaults from _sInfo and the machine group are filled in before the
            // shared SetAddr call and the column copy.
            try
            {
                if (type.Equals(0))
                {
                    MachineGroupInfo machGrp = _sInfo.GetMachineGroup(_addrList.MachineId);

                    // "0" in _sInfo.IFaxMode selects "simple", and any other value selects "full".
                    if (_sInfo.IFaxMode.Equals("0"))
                    {
                        // 簡単モード
                        ifax.Ifaxmode = "simple";
                    }
                    else
                    {
                        // フルモード
                        ifax.Ifaxmode = "full";
                    }

                    // "0" selects direct sending and sets Ifaxdirectmode to "true". Any other
                    // value selects relay mode and sets it to "false".
                    if (_sInfo.IFaxDirectMode.Equals("0"))
                    {
                        // 直送moede
                        ifax.Ifaxdirectmode = "true";
                    }
                    else
                    {
                        // 中継mode
                        ifax.Ifaxdirectmode = "false";
                    }

                    // The document type is set only when the group enables color reception: "0"
                    // gives "bw" and anything else gives "mixed". Otherwise Documenttype keeps
                    // whatever ifax already held.
                    if (machGrp.Ifaxclreception.Enable != 0)
                    {
                        if (_sInfo.IFaxClReception.Equals("0"))
                        {
                            ifax.Documenttype = "bw";
                        }
                        else
                        {
                            ifax.Documenttype = "mixed";
                        }
                    }

                    // Each configured black-and-white paper size, compression type and resolution
                    // is passed in turn to its setter in array order. An empty array makes no
                    // call.
                    string[] bwPaperSize = _sInfo.BwPaperSize;
                    for (int idx = 0; idx < bwPaperSize.Length; idx++)
                    {
                        ifax.SetBwpapersize(bwPaperSize[idx]);
                    }

                    string[] bwCompressionType = _sInfo.BwCompressionType;
                    for (int idx = 0; idx < bwCompressionType.Length; idx++)
                    {
                        ifax.SetBwcompressiontype(bwCompressionType[idx]);
                    }

                    string[] bwResolution = _sInfo.BwResolution;
                    for (int idx = 0; idx < bwResolution.Length; idx++)
                    {
                        ifax.SetBwresolution(bwResolution[idx]);
                    }

                    // This reads Documenttype as it stands on ifax after the step above. Color
                    // paper sizes and resolutions are applied only for "mixed", and each one
                    // further requires its own group Enable to be nonzero.
                    if (ifax.Documenttype.Equals("mixed"))
                    {
                        if (machGrp.Clpapersize.Enable != 0)
                        {
                            string[] clPaperSize = _sInfo.ClPaperSize;
                            for (int idx = 0; idx < clPaperSize.Length; idx++)
                            {
                                ifax.SetClpapersize(clPaperSize[idx]);
                            }
                        }

                        if (machGrp.Clresolution.Enable != 0)
                        {
                            string[] clResolution = _sInfo.ClResolution;
                            for (int idx = 0; idx < clResolution.Length; idx++)
                            {
                                ifax.SetClresolution(clResolution[idx]);
                            }
                        }
                    }

                    // 分割送信フラグ.
                    if (machGrp.EnablepartialIfax.Enable != 0)
                    {
                        // As with e-mail, a nonzero EnablepartialIfax lets _sInfo.IFaxPartial pick
                        // the flag: "0" gives "false" and any other value gives "true".
                        if (_sInfo.IFaxPartial.Equals("0"))
                        {
                            ifax.Enablepartial = "false";
                        }
                        else
                        {
                            ifax.Enablepartial = "true";
                        }
                    }
                }

                // SetAddr is called whatever the type, before the column-specific copy.
                SetAddr(row, col, ifax);

                // The grid column's Name decides which property receives the cell text. Each
                // property is reset to empty first, so a null cell clears it.
                switch (this.dgvMain.Columns[col].Name)
                {
                    case "IFAX_ADDRESS":
                    case "ADDRESS":
                        ifax.MailAddress = string.Empty;
                        if (dgvMain[col, row].Value != null)
                        {
                            ifax.MailAddress = this.dgvMain[col, row].Value.ToString();
                            // Only the address is written back to the cell as a string; the
                            // TRANS_STR values are only read.
                            this.dgvMain[col, row].Value = ifax.MailAddress;
                        }
                        break;
                    case "TRANS_STR1":
                        ifax.Transsvcstr1 = string.Empty;
                        if (dgvMain[col, row].Value != null)
                        {
                            ifax.Transsvcstr1 = this.dgvMain[col, row].Value.ToString();
                        }
                        break;
                    case "TRANS_STR2":
                        ifax.Transsvcstr2 = string.Empty;
                        if (dgvMain[col, row].Value != null)
                        {
                            ifax.Transsvcstr2 = this.dgvMain[col, row].Value.ToString();
                        }
                        break;
                    // Columns not named here change nothing beyond what SetAddr did.
                    default:
                        break;
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
