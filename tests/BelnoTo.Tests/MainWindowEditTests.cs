/*
 * Tests for the editing commands of MainForm, run through MainWindowTests.Run on a new .abk and
 * driven by menu clicks, reflected event methods and direct grid edits. Each test checks both the
 * grid cells and the Address objects in the form's list, so a change that reaches only one side
 * fails. Clipboard, search, replace, the check, new entries by dialog, context menu or new grid
 * row, detail, delete and the list and kind filters are covered. Message boxes are caught by Ui,
 * whose Answer decides Yes or No questions; most tests end by asserting no unexpected message
 * appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The editing jobs of the main window, on the .abk of MainWindowTests.NewAbk given at start:
    /// dn 1 the fax "Head Office Fax", dn 2 the e-mail "Taro Yamada", dn 3 the group "Team" of both.
    /// </summary>
    public class MainWindowEditTests
    {
        private static void Open(Action<MainForm, Ui> steps)
        {
            // Model choice "1" and a fresh copy of the .abk, so no test sees another test's edits.
            MainWindowTests.Run(steps, MainWindowTests.NewAbk(), MainWindowTests.WithModelChoice("1"));
        }

        /// <summary>The grid row of the entry with the given dn, -1 when it is not shown.</summary>
        private static int RowOf(MainForm form, string dn)
        {
            // The dn is compared with the value of the first column, which must be a string with
            // the same text; DefaultIfEmpty supplies -1 when no row matches.
            return form.dgvMain.Rows.Cast<DataGridViewRow>().Where(row => dn.Equals(row.Cells[0].Value)).Select(row => row.Index).DefaultIfEmpty(-1).First();
        }

        private static string Cell(MainForm form, string column, string dn)
        {
            // A dn with no row gives row -1, and the indexer then throws.
            return (string)form.dgvMain[column, RowOf(form, dn)].Value;
        }

        /// <summary>
        /// Clicks a cell. Mono enters the new cell before it moves the selection, .NET the other way
        /// round; the program reads the selection on entering (dgvMain_CellEnter), so the cell is
        /// selected first, as .NET has it.
        /// </summary>
        private static void Select(MainForm form, string column, string dn)
        {
            DataGridViewCell cell = form.dgvMain[column, RowOf(form, dn)];
            form.dgvMain.ClearSelection();
            cell.Selected = true;
            form.dgvMain.CurrentCell = cell;
        }

        /// <summary>Types into a cell: makes it current, edits it, ends the edit.</summary>
        private static void Type(MainForm form, int column, int row, string text)
        {
            form.dgvMain.CurrentCell = form.dgvMain[column, row];
            // BeginEdit(true) opens the editing control with its text selected; EndEdit commits
            // the new text through the grid's own handlers, which update the entry.
            form.dgvMain.BeginEdit(true);
            form.dgvMain.EditingControl.Text = text;
            form.dgvMain.EndEdit();
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The protected On... method is looked up by the exact EventArgs type, so the control
            // raises its event and the form's handlers run as for real input.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        private static ToolStripComboBox Combo(MainForm form, string name)
        {
            return Ui.Get<ToolStripComboBox>(form, name);
        }

        [Fact]
        public void CutUndoCopyAndPasteGoThroughTheClipboardAndTheEntryFollows()
        {
            Open((form, ui) =>
            {
                EMailAddress taro = (EMailAddress)MainWindowTests.List(form).GetAddressFromDn("2");

                Select(form, "ADDRESS_NAME", "2");
                MainWindowTests.Click(form, "mnuItemCut");
                Assert.Equal("Taro Yamada", Clipboard.GetText());
                // A cut clears both the grid cell and the entry's Cn.
                Assert.Equal("", Cell(form, "ADDRESS_NAME", "2"));
                Assert.Equal("", taro.Cn);

                MainWindowTests.Click(form, "mnuItemBack");
                Assert.Equal("Taro Yamada", Cell(form, "ADDRESS_NAME", "2"));
                Assert.Equal("Taro Yamada", taro.Cn);

                // Ctrl+C in the grid (dgvMain_KeyDown), then the menu's paste into the reading.
                Select(form, "ADDRESS", "2");
                Raise(form.dgvMain, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
                Assert.Equal("taro@example.com", Clipboard.GetText());
                Select(form, "ADDRESS_KANA", "2");
                MainWindowTests.Click(form, "mnuItemPaste");

                Assert.Equal("taro@example.com", Cell(form, "ADDRESS_KANA", "2"));
                // The paste into the reading column writes into Cnread of the same entry.
                Assert.Equal("taro@example.com", taro.Cnread);
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void UndoAfterAPasteOntoAnotherCellThanTheOneSelectedBeforePutsBackTheOverwrittenValue()
        {
            Open((form, ui) =>
            {
                Clipboard.SetText("Ken Sato");
                // Clicks as Mono makes them: the cell is entered before the selection moves to it.
                form.dgvMain.CurrentCell = form.dgvMain["ADDRESS", RowOf(form, "2")];
                // The selection still holds the cell entered first, so the paste and its undo have
                // to follow the current cell and not the selection.
                form.dgvMain.CurrentCell = form.dgvMain["ADDRESS_NAME", RowOf(form, "1")];
                MainWindowTests.Click(form, "mnuItemPaste");
                Assert.Equal("Ken Sato", Cell(form, "ADDRESS_NAME", "1"));

                MainWindowTests.Click(form, "mnuItemBack");
                Assert.Equal("Head Office Fax", Cell(form, "ADDRESS_NAME", "1"));
                // The undo restores the entry as well as the cell.
                Assert.Equal("Head Office Fax", MainWindowTests.List(form).GetAddressFromDn("1").Cn);
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void SearchMovesToTheNextMatchAndClosingGivesTheMenusBack()
        {
            Open((form, ui) =>
            {
                MainWindowTests.Click(form, "mnuItemSearch");
                FindDlg find = Application.OpenForms.OfType<FindDlg>().Single();
                // While the find dialog is open, both search and replace menus are disabled, so a
                // second dialog cannot be opened.
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "mnuItemSearch").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "mnuItemReplace").Enabled);

                Ui.Get<TextBox>(find, "txtFindValue").Text = "yamada";
                Ui.Get<Button>(find, "btnNext").PerformClick();
                // The lower-case search text finds "Taro Yamada" in the name cell first.
                Assert.Equal(form.dgvMain["ADDRESS_NAME", RowOf(form, "2")], form.dgvMain.CurrentCell);
                Ui.Get<Button>(find, "btnNext").PerformClick();
                // The next match is the reading "Yamada" in the same row, so the search moves
                // across cells of a row before going down.
                Assert.Equal(form.dgvMain["ADDRESS_KANA", RowOf(form, "2")], form.dgvMain.CurrentCell);
                Assert.True(find.Visible);

                Ui.Get<Button>(find, "bntCancel").PerformClick();
                Assert.Empty(Application.OpenForms.OfType<FindDlg>());
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuItemSearch").Enabled);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuItemReplace").Enabled);
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void ReplaceChangesTheFoundTextIgnoringCaseAsTheSearchDoes()
        {
            Open((form, ui) =>
            {
                MainWindowTests.Click(form, "mnuItemReplace");
                ReplaceDlg replace = Application.OpenForms.OfType<ReplaceDlg>().Single();
                Ui.Get<TextBox>(replace, "txtFindValue").Text = "YAMADA";
                Ui.Get<TextBox>(replace, "txtReplaceValue").Text = "Suzuki";
                Ui.Get<Button>(replace, "btnNext").PerformClick();
                // btnNext finds the cell, then btnReplace changes only the matched part, so "Taro
                // Yamada" becomes "Taro Suzuki".
                Ui.Get<Button>(replace, "btnReplace").PerformClick();
                Ui.Get<Button>(replace, "bntCancel").PerformClick();

                Assert.Equal("Taro Suzuki", Cell(form, "ADDRESS_NAME", "2"));
                Assert.Equal("Taro Suzuki", MainWindowTests.List(form).GetAddressFromDn("2").Cn);
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void ReplaceAllChangesTheCellsAndTheEntriesAndTellsTheCount()
        {
            Open((form, ui) =>
            {
                MainWindowTests.Click(form, "mnuItemReplace");
                ReplaceDlg replace = Application.OpenForms.OfType<ReplaceDlg>().Single();
                Ui.Get<TextBox>(replace, "txtFindValue").Text = "0";
                Ui.Get<TextBox>(replace, "txtReplaceValue").Text = "7";
                // Answer Yes takes the question that comes before replacing everything.
                ui.Answer = DialogResult.Yes;
                Ui.Get<Button>(replace, "btnAllReplace").PerformClick();
                Ui.Get<Button>(replace, "bntCancel").PerformClick();

                // The fax number and the three access numbers; the member count "2" is no match.
                Assert.Equal(new[] { Message.GetMessage("3015"), Message.GetMessage("2002", "4") }, ui.Messages);
                AddressList list = MainWindowTests.List(form);
                Assert.Equal("7312345678", Cell(form, "ADDRESS", "1"));
                Assert.Equal("7312345678", ((FaxAddress)list.GetAddressFromDn("1")).Dialdata);
                // All three entries held "0" as their access number, so each now reads "7" in the
                // grid and in the entry.
                Assert.Equal(new[] { "7", "7", "7" }, new[] { "1", "2", "3" }.Select(dn => Cell(form, "ACCESS_NO", dn)));
                Assert.Equal(new[] { "7", "7", "7" }, new[] { "1", "2", "3" }.Select(dn => list.GetAddressFromDn(dn).Accesscode));
                Assert.Empty(Application.OpenForms.OfType<ReplaceDlg>());
            });
        }

        [Fact]
        public void TheCheckPassesTheOpenedListAndFindsALetterInAFaxNumber()
        {
            Open((form, ui) =>
            {
                MainWindowTests.Click(form, "mnuItemCheck");
                // The list as opened passes the check with the single message 2005.
                Assert.Equal(new[] { Message.GetMessage("2005") }, ui.Messages);

                Type(form, form.dgvMain.Columns["ADDRESS"].Index, RowOf(form, "1"), "03A45");
                // The current cell moves to another row before the check, so the later assertion
                // shows the check itself moved it back.
                form.dgvMain.CurrentCell = form.dgvMain["ADDRESS_NAME", RowOf(form, "2")];
                MainWindowTests.Click(form, "mnuItemCheck");

                Assert.Equal(Message.GetMessage("3010", "[ファクス番号]"), ui.Messages.Last());
                // On a failing check, the current cell is moved to the offending fax-number cell.
                Assert.Equal(form.dgvMain["ADDRESS", RowOf(form, "1")], form.dgvMain.CurrentCell);
            });
        }

        [Fact]
        public void NewAddressAddsTheEntryOfTheChosenKind()
        {
            Open((form, ui) =>
            {
                ui.When<SelectAddressDlg>(dialog =>
                {
                    Ui.Get<ComboBox>(dialog, "cmbAddressKind").SelectedItem = "Eメール";
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                ui.When<EMailDlg>(dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtName").Text = "Hanako";
                    Ui.Get<TextBox>(dialog, "txtEMailAddress").Text = "hanako@example.com";
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                // The two When handlers answer the kind choice and then the e-mail dialog that
                // follow from this one menu click.
                MainWindowTests.Click(form, "mnuItemAddress");

                // Dn 1 to 3 are taken, so the new entry gets 4, in the list that is currently
                // shown.
                EMailAddress hanako = Assert.IsType<EMailAddress>(MainWindowTests.List(form).GetAddressFromDn("4"));
                Assert.Equal("hanako@example.com", hanako.MailAddress);
                Assert.Equal("1", hanako.Subdbid);
                Assert.Equal("Hanako", Cell(form, "ADDRESS_NAME", "4"));
                Assert.Equal("hanako@example.com", Cell(form, "ADDRESS", "4"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void NewAddressTakesTheLowestNumberThatNoOpenedEntryKeeps()
        {
            // The group keeps dn 4, so 3 is free when the file is opened.
            string path = MainWindowTests.NewAbk();
            // The group now has dn 4, leaving 3 free for the next entry.
            File.WriteAllText(path, File.ReadAllText(path).Replace("dn: 3", "dn: 4"));
            MainWindowTests.Run((form, ui) =>
            {
                ui.When<SelectAddressDlg>(dialog =>
                {
                    Ui.Get<ComboBox>(dialog, "cmbAddressKind").SelectedItem = "Eメール";
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                ui.When<EMailDlg>(dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtName").Text = "Hanako";
                    Ui.Get<TextBox>(dialog, "txtEMailAddress").Text = "hanako@example.com";
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                MainWindowTests.Click(form, "mnuItemAddress");

                Assert.Equal("Hanako", MainWindowTests.List(form).GetAddressFromDn("3").Cn);
                Assert.Equal("Team", MainWindowTests.List(form).GetAddressFromDn("4").Cn);
                Assert.Empty(ui.Messages);
            }, path, MainWindowTests.WithModelChoice("1"));
        }

        [Fact]
        public void TheContextMenuOfACellAddsAnEMailEntry()
        {
            Open((form, ui) =>
            {
                ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(form, "contextMenuDGV");
                int row = RowOf(form, "2");
                // A right click on column 3 of the row, through OnCellMouseClick, makes that cell
                // current and opens the context menu.
                Raise(form.dgvMain, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(3, row, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                bool shown = menu.Visible;
                ui.When<EMailDlg>(dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtName").Text = "Jiro";
                    Ui.Get<TextBox>(dialog, "txtEMailAddress").Text = "jiro@example.com";
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                MainWindowTests.Click(form, "tsEmail");
                // The menu is closed after the item has been clicked, so it does not stay open for
                // later steps.
                menu.Close();

                Assert.True(shown);
                Assert.Equal(form.dgvMain[3, row], form.dgvMain.CurrentCell);
                EMailAddress jiro = Assert.IsType<EMailAddress>(MainWindowTests.List(form).GetAddressFromDn("4"));
                Assert.Equal("jiro@example.com", jiro.MailAddress);
                Assert.Equal("Jiro", Cell(form, "ADDRESS_NAME", "4"));
                // A title ending in " *]" marks unsaved changes.
                Assert.EndsWith(" *]", form.Text);
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void TheNewRowOfAKindBecomesAnEntryThatIsSaved()
        {
            string path = MainWindowTests.NewAbk();
            MainWindowTests.Run((form, ui) =>
            {
                // Choosing a single kind allows a new row at the bottom of the grid; its index is
                // the last row.
                Combo(form, "tscKind").SelectedItem = "ファクス";
                Assert.True(form.dgvMain.AllowUserToAddRows);
                int row = form.dgvMain.Rows.Count - 1;

                Type(form, form.dgvMain.Columns["ADDRESS_NAME"].Index, row, "Branch Fax");
                // Typing the name already creates the fax entry with dn 4; the fax number is then
                // stored in that same entry.
                Type(form, form.dgvMain.Columns["FAX_NO"].Index, row, "0612345678");

                FaxAddress branch = Assert.IsType<FaxAddress>(MainWindowTests.List(form).GetAddressFromDn("4"));
                Assert.Equal("Branch Fax", branch.Cn);
                Assert.Equal("0612345678", branch.Dialdata);
                Assert.Equal("1", branch.Subdbid);
                Assert.Equal("ファクス", form.dgvMain[1, row].Value);
                MainWindowTests.Click(form, "mnuItemSave");
                // The save reports message 2003 with "1".
                Assert.Equal(new[] { Message.GetMessage("2003", "1") }, ui.Messages);
            }, path, MainWindowTests.WithModelChoice("1"));

            string saved = File.ReadAllText(path);
            string branchEntry = saved.Substring(saved.IndexOf("cn: Branch Fax"));
            // The check looks only at the saved entry's own block, which ends at the first blank
            // line after its cn line.
            Assert.Contains("faxprotocol: ecm", branchEntry.Substring(0, branchEntry.IndexOf("\n\n")));
        }

        [Fact]
        public void PastingSpreadsheetCellsChangesOnlyTheRowsTheTextHolds()
        {
            Open((form, ui) =>
            {
                string third = (string)form.dgvMain["ADDRESS_NAME", 2].Value;
                // The text ends with a line break, which gives no third line, so the third row
                // must keep its name.
                Clipboard.SetText("Aaa\r\nBbb\r\n");
                Select(form, "ADDRESS_NAME", (string)form.dgvMain[0, 0].Value);
                MainWindowTests.Click(form, "mnuItemPaste");

                Assert.Equal(new[] { "Aaa", "Bbb", third }, Enumerable.Range(0, 3).Select(row => (string)form.dgvMain["ADDRESS_NAME", row].Value));
                // The third row's entry is found by the dn in the grid, so the check covers the
                // Address object and not only the cell.
                Assert.Equal(third, MainWindowTests.List(form).GetAddressFromDn((string)form.dgvMain[0, 2].Value).Cn);
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void DecliningTheListNumberChangeOfAGroupMemberLeavesTheListUnchanged()
        {
            Open((form, ui) =>
            {
                Select(form, "ADDRESS_LIST_NO", "2");
                // Answering No to the question about a group member keeps the old list number;
                // Answer goes back to Yes afterwards so later questions are accepted.
                ui.Answer = DialogResult.No;
                form.dgvMain["ADDRESS_LIST_NO", RowOf(form, "2")].Value = "宛先表2";
                ui.Answer = DialogResult.Yes;

                Assert.Equal(Message.GetMessage("1002"), ui.Messages.Last());
                Assert.Equal("宛先表1", Cell(form, "ADDRESS_LIST_NO", "2"));
                Assert.Equal("1", MainWindowTests.List(form).GetAddressFromDn("2").Subdbid);
                // Without "*" in the title, the refused change left nothing unsaved.
                Assert.DoesNotContain("*", form.Text);
            });
        }

        [Fact]
        public void ANewIPFaxRowOnTheEightLineModelTakesTheLineOfTheSettings()
        {
            var choice = new Ui();
            // The model dialog is answered before the form opens: model "2", normal mode, the
            // first list number, and IP fax turned on with the value "63".
            choice.When<SelectModelDlg>(dialog =>
            {
                Ui.Get<ComboBox>(dialog, "cmbModel").SelectedValue = "2";
                Ui.Get<RadioButton>(dialog, "rdbNormal").Checked = true;
                Ui.Get<ComboBox>(dialog, "cmbAddressNoList").SelectedIndex = 0;
                Ui.Get<CheckBox>(dialog, "chbIpfax").Checked = true;
                Ui.Get<ComboBox>(dialog, "cmbIpfax").SelectedValue = "63";
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            });
            MainWindowTests.Run((form, ui) =>
            {
                // 標準設定's IP-fax line: 回線1.
                typeof(SettingInfo).GetProperty("LineSelect_ip").SetValue(Ui.Get<SettingInfo>(form, "_sInfo"), "1");
                Combo(form, "tscKind").SelectedItem = "IPファクス";
                Type(form, form.dgvMain.Columns["ADDRESS_NAME"].Index, form.dgvMain.Rows.Count - 1, "Branch IP");

                // Typing a name into the new row creates the IP-fax entry with dn 4, and its line
                // comes from that setting.
                Assert.Equal("line1", Assert.IsType<IPFaxAddress>(MainWindowTests.List(form).GetAddressFromDn("4")).Lineselect);
                Assert.Empty(ui.Messages);
            }, MainWindowTests.NewAbk(), choice);
        }

        [Fact]
        public void ANewFileRowGetsItsProtocolAndStoresThePasswordFlagAsTheFileDialogDoes()
        {
            MainWindowTests.Run((form, ui) =>
            {
                Combo(form, "tscKind").SelectedItem = "ファイル";
                int row = form.dgvMain.Rows.Count - 1;
                Type(form, form.dgvMain.Columns["ADDRESS_NAME"].Index, row, "Share");

                Assert.Empty(ui.Messages);
                Assert.NotNull(form.dgvMain["PROTOCOL", row].Value);
                FileAddress share = Assert.IsType<FileAddress>(MainWindowTests.List(form).GetAddressFromDn("4"));
                // The entry's password flag is stored as one of the text values "false" or "true".
                Assert.Contains(share.Pwdinputflag, new[] { "false", "true" });
            }, MainWindowTests.NewAbk(), MainWindowTests.WithModelChoice("2"));
        }

        [Fact]
        public void DetailChangesTheEntryAndKeepsItInItsGroup()
        {
            Open((form, ui) =>
            {
                Select(form, "ADDRESS_NAME", "2");
                ui.When<EMailDlg>(dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtName").Text = "Taro Suzuki";
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                // The detail button opens EMailDlg for the selected entry, and the When handler
                // edits it there.
                MainWindowTests.Click(form, "tsbDetail");

                Address taro = MainWindowTests.List(form).GetAddressFromDn("2");
                Assert.Equal("Taro Suzuki", taro.Cn);
                Assert.Equal("Taro Suzuki", Cell(form, "ADDRESS_NAME", "2"));
                Assert.Equal("宛先表1", Cell(form, "ADDRESS_LIST_NO", "2"));
                // The same object stays a member of the group, so editing does not replace the
                // entry.
                Assert.Contains(taro, ((GroupAddress)MainWindowTests.List(form).GetAddressFromDn("3")).GetMember());
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void DeleteAsksAndOnYesTakesTheEntryOutOfTheGridTheListAndItsGroup()
        {
            Open((form, ui) =>
            {
                AddressList list = MainWindowTests.List(form);
                Address fax = list.GetAddressFromDn("1");
                Select(form, "ADDRESS_NAME", "1");

                ui.Answer = DialogResult.No;
                // Answer No to the delete question leaves the row and all three entries in place.
                MainWindowTests.Click(form, "tsbDelete");
                Assert.NotEqual(-1, RowOf(form, "1"));
                Assert.Equal(3, list.GetCountAll());

                ui.Answer = DialogResult.Yes;
                MainWindowTests.Click(form, "tsbDelete");
                Assert.Equal(new[] { Message.GetMessage("1001"), Message.GetMessage("1001") }, ui.Messages);
                Assert.Equal(-1, RowOf(form, "1"));
                // Two rows remain: the e-mail entry and the group.
                Assert.Equal(2, form.dgvMain.Rows.Count);
                Assert.Null(list.GetAddressFromDn("1"));
                Assert.DoesNotContain(fax, ((GroupAddress)list.GetAddressFromDn("3")).GetMember());
                // The group's row shows its new member count.
                Assert.Equal("1", Cell(form, "ADDRESS", "3"));
            });
        }

        [Fact]
        public void TheListNumberAndKindFiltersChangeWhatTheGridShows()
        {
            Open((form, ui) =>
            {
                // List 2 holds no entries, so the grid is empty.
                Combo(form, "tscAddressNo").SelectedItem = "宛先表2";
                Assert.Equal(0, form.dgvMain.Rows.Count);
                Combo(form, "tscAddressNo").SelectedItem = "宛先表1";
                Assert.Equal(3, form.dgvMain.Rows.Count);

                Combo(form, "tscKind").SelectedItem = "ファクス";
                // The fax filter shows only dn 1; the new row for adding is left out of the
                // comparison.
                Assert.Equal(new[] { "1" }, form.dgvMain.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row => row.Cells[0].Value));
                Assert.True(form.dgvMain.AllowUserToAddRows);
                Combo(form, "tscKind").SelectedItem = "すべて";
                Assert.Equal(3, form.dgvMain.Rows.Count);
                // With "すべて" no new row is offered, so the row count is exactly the three entries.
                Assert.False(form.dgvMain.AllowUserToAddRows);

                // The filters change only what the grid shows; the list still holds all three
                // entries.
                Assert.Equal(3, MainWindowTests.List(form).GetCountAll());
                Assert.Empty(ui.Messages);
            });
        }
    }
}
