/*
 * Drives MainForm through its menus on the shipped settings, through helpers that other tests
 * reuse. Run starts the settings and the form and runs steps inside it, Click presses an item by
 * field name, and List reads the form's address list. ChooseModel and WithModelChoice answer the
 * model dialog, and NewAbk writes an .abk with the program's own writer. A dialog that a click
 * opens is modal, so the click blocks until that dialog closes; its handler must be registered
 * with ui.When before the click.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The jobs of the main window, as a user does them from its menus, on the shipped settings.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>Starts the main window (as Program does, with or without a file), runs the steps in it, then closes it.</summary>
        internal static void Run(Action<MainForm, Ui> steps, string argFilePath = null, Ui ui = null)
        {
            // Start runs before the form is built, so the registry defaults and log folders are in
            // place when the form loads.
            TestEnvironment.Start();
            // With a path, the form is built as when the program gets a file at start.
            var form = argFilePath == null ? new MainForm() : new MainForm(argFilePath);
            // A caller can pass a Ui with handlers already registered, for dialogs the form opens
            // while loading, before any step runs.
            ui = ui ?? new Ui();
            // Run returns only when the form has closed; Ui closes it if the steps leave it open.
            ui.Show(form, () => steps(form, ui));
        }

        internal static void Click(MainForm form, string menuItem)
        {
            // PerformClick runs the item's handler at once, inside the steps, so any modal dialog
            // it opens is answered by a ui.When handler.
            Ui.Get<ToolStripItem>(form, menuItem).PerformClick();
        }

        internal static AddressList List(MainForm form)
        {
            return Ui.Get<AddressList>(form, "_addrList");
        }

        /// <summary>In the model dialog: the model group, a standard list number 1, OK.</summary>
        internal static Action<SelectModelDlg> ChooseModel(string machineId)
        {
            return dialog =>
            {
                // Models are picked by id through SelectedValue; the shipped settings define
                // groups "1" and "2".
                Ui.Get<ComboBox>(dialog, "cmbModel").SelectedValue = machineId;
                Ui.Get<RadioButton>(dialog, "rdbNormal").Checked = true;
                // Index 0 picks the first list number, which the summary gives as 1.
                Ui.Get<ComboBox>(dialog, "cmbAddressNoList").SelectedIndex = 0;
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            };
        }

        /// <summary>An .abk of an e-mail, a fax and a group entry, written by the program's own writer.</summary>
        internal static string NewAbk()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            // One cn line of the sample is swapped for a plain-text value, and the result is read
            // into a standard model-1 list under SJIS.
            string sample = TestEnvironment.NewFile("sample.abk", AbkFileTests.Sample.Replace("cn:: 5pys56S+", "cn: Head Office Fax"), Encoding.ASCII);
            AddressList list = TestEnvironment.NewList(sInfo, "1");
            AbkFileTests.Read(sample, "SJIS", list, sInfo);
            string path = Path.Combine(Path.GetDirectoryName(sample), "written.abk");
            // Writing the list back with ABKFile means the opened file is one the program itself
            // produced, next to the sample in its unique folder.
            new ABKFile().WriteABKFile(path, list, sInfo, "1", "SJIS");
            return path;
        }

        [Fact]
        public void TheProgramStartsWithAnEmptyMainWindow()
        {
            // Clearing the user defaults makes the form start as on a first run.
            TestEnvironment.ForgetUserDefaults();
            // Each flag starts opposite to its expected value, so steps that never ran fail the
            // asserts.
            bool newEnabled = false, saveEnabled = true;

            Run((form, ui) =>
            {
                newEnabled = Ui.Get<ToolStripMenuItem>(form, "mnuItemNew").Enabled;
                saveEnabled = Ui.Get<ToolStripMenuItem>(form, "mnuItemSave").Enabled;
                Assert.Empty(ui.Messages);
                Assert.Equal(0, form.dgvMain.Rows.Count);
            });

            Assert.True(newEnabled);
            Assert.False(saveEnabled);
        }

        [Fact]
        public void NewCreatesAnEmptyListForTheChosenModel()
        {
            Run((form, ui) =>
            {
                // The handler goes in before the click, because the click blocks in the modal
                // model dialog.
                ui.When(ChooseModel("2"));
                Click(form, "mnuItemNew");

                Assert.Empty(ui.Messages);
                Assert.Equal("2", List(form).MachineId);
                Assert.Equal(0, List(form).GetCountAll());
                // More than three columns shows the grid was rebuilt for the chosen model.
                Assert.True(form.dgvMain.Columns.Count > 3);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuItemAddress").Enabled);
            });
        }

        [Fact]
        public void AnAbkGivenAtStartIsOpened()
        {
            Run((form, ui) =>
            {
                Assert.Empty(ui.Messages);
                Assert.Equal(3, List(form).GetCountAll());
                // The new-row placeholder is skipped, so only the three entries (e-mail, fax,
                // group) are counted.
                Assert.Equal(3, form.dgvMain.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
                // Opening a file at start must leave the import log window open.
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is LogDlg);
            }, NewAbk(), WithModelChoice("1"));
        }

        [Fact]
        public void TheSettingsMenuOpensTheDefaultsOfThisWindow()
        {
            string shownMail = null;

            Run((form, ui) =>
            {
                ui.When<SettingDlg>(dialog =>
                {
                    shownMail = Ui.Get<TextBox>(dialog, "txtMailAddress").Text;
                    Ui.Get<TextBox>(dialog, "txtMailAddress").Text = "desk@example.com";
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });
                Click(form, "mnuItemSetting");

                Assert.Empty(ui.Messages);
                // OK must update the form's own SettingInfo, read through its _sInfo field.
                Assert.Equal("desk@example.com", Ui.Get<SettingInfo>(form, "_sInfo").MailAddress);
            });

            // The dialog must have shown the empty mail address of the defaults.
            Assert.Equal("", shownMail);
            // Removing the saved address keeps it out of later tests' starts.
            TestEnvironment.ForgetUserDefaults();
        }

        [Fact]
        public void TheVersionMenuShowsTheVersionDialog()
        {
            bool shown = false;

            Run((form, ui) =>
            {
                ui.When<VersionDlg>(dialog =>
                {
                    shown = true;
                    // Closing the dialog is the only step; shown proves the menu opened it.
                    dialog.Close();
                });
                Click(form, "mnuItemVersion");
            });

            Assert.True(shown);
        }

        [Fact]
        public void TheToolbarItemsHideAndShowTheToolbarsAndTheFiltersStayInSight()
        {
            Run((form, ui) =>
            {
                // filtersInSight maps each combo's bounds from toolAddress coordinates to the
                // screen, then to panel client coordinates, and requires the rectangle to lie
                // inside the panel.
                ToolStripPanel panel = Ui.Get<ToolStripContainer>(form, "toolStripContainer1").TopToolStripPanel;
                ToolStrip toolAddress = Ui.Get<ToolStrip>(form, "toolAddress");
                Action filtersInSight = () =>
                {
                    foreach (string combo in new[] { "tscAddressNo", "tscKind" })
                    {
                        Rectangle bounds = panel.RectangleToClient(toolAddress.RectangleToScreen(Ui.Get<ToolStripItem>(form, combo).Bounds));
                        Assert.True(panel.ClientRectangle.Contains(bounds), combo + " " + bounds + " is outside " + panel.ClientRectangle);
                    }
                };
                filtersInSight();

                Click(form, "mnuItemMainToolBar");
                Click(form, "mnuItemAddressToolBar");
                Assert.False(Ui.Get<ToolStrip>(form, "toolMain").Visible);
                Assert.False(toolAddress.Visible);
                // With both toolbars hidden, the top panel keeps only the menu's height.
                Assert.Equal(Ui.Get<MenuStrip>(form, "mnuMain").Height, panel.Height);

                // Each menu item toggles, so a second click shows its toolbar again.
                Click(form, "mnuItemMainToolBar");
                Click(form, "mnuItemAddressToolBar");
                Assert.True(Ui.Get<ToolStrip>(form, "toolMain").Visible);
                filtersInSight();
            });
        }

        /// <summary>
        /// The returned Ui answers the first model dialog with ChooseModel, for passing to Run when
        /// that dialog comes up during start.
        /// </summary>
        internal static Ui WithModelChoice(string machineId)
        {
            var ui = new Ui();
            ui.When(ChooseModel(machineId));
            return ui;
        }
    }
}
