/*
 * Tests for the single-entry dialogs (EMailDlg, FaxDlg, IPFaxDlg, FileDlg). Each test fills text
 * boxes through Ui.Get, presses btnOK and checks the dialog result, the message boxes Ui caught
 * and the fields stored in the address object. The refusal tests check that a bad value leaves the
 * entry unchanged and the dialog open for the correction.
 */
using System.Windows.Forms;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class EntryDialogTests
    {
        [Fact]
        public void ANewEMailEntryIsFilledAndStoredByOk()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            var mail = new EMailAddress();
            // The dialog writes into the object passed to it, so the assertions read the same
            // instance afterwards.
            var dialog = new EMailDlg(mail, sInfo, "1", CommonUtil.AddressType.Standard, true);
            var ui = new Ui();

            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtName").Text = "Taro Yamada";
                Ui.Get<TextBox>(dialog, "txtFurigana").Text = "Yamada";
                Ui.Get<TextBox>(dialog, "txtEMailAddress").Text = "taro@example.com";
            });

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.True(dialog.IsUpdate);
            Assert.Equal("Taro Yamada", mail.Cn);
            Assert.Equal("taro@example.com", mail.MailAddress);
        }

        [Theory]
        [InlineData("", "3008")]
        [InlineData("taro@例え.com", "3010")]
        public void AnEMailEntryWithAnEmptyOrMalformedAddressIsRefusedAndStaysOpenForTheCorrection(string address, string code)
        {
            SettingInfo sInfo = TestEnvironment.Start();
            var mail = new EMailAddress();
            var dialog = new EMailDlg(mail, sInfo, "1", CommonUtil.AddressType.Standard, true);
            var ui = new Ui();
            string storedOnRefusal = null;

            // The first action is refused and the dialog stays open, so the second action runs in
            // the same dialog, records what the entry held at that moment, then corrects the
            // address and presses OK again.
            DialogResult result = ui.Show(dialog, () =>
            {
                Ui.Get<TextBox>(dialog, "txtName").Text = "Taro Yamada";
                Ui.Get<TextBox>(dialog, "txtEMailAddress").Text = address;
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            }, () =>
            {
                storedOnRefusal = mail.MailAddress;
                Ui.Get<TextBox>(dialog, "txtEMailAddress").Text = "taro@example.com";
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            });

            Assert.Equal(new[] { Message.GetMessage(code, "[Eメールアドレス]") }, ui.Messages);
            // An empty MailAddress after the refusal shows that the bad value was never stored.
            Assert.Equal("", storedOnRefusal);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("taro@example.com", mail.MailAddress);
        }
    
        [Fact]
        public void AFaxEntryWithABadFaxNumberIsRefused()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            var fax = new FaxAddress();
            var dialog = new FaxDlg(fax, sInfo, "1", 1, CommonUtil.AddressType.Standard, true);
            var ui = new Ui();

            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtName").Text = "Head Office";
                Ui.Get<TextBox>(dialog, "txtFaxNo").Text = "03-1234-5678";
            });

            // A result of None means OK did not close the dialog.
            Assert.Equal(DialogResult.None, result);
            Assert.Equal(new[] { Message.GetMessage("3010", "[ファクス番号]") }, ui.Messages);
            Assert.Equal("", fax.Dialdata);
        }

        [Fact]
        public void AnIPFaxEntryIsStored()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            var ipfax = new IPFaxAddress();
            var dialog = new IPFaxDlg(ipfax, sInfo, "2", 1, CommonUtil.AddressType.Standard, true);
            var ui = new Ui();

            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtName").Text = "Branch";
                Ui.Get<TextBox>(dialog, "txtFaxNoUri").Text = "0612345678";
            });

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Branch", ipfax.Cn);
            Assert.Equal("0612345678", ipfax.Dialdata);
        }

        [Theory]
        [InlineData(CommonUtil.AddressType.Personal)]
        [InlineData(CommonUtil.AddressType.UserGroup)]
        public void AnIPFaxEntryInAPersonalOrUserGroupListGetsNoAccessNumber(CommonUtil.AddressType type)
        {
            SettingInfo sInfo = TestEnvironment.Start();
            var ipfax = new IPFaxAddress();
            var dialog = new IPFaxDlg(ipfax, sInfo, "2", 1, type, true);

            DialogResult result = new Ui().ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtName").Text = "Branch";
                Ui.Get<TextBox>(dialog, "txtFaxNoUri").Text = "0612345678";
                TextBox accessNo = Ui.Get<TextBox>(dialog, "txtAccessNo");
                // The access number is typed in only if the box is visible; either way the entry
                // must end with access codes turned off and empty.
                if (accessNo.Visible)
                {
                    accessNo.Text = "55";
                }
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.False(ipfax.AccesscodeEnable);
            Assert.Equal("", ipfax.Accesscode);
        }

        [Fact]
        public void AFileEntryIsStored()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            var file = new FileAddress();
            var dialog = new FileDlg(file, sInfo, "2", CommonUtil.AddressType.Standard, true);
            var ui = new Ui();

            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtName").Text = "Scans";
                Ui.Get<TextBox>(dialog, "txtHostName").Text = "fileserver";
                Ui.Get<TextBox>(dialog, "txtFilePath").Text = "scans";
                Ui.Get<TextBox>(dialog, "txtUserName").Text = "scanner";
            });

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("fileserver", file.Url);
            Assert.Equal("scans", file.Path);
            // The protocol was never chosen in the test, so "ftp" is what the dialog stores by
            // default with these constructor arguments.
            Assert.Equal("ftp", file.Protocol);
        }
    }
}
