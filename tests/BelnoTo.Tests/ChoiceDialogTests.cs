/*
 * Drives the selection dialogs through the Ui helper: the model and list-type choice, the
 * list-number choice, the address-kind choice and the version dialog. Each test starts settings
 * with TestEnvironment.Start and sets controls inside a callback that runs while the dialog is
 * shown. It then presses OK and checks the AddressList fields the dialog wrote and the messages Ui
 * captured.
 */
using System.Windows.Forms;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class ChoiceDialogTests
    {
        [Fact]
        public void ChoosingAModelGroupAndListTypeSetsTheAddressList()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            var list = new AddressList(sInfo);
            var dialog = new SelectModelDlg(list, sInfo, 1, "", "1");
            var ui = new Ui();

            // ShowAndPress runs the callback on the open dialog, then presses the named button and
            // returns the dialog's result.
            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<ComboBox>(dialog, "cmbModel").SelectedValue = "2";
                Ui.Get<CheckBox>(dialog, "chbIfax").Checked = true;
                Ui.Get<RadioButton>(dialog, "rdbUserGroup").Checked = true;
            });

            // An empty Messages list means no message box was raised on the way to OK.
            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("2", list.MachineId);
            Assert.Equal(CommonUtil.AddressType.UserGroup, list.AddrType);
            Assert.True(list.EmailEnable);
            Assert.True(list.IfaxEnable);
            // FaxEnable is an int, while EmailEnable and IfaxEnable are bools.
            Assert.Equal(1, list.FaxEnable);
        }

        [Fact]
        public void AStandardListWithoutAListNumberIsRefusedUntilOneIsChosen()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            var list = new AddressList(sInfo);
            var dialog = new SelectModelDlg(list, sInfo, 1, "", "1");
            var ui = new Ui();
            string machineOnRefusal = null;

            // The first callback presses OK with no list number selected, which raises message
            // 3003. The second callback runs while the dialog is still open: it records MachineId
            // and retries with a number chosen.
            DialogResult result = ui.Show(dialog, () =>
            {
                Ui.Get<RadioButton>(dialog, "rdbNormal").Checked = true;
                Ui.Get<ComboBox>(dialog, "cmbAddressNoList").SelectedIndex = -1;
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            }, () =>
            {
                machineOnRefusal = list.MachineId;
                Ui.Get<ComboBox>(dialog, "cmbAddressNoList").SelectedIndex = 1;
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            });

            Assert.Equal(new[] { Message.GetMessage("3003") }, ui.Messages);
            // The refused OK left MachineId empty, so nothing was written to the list before the
            // check passed.
            Assert.Equal("", machineOnRefusal);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(CommonUtil.AddressType.Standard, list.AddrType);
            // Selected index 1 becomes list number "2", so numbers here are the index plus one.
            Assert.Equal("2", list.AddressNo);
        }

        [Fact]
        public void ChoosingAListNumberSetsIt()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = TestEnvironment.NewList(sInfo, "1");
            var dialog = new SelectAddressList(list, sInfo, 2, "", "0");
            var ui = new Ui();

            // Index 2 maps to list number "3", the same index-plus-one rule.
            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () => Ui.Get<ComboBox>(dialog, "cmbAddressList").SelectedIndex = 2);

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("3", list.AddressNo);
        }

        [Fact]
        public void TheKindChoiceOpensTheDialogOfThatKindAndAddsTheEntry()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = TestEnvironment.NewList(sInfo, "2");
            list.IfaxEnable = true;
            var dialog = new SelectAddressDlg(list, sInfo);
            var ui = new Ui();
            // The handler runs when the address-kind dialog opens an IFaxDlg, and it fills and
            // confirms that nested dialog.
            ui.When<IFaxDlg>(ifax =>
            {
                Ui.Get<TextBox>(ifax, "txtName").Text = "Branch";
                Ui.Get<TextBox>(ifax, "txtIFaxAddress").Text = "branch@example.com";
                Ui.Get<Button>(ifax, "btnOK").PerformClick();
            });

            // Selecting the kind by its display text is what opens the matching entry dialog.
            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () => Ui.Get<ComboBox>(dialog, "cmbAddressKind").SelectedItem = "Iファクス");

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            // Index 0 holds the new entry because the list started empty.
            IFaxAddress added = Assert.IsType<IFaxAddress>(list.GetAddress(0));
            Assert.Equal("branch@example.com", added.MailAddress);
            // A new entry carries the defaults of the settings.
            Assert.Equal("simple", added.Ifaxmode);
            Assert.Equal(new[] { "A4" }, added.GetBwpapersize());
            Assert.Equal(new[] { "21", "22" }, added.GetBwresolution());
        }

        [Fact]
        public void TheVersionDialogOpens()
        {
            var dialog = new VersionDlg();
            bool shown = false;

            // No button is pressed; Visible is read while the dialog is shown, and Show returns
            // once the callback ends.
            new Ui().Show(dialog, () => shown = dialog.Visible);

            Assert.True(shown);
        }
    }
}
