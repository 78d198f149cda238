/*
 * Tests three parts of the main window, each opened under the Ui helper: the custom save dialog
 * with a character-set combo the caller supplies, the log window fed from a real import's log
 * file, and the grid's icon column painting the kind texts. Each test sets up settings and logs
 * first. It then drives controls by field name through Ui.Get and captures values inside the
 * steps. It asserts only after the window is closed, so a failure inside the steps is raised when
 * Show returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelnoTo;
using BelnoTo.Data.IO;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>The save dialog, the import log window and the kind column of the main window.</summary>
    public class MainWindowPartTests
    {
        [Fact]
        public void TheSaveDialogGivesThePathWithTheChosenTypesExtensionAndTheCallersCharacterSet()
        {
            TestEnvironment.Start();
            var lblCharSet = new Label { Text = "文字コード(&C):" };
            var cmbCharSet = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cmbCharSet.Items.AddRange(new object[] { "SJIS", "UTF-8" });
            cmbCharSet.SelectedIndex = 0;
            // The name has no extension, so the dialog must add the one of the chosen file type:
            // with type index 1 the expected path is book.csv.
            string name = Path.Combine(TestEnvironment.Root, "book");
            // The filter holds NUL-separated label and pattern pairs, two of them, so file type
            // index 0 is *.abk and index 1 is *.csv; the label and combo stay the test's own, so
            // its choice can be read back afterwards.
            var dialog = new OpenFileDialogCustom(".abk", "abook_1", "ｻﾝﾌﾟﾙﾃﾞｰﾀﾌｧｲﾙ (*.abk)\0*.abk\0ｻﾝﾌﾟﾙﾃﾞｰﾀﾌｧｲﾙ (*.csv)\0*.csv\0",
                "宛先表1の保存", lblCharSet, cmbCharSet);
            var ui = new Ui();

            // The dialog's own Show opens it modally, and the bool it returns becomes chosen; the
            // steps run once the dialog is up.
            bool chosen = ui.Show(dialog, () =>
            {
                Ui.Get<ComboBox>(dialog, "cmbFileType").SelectedIndex = 1;
                Ui.Get<TextBox>(dialog, "txtFileName").Text = name;
                // Changing the caller's combo while the dialog is open checks that the dialog
                // keeps the caller's selection as set.
                cmbCharSet.SelectedItem = "UTF-8";
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            }, dialog.Show);
            dialog.Dispose();

            // Ui records every message box that comes up during Show; this path must raise none.
            Assert.Empty(ui.Messages);
            Assert.True(chosen);
            Assert.Equal(name + ".csv", dialog.SelectedPath);
            Assert.Equal("UTF-8", cmbCharSet.Text);
        }

        [Fact]
        public void TheLogWindowShowsTheLogOfAnImport()
        {
            // Start initializes ImportLog before the import, and the import then writes the log
            // that ImportLog._logFilePath names below.
            SettingInfo sInfo = TestEnvironment.Start();
            string path = TestEnvironment.NewFile("errors.abk", ImportLogTests.Entries, Encoding.ASCII);
            // Reading the fixture into a fresh standard list of model 1 under SJIS produces the
            // import log that the window shows.
            AbkFileTests.Read(path, "SJIS", TestEnvironment.NewList(sInfo, "1"), sInfo);
            var owner = new Form();
            LogDlg logDlg = null;
            string[] shown = null;
            bool visible = false;

            // The owner form is the modal window; LogDlg is created and shown modelessly inside
            // the steps, owned by it.
            new Ui().Show(owner, () =>
            {
                logDlg = new LogDlg(owner);
                logDlg.ImportResultShow(ImportLog._logFilePath);
                logDlg.Show(owner);
                // Visible and the text box lines are captured inside the steps, because the close
                // button leaves the dialog disposed.
                visible = logDlg.Visible;
                shown = Ui.Get<TextBox>(logDlg, "txtLog").Lines;
                Ui.Get<Button>(logDlg, "btnClose").PerformClick();
            });
            owner.Dispose();

            Assert.True(visible);
            Assert.True(logDlg.IsDisposed);
            // The text box must show the log file line for line, read with Encoding.Default.
            Assert.Equal(File.ReadAllLines(ImportLog._logFilePath, Encoding.Default), shown);
            Assert.Contains(shown, line => line.EndsWith(" " + Message.GetMessage("5005", "[Relay]")));
            // Each entry ends with a space and its message text, so EndsWith matches it without
            // depending on the start of the line.
            Assert.EndsWith(" " + Message.GetMessage("5001", "3", "2"), shown.Last());
        }

        [Fact]
        public void TheKindColumnPaintsItsCellsWithTheKindText()
        {
            // A folder of its own, with a fresh GUID, lets the log read at the end hold only this
            // test's lines; LOGLEVEL_MAX makes the Paint trace lines get written.
            string folder = Path.Combine(TestEnvironment.Root, "debuglog-" + Guid.NewGuid().ToString("N"));
            DebugLog.Initialize(CommonUtil.LOGLEVEL_MAX, 30, folder);
            Assert.True(DebugLog.CreateLogFolder());
            // The two CommonUtil constants and an empty string are included, so the empty case is
            // painted too.
            string[] kinds = { "Eメール", "ファクス", "グループ", CommonUtil.KIND_PERSONALGROUP, CommonUtil.KIND_USERGROUP, "" };
            var form = new Form { ClientSize = new Size(300, 200) };
            // AllowUserToAddRows is false, so the grid holds exactly the six rows and painted
            // lines up with kinds index by index.
            var grid = new DataGridViewEx { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            var column = new DataGridViewIconColumn { Name = "TYPE", HeaderText = "種類", ReadOnly = true, Width = 150 };
            grid.Columns.Add(column);
            form.Controls.Add(grid);
            foreach (string kind in kinds)
            {
                grid.Rows.Add(kind);
            }
            Assert.IsType<DataGridViewIconCell>(grid.Rows[0].Cells["TYPE"]);
            string[] painted = null;

            new Ui().Show(form, () =>
            {
                using (var bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    // DrawToBitmap makes every cell run Paint while the form is shown, which
                    // writes the trace lines checked below.
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                }
                painted = grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["TYPE"].FormattedValue).ToArray();
            });
            form.Dispose();
            // The log is closed before its file is read.
            DebugLog.FileClose();

            Assert.Equal(kinds, painted);
            // The log file is named by today's date, as yyyyMMdd.log in the test's folder.
            string log = File.ReadAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"), Encoding.Default);
            Assert.Contains("TRACE Out BelnoTo.Data.IO.DataGridViewIconCell.Paint", log);
            Assert.DoesNotContain("ERROR", log);
        }
    }
}
