/*
 * Checks what Start loads from the shipped settings: the base values, the machine defaults copied
 * to the current user, and the formats of the model groups. It also checks that a user value
 * breaking its rule stops the next Start.
 */
using BelnoTo;
using Microsoft.Win32;
using Xunit;

namespace BelnoTo.Tests
{
    public class SettingInfoTests
    {
        [Fact]
        public void StartLoadsShippedSettingsAndCopiesMachineDefaultsToTheUser()
        {
            // Clearing the user key first makes Start copy the machine defaults.
            TestEnvironment.ForgetUserDefaults();

            SettingInfo sInfo = TestEnvironment.Start();

            Assert.Equal("30", sInfo.LogTime);
            Assert.Equal("1", sInfo.ModelId);
            Assert.Equal(new[] { "10", "30", "50" }, sInfo.ModelDefaultType);
            Assert.Equal("33600", sInfo.TxStartSpeed);
            using (RegistryKey user = Registry.CurrentUser.OpenSubKey(TestEnvironment.DefaultKey))
            {
                Assert.NotNull(user);
                // The copy stores the list as one comma-joined string, which sInfo exposes as an
                // array.
                Assert.Equal("10,30,50", user.GetValue("ModelDefaultType").ToString());
            }

            Assert.Equal(2, sInfo.GetMachineGroupList().Count);
            MachineGroupInfo basic = sInfo.GetMachineGroup("1");
            Assert.Equal("Basic Series", basic.MachineGroupName);
            Assert.Equal(24, basic.Cn.MaxLength);
            // With weights 1, 2 and 4, the sum is 7 only when all three flags are 1, given that
            // each flag is 0 or 1.
            Assert.Equal(7, basic.Cn.CharAscii + basic.Cn.CharHankakuKana * 2 + basic.Cn.CharSJIS * 4);
            Assert.Equal(0, basic.MailaddressIfax.Enable);
            Assert.Equal(0, basic.Clresolution.Enable);
            Assert.Equal(1, sInfo.GetMachineGroup("2").Clresolution.Enable);
            Assert.Equal(4, sInfo.GetMachineGroup("2").UrlFile.Length);
            // An id with no group gives null.
            Assert.Null(sInfo.GetMachineGroup("9"));
        }

        [Fact]
        public void AnEditedUserDefaultThatBreaksItsRuleStopsTheStart()
        {
            TestEnvironment.Start();
            using (RegistryKey user = Registry.CurrentUser.OpenSubKey(TestEnvironment.DefaultKey, true))
            {
                // A value with letters is written straight into the user key after a good start.
                user.SetValue("accesscode", "12ab");
            }

            // The next Start must throw with code 9001; the user key is cleared afterwards so
            // later starts succeed.
            var error = Assert.Throws<AddressEditorException>(() => TestEnvironment.Start());
            Assert.Equal("9001", error.GetErrorCode());
            TestEnvironment.ForgetUserDefaults();
        }
    }
}
