/*
 * Tests the settings dialog's OK button against the test registry and ini. Valid input must be
 * written to the user key and the ini and come back on a fresh Start. Input that breaks a rule
 * must keep the dialog open with one message and write nothing. Each test clears the user defaults
 * first and last, so Start copies the machine defaults anew.
 */
using System.IO;
using System.Windows.Forms;
using BelnoTo;
using Microsoft.Win32;
using Xunit;

namespace BelnoTo.Tests
{
    public class SettingDlgTests
    {
        [Fact]
        public void OkSavesTheDefaultsToTheUserRegistryAndTheLogTimeToTheIni()
        {
            TestEnvironment.ForgetUserDefaults();
            SettingInfo sInfo = TestEnvironment.Start();
            string ini = sInfo.GetIniFilePath();
            // The ini bytes are kept so that finally can restore the shipped file, even when an
            // assert fails.
            byte[] shippedIni = File.ReadAllBytes(ini);
            try
            {
                var dialog = new SettingDlg(sInfo);
                var ui = new Ui();

                // ShowAndPress gives None when the dialog is still open after OK, and the dialog
                // result otherwise.
                DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
                {
                    Ui.Get<TextBox>(dialog, "txtMailAddress").Text = "sender@example.com";
                    Ui.Get<NumericUpDown>(dialog, "nudLogTime").Value = 7;
                });

                Assert.Empty(ui.Messages);
                Assert.Equal(DialogResult.OK, result);
                using (RegistryKey user = Registry.CurrentUser.OpenSubKey(TestEnvironment.DefaultKey))
                {
                    Assert.Equal("sender@example.com", user.GetValue("mailaddress"));
                    // ModelDefaultType was not edited, so it stays as Start copied it.
                    Assert.Equal("10,30,50", user.GetValue("ModelDefaultType"));
                }
                string logTime;
                Assert.True(CommonUtil.GetIniFileValue("Log", "LogTime", ini, out logTime));
                Assert.Equal("7", logTime);

                // A second Start reads everything again; values not edited keep their shipped
                // values.
                SettingInfo reloaded = TestEnvironment.Start();
                Assert.Equal("sender@example.com", reloaded.MailAddress);
                Assert.Equal("7", reloaded.LogTime);
                Assert.Equal("33600", reloaded.TxStartSpeed);
                Assert.Equal(new[] { "A4" }, reloaded.BwPaperSize);
            }
            finally
            {
                File.WriteAllBytes(ini, shippedIni);
                TestEnvironment.ForgetUserDefaults();
            }
        }

        [Fact]
        public void ABadAccessNumberIsRefusedAndNothingIsWritten()
        {
            TestEnvironment.ForgetUserDefaults();
            SettingInfo sInfo = TestEnvironment.Start();
            var dialog = new SettingDlg(sInfo);
            var ui = new Ui();

            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtMailAddress").Text = "sender@example.com";
                Ui.Get<TextBox>(dialog, "txtAccessNo").Text = "12ab";
            });

            // None means OK left the dialog open; Ui then closes it.
            Assert.Equal(DialogResult.None, result);
            // Exactly one message must come up, message 3010 for the access number field.
            Assert.Equal(new[] { Message.GetMessage("3010", "[アクセス番号]") }, ui.Messages);
            Assert.Equal("", sInfo.MailAddress);
            using (RegistryKey user = Registry.CurrentUser.OpenSubKey(TestEnvironment.DefaultKey))
            {
                // The values exist but are empty, as Start copied them, so nothing was saved.
                Assert.Equal("", user.GetValue("mailaddress"));
                Assert.Equal("", user.GetValue("accesscode"));
            }
            // LogTime in the ini must still be the shipped 30.
            Assert.Equal("30", TestEnvironment.Start().LogTime);
            TestEnvironment.ForgetUserDefaults();
        }
    }
}
