/*
 * Tests the group, personal-list and user-group dialogs, which collect members through a nested
 * AddressListDlg. ListWithEntries seeds a list with an e-mail entry and a fax entry. Ui.When makes
 * the member list select every row and press OK as soon as it opens, so pressing btnAdd fills the
 * container's members. The tests check the container's name fields, its sorted member names,
 * whether a new container is appended to the list, and the IsUpdate flag reported for a container
 * that already exists.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class ContainerDialogTests
    {
        /// <summary>A list of the given type with an e-mail and a fax entry in list (or user) number 1.</summary>
        private static AddressList ListWithEntries(SettingInfo sInfo, string machineId, CommonUtil.AddressType type)
        {
            AddressList list = TestEnvironment.NewList(sInfo, machineId);
            // The address type is set before the entries are added, and each test picks the type
            // that matches the container dialog it opens.
            list.AddrType = type;
            list.AddAdress(new EMailAddress { Dn = "1", Subdbid = "1", Cn = "Taro Yamada", MailAddress = "taro@example.com" });
            // The seeds take dn 1 and 2 and indices 0 and 1, so a container added later sits at
            // index 2 and is given dn 3.
            list.AddAdress(new FaxAddress { Dn = "2", Subdbid = "1", Cn = "Head Office", Dialdata = "0312345678" });
            return list;
        }

        /// <summary>In the member list: select every entry shown, then OK.</summary>
        private static void PickAll(AddressListDlg members)
        {
            // Selects every row the member list shows, so the result depends only on what the
            // dialog chooses to list.
            foreach (ListViewItem item in Ui.Get<ListView>(members, "lsvMember").Items)
            {
                item.Selected = true;
            }
            Ui.Get<Button>(members, "btnOK").PerformClick();
        }

        /// <summary>
        /// Sorting by name makes the check independent of the order in which the dialog adds
        /// members.
        /// </summary>
        private static string[] MemberNames(System.Collections.Generic.List<object> members)
        {
            return members.Cast<Address>().Select(member => member.Cn).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void AGroupGetsItsMembersThroughTheMemberList()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = ListWithEntries(sInfo, "1", CommonUtil.AddressType.Standard);
            var group = new GroupAddress();
            // The final argument is true in the tests that create a new container and false in
            // those that open one already in the list.
            var dialog = new GroupDlg(list, group, sInfo, "1", true);
            var ui = new Ui();
            ui.When<AddressListDlg>(PickAll);

            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtName").Text = "Team";
                // btnAdd opens the AddressListDlg, which the registered PickAll handler answers.
                Ui.Get<Button>(dialog, "btnAdd").PerformClick();
            });

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Team", group.Cn);
            // Both seeded entries became members, so the member list offered both of them.
            Assert.Equal(new[] { "Head Office", "Taro Yamada" }, MemberNames(group.GetMember()));
        }

        [Fact]
        public void APersonalListContainerIsAddedWithItsMembers()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = ListWithEntries(sInfo, "2", CommonUtil.AddressType.Personal);
            var personal = new PersonalGroupAddress();
            var dialog = new PersonalGroupDlg(list, personal, sInfo, "2", true);
            var ui = new Ui();
            ui.When<AddressListDlg>(PickAll);

            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtName").Text = "yamada";
                Ui.Get<Button>(dialog, "btnAdd").PerformClick();
            });

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("yamada", personal.LoginUserName);
            Assert.Equal(new[] { "Head Office", "Taro Yamada" }, MemberNames(personal.GetMember()));
            // The very object passed to the dialog is appended, after the two seeded entries.
            Assert.Same(personal, list.GetAddress(2));
        }

        [Fact]
        public void AUserGroupContainerIsAddedWithItsMembers()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = ListWithEntries(sInfo, "2", CommonUtil.AddressType.UserGroup);
            var userGroup = new UserGroupAddress();
            var dialog = new UserGroupDlg(list, userGroup, sInfo, "2", true);
            var ui = new Ui();
            ui.When<AddressListDlg>(PickAll);

            DialogResult result = ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<TextBox>(dialog, "txtUserGroupName").Text = "Sales";
                // A user group gets both a group name and a personal ID before btnAdd is pressed.
                Ui.Get<TextBox>(dialog, "txtPersonalID").Text = "S01";
                Ui.Get<Button>(dialog, "btnAdd").PerformClick();
            });

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Sales", userGroup.UserGroupName);
            Assert.Equal(new[] { "Head Office", "Taro Yamada" }, MemberNames(userGroup.GetMember()));
            Assert.Same(userGroup, list.GetAddress(2));
        }

        [Fact]
        public void OkOnAnUntouchedGroupThatForwardsToABoxIsNoChange()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = ListWithEntries(sInfo, "2", CommonUtil.AddressType.Standard);
            // A Localbox value on an existing group is what the dialog shows as the checked
            // chkMoveBox.
            var group = new GroupAddress { Dn = "3", Subdbid = "1", Cn = "Team", Localbox = "localbox007" };
            list.AddAdress(group);
            var dialog = new GroupDlg(list, group, sInfo, "2", false);
            bool forwards = false;

            // Only the checkbox is read; nothing is edited before OK.
            DialogResult result = new Ui().ShowAndPress(dialog, "btnOK", () => forwards = Ui.Get<CheckBox>(dialog, "chkMoveBox").Checked);

            Assert.True(forwards);
            Assert.Equal(DialogResult.OK, result);
            // OK on an unchanged group reports no update, even with forwarding set.
            Assert.False(dialog.IsUpdate);
        }

        [Fact]
        public void TheMemberListsFirstClickOnTheNameSortsAToZ()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = ListWithEntries(sInfo, "1", CommonUtil.AddressType.Standard);
            var dialog = new GroupDlg(list, new GroupAddress(), sInfo, "1", true);
            var ui = new Ui();
            string[] names = null;
            ui.When<AddressListDlg>(members =>
            {
                ListView view = Ui.Get<ListView>(members, "lsvMember");
                // OnColumnClick is protected, so it is invoked by reflection to simulate a click
                // on column 1, the name column read below.
                typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new ColumnClickEventArgs(1) });
                names = view.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
                // Closing without OK ends the member list without confirming a selection; only the
                // order seen before that matters.
                members.Close();
            });

            // The container dialog is shown without pressing OK; the test only needs the nested
            // member list to open.
            ui.Show(dialog, () => Ui.Get<Button>(dialog, "btnAdd").PerformClick());

            Assert.Equal(new[] { "Head Office", "Taro Yamada" }, names);
        }

        [Fact]
        public void MembersAddedToAGroupOrUserGroupInItsDetailAreAChange()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            // Runs the same edit-and-add flow for a standard group and a user group.
            foreach (CommonUtil.AddressType type in new[] { CommonUtil.AddressType.Standard, CommonUtil.AddressType.UserGroup })
            {
                AddressList list = ListWithEntries(sInfo, "2", type);
                Address container = type == CommonUtil.AddressType.Standard
                    ? (Address)new GroupAddress { Dn = "3", Subdbid = "1", Cn = "Team" }
                    : new UserGroupAddress { Dn = "3", Subdbid = "1", UserGroupName = "Sales", PersonalID = "S01" };
                list.AddAdress(container);
                // The matching dialog is chosen, and false marks the container as one already in
                // the list.
                Form dialog = type == CommonUtil.AddressType.Standard
                    ? (Form)new GroupDlg(list, (GroupAddress)container, sInfo, "2", false)
                    : new UserGroupDlg(list, (UserGroupAddress)container, sInfo, "2", false);
                var ui = new Ui();
                ui.When<AddressListDlg>(PickAll);

                DialogResult result = ui.ShowAndPress(dialog, "btnOK", () => Ui.Get<Button>(dialog, "btnAdd").PerformClick());

                Assert.Empty(ui.Messages);
                Assert.Equal(DialogResult.OK, result);
                // IsUpdate is read by reflection because the two dialog types are held as Form.
                Assert.True((bool)dialog.GetType().GetProperty("IsUpdate").GetValue(dialog));
            }
        }
    }
}
