/*
 * Exercises the main window's File menu end to end through its real dialogs and checks the results
 * on screen and on disk. Most tests make an input file with NewAbk, NewCsvAbk or
 * TestEnvironment.NewFile, register handlers with ui.When for each dialog the command will show,
 * and only then Click the menu item inside Run. Expected entries come from ReadBack, which reads a
 * file with the program's own readers apart from any window, so the window's list can be compared
 * with it. Files written by the window are read back with ReadBack after Run returns. Both Entries
 * and ReadBack sort their output, so those comparisons ignore entry order.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BelnoTo;
using Xunit;
using static BelnoTo.Tests.MainWindowTests;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The File menu of the main window (open, import, save, save as, CSV export, close, recent file, exit),
    /// as a user does it, on the shipped settings and files the tests make.
    /// </summary>
    public class MainWindowFileTests
    {
        /// <summary>The form Mono's standard dialogs (OpenFileDialog, FolderBrowserDialog) show themselves in.</summary>
        private static readonly Type StandardDialog = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);

        /// <summary>In the open dialog: the file type (as FilterIndex, from 1), the file name, 開く.</summary>
        private static Action<Form> ChooseFile(string path, int filterIndex)
        {
            // The handler gets the form that shows the standard dialog and reaches the FileDialog
            // through that form's "owner" member. FilterIndex counts from 1 and the combo box
            // counts from 0, so filterIndex 3 selects combo index 2. The type is set before the
            // name, and the name before the click.
            return form =>
            {
                var dialog = Ui.Get<FileDialog>(form, "owner");
                Ui.Get<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = filterIndex - 1;
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        /// <summary>In the folder dialog: the folder, reached by opening the tree from the top down, then OK.</summary>
        private static Action<Form> ChooseFolder(string folder)
        {
            return form =>
            {
                var dialog = Ui.Get<FolderBrowserDialog>(form, "owner");
                TreeView tree = Ui.Get<TreeView>(dialog, "folderBrowserTreeView");
                // A node's full path is read by reflection from its RealPath property, so the
                // search compares whole paths and not the node's display text.
                Func<TreeNode, string> path = node => (string)node.GetType().GetProperty("RealPath").GetValue(node);
                // The search starts at the tree's first root node, so it only finds folders below
                // that node. This is why the export test makes its folder in the home folder.
                TreeNode at = tree.Nodes[0];
                // Each step expands the current node and moves to the child that either is the
                // folder or leads to it. For example, at "/home" with folder "/home/u/x", the
                // child "/home/u" matches because the folder starts with "/home/u/". The added "/"
                // stops "/home/u2" from matching. If no child matches, First throws and the test
                // fails.
                while (path(at) != folder)
                {
                    at.Expand();
                    at = at.Nodes.Cast<TreeNode>().First(child => path(child) == folder || folder.StartsWith(path(child) + "/"));
                }
                tree.SelectedNode = at;
                Ui.Get<Button>(dialog, "okButton").PerformClick();
            };
        }

        /// <summary>In the save dialog: the file type (0 .abk, 1 .csv), the file name without extension, OK.</summary>
        private static Action<OpenFileDialogCustom> SaveTo(string name, int fileType)
        {
            // The handler is typed on OpenFileDialogCustom, so ui.When(SaveTo(...)) needs no type
            // argument. The name has no extension, and the tests then read name + ".abk" or name +
            // ".csv", so the chosen file type decides the extension.
            return dialog =>
            {
                Ui.Get<ComboBox>(dialog, "cmbFileType").SelectedIndex = fileType;
                Ui.Get<TextBox>(dialog, "txtFileName").Text = name;
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            };
        }

        /// <summary>File>開く of an .abk or CSV-ABK (filter 1 or 2), on the Basic model.</summary>
        private static void Open(MainForm form, Ui ui, string path, int filterIndex)
        {
            // Both handlers are queued before the click: first the standard file dialog, then the
            // model choice "1" that follows opening.
            ui.When(StandardDialog, ChooseFile(path, filterIndex));
            ui.When(ChooseModel("1"));
            Click(form, "mnuItemOpen");
        }

        /// <summary>A change in the grid, as typing a new name over the first entry's.</summary>
        private static void Rename(MainForm form, string name)
        {
            // Column 3 of row 0 is the first entry's name. The tests later find the new value as
            // "|Taro Suzuki|" in Entries. The edit marks the window as changed: its title ends
            // with " *]", and closing or exiting asks about it.
            form.dgvMain.CurrentCell = form.dgvMain[3, 0];
            form.dgvMain[3, 0].Value = name;
        }

        /// <summary>The entries of the window's list, as AbkFileTests describes them.</summary>
        private static string[] Entries(MainForm form)
        {
            // The output is sorted so it can be compared directly with ReadBack, whatever order
            // the grid or list keeps.
            return AbkFileTests.Sorted(AbkFileTests.Describe(List(form)));
        }

        /// <summary>The entries of a written .abk or CSV-ABK, read by the program's readers.</summary>
        private static string[] ReadBack(string path)
        {
            // The file is read into a fresh SettingInfo and a new list of model "1", independent
            // of any window. A return value of 0 from either reader is what the test requires.
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = TestEnvironment.NewList(sInfo, "1");
            // The check is case-sensitive, so a path such as "BOOK.ABK" goes to the .abk reader.
            // Only a lower-case ".csv" goes to the CSV-ABK reader, which reads UTF-8, while the
            // .abk reader is given "SJIS".
            if (path.EndsWith(".csv"))
            {
                bool openAsOneTouch = false;
                Hashtable ht = new Hashtable();
                // openAsOneTouch and ht are only there to fill the reader's ref parameters; what
                // the reader leaves in them is not checked.
                Assert.Equal(0, new CSVABKFile().ReadCSVABKFile(path, "UTF-8", list, sInfo, ref openAsOneTouch, ref ht, false));
            }
            else
            {
                Assert.Equal(0, AbkFileTests.Read(path, "SJIS", list, sInfo));
            }
            return AbkFileTests.Sorted(AbkFileTests.Describe(list));
        }

        /// <summary>A CSV-ABK of the entries of NewAbk, written by the program's own writer.</summary>
        private static string NewCsvAbk()
        {
            // The CSV-ABK holds the same entries as NewAbk because it is written from a list read
            // from an .abk. The CSV tests therefore expect the same three entries as the .abk
            // tests.
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = TestEnvironment.NewList(sInfo, "1");
            Assert.Equal(0, AbkFileTests.Read(NewAbk(), "SJIS", list, sInfo));
            string path = Path.Combine(NewFolder(), "book.csv");
            Assert.True(new CSVABKFile().WriteCSVABKFile(path, list, sInfo, "1", "UTF-8"));
            return path;
        }

        private static string NewFolder()
        {
            // Each call makes a new folder under TestEnvironment.Root, named by a GUID in "N" form
            // (32 hex digits, no hyphens). Tests that all write "saved" or "recent" therefore
            // never share a file.
            return Directory.CreateDirectory(Path.Combine(TestEnvironment.Root, Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void OpenReadsAnAbk()
        {
            string path = NewAbk();
            string[] entries = ReadBack(path);

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);

                Assert.Empty(ui.Messages);
                Assert.Equal(entries, Entries(form));
                // The grid's blank row for adding entries is counted in Rows, so it is left out by
                // IsNewRow. That leaves the three entries.
                Assert.Equal(3, form.dgvMain.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuItemSave").Enabled);
            });
        }

        [Fact]
        public void CancellingTheModelOfALaterOpenKeepsTheWindowOfAFileGivenAtStart()
        {
            // The file is given to Run as the start file, and WithModelChoice("1") answers the
            // model dialog at start-up. The later open is cancelled at its own model dialog, and
            // the window must stay shown with no message.
            string path = NewAbk();

            Run((form, ui) =>
            {
                ui.When(StandardDialog, ChooseFile(path, 1));
                ui.When<SelectModelDlg>(dialog => Ui.Get<Button>(dialog, "bntCancel").PerformClick());
                Click(form, "mnuItemOpen");

                Assert.Empty(ui.Messages);
                Assert.True(form.Visible);
            }, path, WithModelChoice("1"));
        }

        [Fact]
        public void OpenReadsACsvAbk()
        {
            string path = NewCsvAbk();
            string[] entries = ReadBack(path);

            Run((form, ui) =>
            {
                Open(form, ui, path, 2);

                Assert.Empty(ui.Messages);
                Assert.Equal(entries, Entries(form));
                Assert.Equal(3, List(form).GetCountAll());
            });
        }

        [Fact]
        public void OpenOfAPlainCsvGoesThroughTheImportWizard()
        {
            // Filter 3 takes the plain-CSV route, which shows the model choice and then the
            // SelectCsvDataDlg import wizard.
            string path = TestEnvironment.NewFile("mails.csv", CsvFileTests.Mails, Encoding.Default);

            Run((form, ui) =>
            {
                ui.When(StandardDialog, ChooseFile(path, 3));
                ui.When(ChooseModel("1"));
                ui.When<SelectCsvDataDlg>(dialog =>
                {
                    Ui.Get<ComboBox>(dialog, "cmbAddressKind").SelectedItem = "Eメール";
                    CsvFileTests.MapMails(dialog);
                    Ui.Get<CheckBox>(dialog, "chkFirstNoRead").Checked = true;
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                Click(form, "mnuItemOpen");

                Assert.Empty(ui.Messages);
                // Unlike Entries, this compares the unsorted Describe text, so it also fixes the
                // order of the two imported entries.
                Assert.Equal("EMailAddress|Taro Yamada|ﾀﾛｳ|taro@example.com|false\n"
                           + "EMailAddress|Hanako Sato|ﾊﾅｺ|hanako@example.com|false\n", AbkFileTests.Describe(List(form)));
                Assert.Equal(2, form.dgvMain.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
                // The list-number filter offers the lists of the chosen model.
                ToolStripComboBox listNo = Ui.Get<ToolStripComboBox>(form, "tscAddressNo");
                Assert.Equal(0, listNo.SelectedIndex);
                Assert.Contains("宛先表1", listNo.Items.Cast<string>());
            });
        }

        [Fact]
        public void BackInTheWizardOfAPlainCsvOpenShowsTheModelChoicesAgain()
        {
            string path = TestEnvironment.NewFile("mails.csv", CsvFileTests.Mails, Encoding.Default);
            // Both starting values would fail the asserts below. The asserts therefore pass only
            // if the second model handler ran and read 2 and false.
            int listIndex = -1;
            bool fax = true;

            Run((form, ui) =>
            {
                ui.When(StandardDialog, ChooseFile(path, 3));
                // Two handlers for SelectModelDlg are queued. The test relies on the first
                // answering the first showing and the second answering the showing after Back in
                // the wizard.
                ui.When<SelectModelDlg>(dialog =>
                {
                    Ui.Get<ComboBox>(dialog, "cmbModel").SelectedValue = "2";
                    Ui.Get<RadioButton>(dialog, "rdbNormal").Checked = true;
                    Ui.Get<ComboBox>(dialog, "cmbAddressNoList").SelectedIndex = 2;
                    Ui.Get<CheckBox>(dialog, "chbFax").Checked = false;
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                ui.When<SelectCsvDataDlg>(dialog => Ui.Get<Button>(dialog, "btnBack").PerformClick());
                ui.When<SelectModelDlg>(dialog =>
                {
                    listIndex = Ui.Get<ComboBox>(dialog, "cmbAddressNoList").SelectedIndex;
                    fax = Ui.Get<CheckBox>(dialog, "chbFax").Checked;
                    Ui.Get<Button>(dialog, "bntCancel").PerformClick();
                });
                Click(form, "mnuItemOpen");
            });

            Assert.Equal(2, listIndex);
            Assert.False(fax);
        }

        [Fact]
        public void ImportAppendsAnAbkToTheChosenListNumber()
        {
            string path = NewAbk();
            // Each NewAbk call makes its own file of three entries, so the import doubles the
            // count to 6.
            string more = NewAbk();

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);
                ui.When(StandardDialog, ChooseFile(more, 1));
                ui.When<SelectAddressList>(dialog =>
                {
                    // List index 1 appears as Subdbid "2". The expected ids are therefore three
                    // "1" from the opened file and three "2" from the import.
                    Ui.Get<ComboBox>(dialog, "cmbAddressList").SelectedIndex = 1;
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                Click(form, "mnuItemImport");

                Assert.Empty(ui.Messages);
                Assert.Equal(6, List(form).GetCountAll());
                Assert.Equal(new[] { "1", "1", "1", "2", "2", "2" }, Enumerable.Range(0, 6).Select(i => List(form).GetAddress(i).Subdbid).OrderBy(no => no));
                Assert.Equal(6, form.dgvMain.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));

                // The import is a change: closing asks about it.
                ui.Answer = DialogResult.Yes;
                // A single message 3018 shows that close asked exactly once, and the Yes answer
                // lets it go ahead.
                Click(form, "mnuItemClose");
                Assert.Equal(new[] { Message.GetMessage("3018") }, ui.Messages);
            });
        }

        [Fact]
        public void SaveWritesTheChangedListBackToItsFile()
        {
            string path = NewAbk();
            string[] entries = null;

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);
                Rename(form, "Taro Suzuki");
                // The title's " *]" ending is the unsaved mark. After the save it must be gone,
                // and message 2003 with argument "1" must be the only message.
                Assert.EndsWith(" *]", form.Text);
                Click(form, "mnuItemSave");

                Assert.Equal(new[] { Message.GetMessage("2003", "1") }, ui.Messages);
                Assert.DoesNotContain("*", form.Text);
                entries = Entries(form);
            });

            // The expected entries come from the window before Run ends. They must hold the new
            // name and equal what the program's reader finds in the saved file.
            Assert.Contains(entries, entry => entry.Contains("|Taro Suzuki|"));
            Assert.Equal(entries, ReadBack(path));
        }

        [Fact]
        public void SaveWritesAnAbkWithACapitalExtensionAsAbk()
        {
            // The upper-case name checks that an ".ABK" file is still written back as an .abk,
            // since ReadBack reads it with the .abk reader.
            string path = Path.Combine(NewFolder(), "BOOK.ABK");
            File.Copy(NewAbk(), path);

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);
                Rename(form, "Taro Suzuki");
                Click(form, "mnuItemSave");
            });

            Assert.Contains(ReadBack(path), entry => entry.Contains("|Taro Suzuki|"));
        }

        [Fact]
        public void SaveWritesTheChangedCsvAbkBackToItsFile()
        {
            string path = NewCsvAbk();
            string[] entries = null;

            Run((form, ui) =>
            {
                Open(form, ui, path, 2);
                Rename(form, "Taro Suzuki");
                Click(form, "mnuItemSave");

                Assert.Equal(new[] { Message.GetMessage("2003", "1") }, ui.Messages);
                entries = Entries(form);
            });

            Assert.Contains(entries, entry => entry.Contains("|Taro Suzuki|"));
            Assert.Equal(entries, ReadBack(path));
        }

        [Fact]
        public void SaveAsWritesAnAbkThatReadsBackTheSame()
        {
            string name = Path.Combine(NewFolder(), "saved");
            string path = NewAbk();
            string[] entries = null;

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);
                ui.When(SaveTo(name, 0));
                Click(form, "mnuItemSaveAs");

                Assert.Equal(new[] { Message.GetMessage("2003", "1") }, ui.Messages);
                entries = Entries(form);
            });

            Assert.Equal(entries, ReadBack(name + ".abk"));
        }

        [Fact]
        public void SaveAsWritesACsvAbkThatReadsBackTheSame()
        {
            string name = Path.Combine(NewFolder(), "saved");
            string path = NewAbk();
            string[] entries = null;

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);
                ui.When(SaveTo(name, 1));
                Click(form, "mnuItemSaveAs");

                Assert.Equal(new[] { Message.GetMessage("2003", "1") }, ui.Messages);
                entries = Entries(form);
            });

            // The first line must be the CSV-ABK header, so the file is the program's own format
            // and not a plain CSV.
            Assert.StartsWith("# Selnevel AddressBook CSV", File.ReadLines(name + ".csv").First());
            Assert.Equal(entries, ReadBack(name + ".csv"));
        }

        [Fact]
        public void CsvExportWritesTheListIntoTheChosenFolder()
        {
            // The folder dialog's tree starts at the desktop; the tests' home folder is in it.
            string folder = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Guid.NewGuid().ToString("N"))).FullName;
            string path = NewAbk();

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);
                ui.When(StandardDialog, ChooseFolder(folder));
                Click(form, "mnuItemCsvExport");

                Assert.Equal(new[] { Message.GetMessage("2006") }, ui.Messages);
            });

            // The export must write exactly these two files into the folder, compared by name in
            // sorted order. Each is read with Encoding.Default.
            Assert.Equal(new[] { "EMail.csv", "Fax.csv" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
            Assert.Contains("taro@example.com", File.ReadAllText(Path.Combine(folder, "EMail.csv"), Encoding.Default));
            Assert.Contains("0312345678", File.ReadAllText(Path.Combine(folder, "Fax.csv"), Encoding.Default));
        }

        [Fact]
        public void CloseAsksAboutUnsavedChangesAndEmptiesTheWindow()
        {
            string path = NewAbk();

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);
                Rename(form, "Taro Suzuki");
                ui.Answer = DialogResult.Yes;
                Click(form, "mnuItemClose");

                Assert.Equal(new[] { Message.GetMessage("3018") }, ui.Messages);
                // Once the Yes answer closes the file, the list is empty and Save is disabled.
                Assert.Equal(0, List(form).GetCountAll());
                // What the user sees: no rows, no column headers (resetting the kind filter builds the
                // columns again behind the hidden headers).
                Assert.Empty(form.dgvMain.Rows);
                Assert.False(form.dgvMain.ColumnHeadersVisible);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "mnuItemSave").Enabled);
            });
        }

        [Fact]
        public void ARecentFileSavedAsCsvAbkIsReopenedFromTheFileMenu()
        {
            string name = Path.Combine(NewFolder(), "recent");
            string path = NewAbk();

            Run((form, ui) =>
            {
                Open(form, ui, path, 1);
                string[] entries = Entries(form);
                ui.When(SaveTo(name, 1));
                Click(form, "mnuItemSaveAs");
                // Closing right after Save As adds no message, since the only message expected
                // below is the one 2003 from the save.
                Click(form, "mnuItemClose");
                ui.When(ChooseModel("1"));
                Click(form, "mnuItemFile1");

                // The first recent-file item shows the file saved as CSV-ABK, with "&" giving it
                // the access key 1. Reopening it with model "1" gives back the same entries.
                Assert.Equal("&1 recent.csv", Ui.Get<ToolStripMenuItem>(form, "mnuItemFile1").Text);
                Assert.Equal(new[] { Message.GetMessage("2003", "1") }, ui.Messages);
                Assert.Equal(entries, Entries(form));
            });
        }

        [Fact]
        public void ExitWithUnsavedChangesAsksFirst()
        {
            string path = NewAbk();
            // The Ui is made here and passed to Run, so its Answer and Messages are shared with
            // the test and can be checked after Run ends. The lambda's own Ui parameter is not
            // used.
            var ui = new Ui();
            bool openAfterNo = false, closedAfterYes = false;

            Run((form, _) =>
            {
                Open(form, ui, path, 1);
                Rename(form, "Taro Suzuki");
                // Answering No keeps the window open. The later Yes lets it close, and each answer
                // comes with one message 3018.
                ui.Answer = DialogResult.No;
                Click(form, "mnuItemExit");
                openAfterNo = form.Visible;
                ui.Answer = DialogResult.Yes;
                Click(form, "mnuItemExit");
                closedAfterYes = !form.Visible;
            }, null, ui);

            Assert.True(openAfterNo);
            Assert.True(closedAfterYes);
            // Asked once for each 終了; the window was not left open to be closed and asked again.
            Assert.Equal(new[] { Message.GetMessage("3018"), Message.GetMessage("3018") }, ui.Messages);
        }
    }
}
