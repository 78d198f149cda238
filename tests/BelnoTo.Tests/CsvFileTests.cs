/*
 * Tests for importing plain CSV files through the SelectCsvDataDlg wizard and for exporting
 * through CSVFile. Import shows the wizard, chooses an address kind, runs a column mapping and
 * presses btnOK. Map imitates a column drag by calling the wizard's private DragOver and DragDrop
 * handlers. The tests then inspect the list through AbkFileTests.Describe, the container members
 * and the lines ImportLog wrote. The last test exports a list to per-kind files and imports each
 * file again with every column mapped to the field of the same title.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class CsvFileTests
    {
        /// <summary>
        /// A title row plus two rows whose readings are half-width katakana; Import checks
        /// chkFirstNoRead, so the title row itself is never added.
        /// </summary>
        internal const string Mails = "name,kana,mail\nTaro Yamada,ﾀﾛｳ,taro@example.com\nHanako Sato,ﾊﾅｺ,hanako@example.com\n";

        /// <summary>The wizard on a CSV file: choose the kind, map the columns, skip the title row, press 完了.</summary>
        private static DialogResult Import(Ui ui, SelectCsvDataDlg dialog, string kind, Action<SelectCsvDataDlg> map)
        {
            // The mapping runs after the kind has been chosen, because the choice decides which
            // field rows lsvAddress offers; the result is whatever dialog result the wizard
            // reports after btnOK.
            return ui.ShowAndPress(dialog, "btnOK", () =>
            {
                Ui.Get<ComboBox>(dialog, "cmbAddressKind").SelectedItem = kind;
                map(dialog);
                Ui.Get<CheckBox>(dialog, "chkFirstNoRead").Checked = true;
            });
        }

        /// <summary>Drops a CSV column (its title and index, as the column list drags it) over a field's row, through the wizard's handlers.</summary>
        internal static void Map(SelectCsvDataDlg dialog, string field, int column)
        {
            ListView fields = Ui.Get<ListView>(dialog, "lsvAddress");
            Rectangle row = fields.Items.Cast<ListViewItem>().Single(item => item.Text == field).Bounds;
            // The drop point is 5 pixels into the field row at its vertical middle, converted to
            // screen coordinates because DragEventArgs carries screen positions.
            Point over = fields.PointToScreen(new Point(row.Left + 5, row.Top + row.Height / 2));
            // The payload is a string array of the column title and its index as text, the shape
            // the wizard's handlers read out of the drag data.
            var data = new DataObject(new[] { Ui.Get<ListView>(dialog, "lsvCsvData").Items[column].Text, column.ToString() });
            var drag = new DragEventArgs(data, 1, over.X, over.Y, DragDropEffects.All, DragDropEffects.Move);
            // DragOver runs before DragDrop, the order a real drag raises them, so the drop sees
            // whatever state the over-handler sets.
            foreach (string handler in new[] { "lsvAddress_DragOver", "lsvAddress_DragDrop" })
            {
                typeof(SelectCsvDataDlg).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { fields, drag });
            }
        }

        internal static void MapMails(SelectCsvDataDlg dialog)
        {
            Map(dialog, "宛先名(必須)", 0);
            Map(dialog, "ﾌﾘｶﾞﾅ", 1);
            Map(dialog, "Eメール(必須)", 2);
        }

        /// <summary>Each CSV column onto the field of the same title.</summary>
        private static void MapByTitle(SelectCsvDataDlg dialog)
        {
            // Field rows must have exactly the same titles as the CSV columns, or Single in Map
            // throws; files written by ExportAddressData have such titles.
            ListView columns = Ui.Get<ListView>(dialog, "lsvCsvData");
            for (int i = 0; i < columns.Items.Count; i++)
            {
                Map(dialog, columns.Items[i].Text, i);
            }
        }

        private static string[] ImportLogLines()
        {
            // The first nine characters of every log line are dropped, so the remainder can be
            // compared directly with Message.GetMessage text.
            return File.ReadAllLines(ImportLog._logFilePath, Encoding.Default).Select(line => line.Substring(9)).ToArray();
        }

        private static string[] Names(List<object> members)
        {
            // Member names are sorted, so the assertions do not depend on the order in which
            // members were added.
            return members.Cast<Address>().Select(member => member.Cn).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void EMailRowsUnderATitleRowAreAdded()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = TestEnvironment.NewList(sInfo, "2");
            string path = TestEnvironment.NewFile("mails.csv", Mails, Encoding.Default);
            var ui = new Ui();

            // A click below the rows of either list, before any row has had the focus, first.
            DialogResult result = Import(ui, new SelectCsvDataDlg(list, sInfo, 1, path), "Eメール", dialog =>
            {
                // The click point, 5 pixels above the bottom of the client area, lies below the
                // list rows, so the mouse-down handlers get a press that hits no item.
                foreach (string name in new[] { "lsvCsvData", "lsvAddress" })
                {
                    ListView view = Ui.Get<ListView>(dialog, name);
                    typeof(SelectCsvDataDlg).GetMethod(name + "_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(dialog, new object[] { view, new MouseEventArgs(MouseButtons.Left, 1, 5, view.ClientSize.Height - 5, 0) });
                }
                MapMails(dialog);
            });

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("EMailAddress|Taro Yamada|ﾀﾛｳ|taro@example.com|false\n"
                       + "EMailAddress|Hanako Sato|ﾊﾅｺ|hanako@example.com|false\n", AbkFileTests.Describe(list));
            // New entries get dn 1 and 2 in the order of the CSV rows.
            Assert.Equal(new[] { "1", "2" }, new[] { list.GetAddress(0).Dn, list.GetAddress(1).Dn });
            // The last log line is message 5001; here its two arguments equal the two data rows
            // and the two entries added.
            Assert.Equal(Message.GetMessage("5001", "2", "2"), ImportLogLines().Last());
        }

        [Fact]
        public void AFaxRowWithABadNumberIsLoggedAndTheOthersAreAdded()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = TestEnvironment.NewList(sInfo, "2");
            string path = TestEnvironment.NewFile("fax.csv", "name,fax\nHead Office,0312345678\nBranch,03-1234-5678\nFactory,0451234567\n", Encoding.Default);
            var ui = new Ui();

            DialogResult result = Import(ui, new SelectCsvDataDlg(list, sInfo, 1, path), "ファクス", dialog =>
            {
                Map(dialog, "宛先名(必須)", 0);
                Map(dialog, "ﾌｧｸｽ番号(必須)", 1);
            });

            Assert.Empty(ui.Messages);
            Assert.Equal(DialogResult.OK, result);
            // The hyphenated Branch number is left out, and the reading stays empty because no
            // reading column was mapped.
            Assert.Equal("FaxAddress|Head Office||0312345678|line1\n"
                       + "FaxAddress|Factory||0451234567|line1\n", AbkFileTests.Describe(list));
            // A new entry carries the fax defaults of the settings.
            FaxAddress fax = (FaxAddress)list.GetAddress(0);
            Assert.Equal(new[] { "33600", "domestic", "ecm" }, new[] { fax.Txstartspeed, fax.Commode, fax.Faxprotocol });
            string[] log = ImportLogLines();
            // The refused row is logged with its name and the field title in brackets; the closing
            // 5001 line carries 3 and 2, matching the three data rows and the two entries kept.
            Assert.Contains(Message.GetMessage("5008", "[Branch]", "[ファクス番号]"), log);
            Assert.Equal(Message.GetMessage("5001", "3", "2"), log.Last());
        }

        [Fact]
        public void PersonalAndUserGroupImportsMakeTheEntriesMembersOfTheContainer()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            string path = TestEnvironment.NewFile("mails.csv", Mails, Encoding.Default);
            var personal = new PersonalGroupAddress { Dn = "20481", Subdbid = "3", LoginUserName = "yamada" };
            AddressList personalList = TestEnvironment.NewList(sInfo, "2");
            personalList.AddrType = CommonUtil.AddressType.Personal;
            personalList.AddAdress(personal);
            var userGroup = new UserGroupAddress { Dn = "28673", Subdbid = "4", UserGroupName = "Sales" };
            AddressList userGroupList = TestEnvironment.NewList(sInfo, "2");
            userGroupList.AddrType = CommonUtil.AddressType.UserGroup;
            userGroupList.AddAdress(userGroup);
            var ui = new Ui();

            Assert.Equal(DialogResult.OK, Import(ui, new SelectCsvDataDlg(personalList, sInfo, 1, path, personal), "Eメール", MapMails));
            Assert.Equal(DialogResult.OK, Import(ui, new SelectCsvDataDlg(userGroupList, sInfo, 1, path, userGroup), "Eメール", MapMails));

            Assert.Empty(ui.Messages);
            // Each import adds the two mail rows as members of the container passed to the wizard,
            // and each member takes the container's Subdbid.
            Assert.Equal(new[] { "Hanako Sato", "Taro Yamada" }, Names(personal.GetMember()));
            Assert.All(personal.GetMember().Cast<Address>(), member => Assert.Equal("3", member.Subdbid));
            Assert.Equal(new[] { "Hanako Sato", "Taro Yamada" }, Names(userGroup.GetMember()));
            Assert.All(userGroup.GetMember().Cast<Address>(), member => Assert.Equal("4", member.Subdbid));
        }

        [Fact]
        public void AnExportReadBackThroughTheWizardGivesTheSameEntries()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = TestEnvironment.NewList(sInfo, "2");
            list.FileEnable = true;
            list.AddAdress(new EMailAddress { Dn = "1", Subdbid = "1", Cn = "Taro Yamada", Cnread = "Yamada", MailAddress = "taro@example.com", Enablepartial = "false" });
            list.AddAdress(new FaxAddress { Dn = "2", Subdbid = "1", Cn = "Head Office, \"Tokyo\"", Cnread = "Head", Dialdata = "0312345678", Lineselect = "line1" });
            list.AddAdress(new FileAddress { Dn = "3", Subdbid = "1", Cn = "Scans", Cnread = "Scans", Protocol = "smb", Url = "fileserver", Path = "share" });
            list.AddAdress(new GroupAddress { Dn = "4", Subdbid = "1", Cn = "Team", Cnread = "Team" });
            // A fresh folder named by a GUID, so the file listing at the next step holds only what
            // this export wrote.
            string folder = Directory.CreateDirectory(Path.Combine(TestEnvironment.Root, Guid.NewGuid().ToString("N"))).FullName;
            var ui = new Ui();
            bool exported = false;

            // Run in a form of its own, so that a message box, if one came, would be answered.
            ui.Show(new Form(), () => exported = new CSVFile().ExportAddressData(folder, list));

            Assert.True(exported);
            // The group gets no file of its own, so only the three kinds with entries are written.
            Assert.Equal(new[] { "EMail.csv", "Fax.csv", "FileSMB.csv" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
            Assert.Equal("宛先名(必須),ﾌﾘｶﾞﾅ,Eメール(必須),アクセス番号", File.ReadLines(Path.Combine(folder, "EMail.csv"), Encoding.Default).First());
            AddressList again = TestEnvironment.NewList(sInfo, "2");
            again.FileEnable = true;
            // Each exported file is paired with the kind that reads it back, and every import goes
            // into the same list.
            foreach (string[] file in new[] { new[] { "EMail.csv", "Eメール" }, new[] { "Fax.csv", "ファクス" }, new[] { "FileSMB.csv", "ファイル:Windows(SMB)" } })
            {
                Assert.Equal(DialogResult.OK, Import(ui, new SelectCsvDataDlg(again, sInfo, 1, Path.Combine(folder, file[0])), file[1], MapByTitle));
            }
            Assert.Empty(ui.Messages);
            // Group lines are left out of the expected side, since the export wrote no group file;
            // the fax name with a comma and quotes has to survive CSV quoting both ways.
            Assert.Equal(AbkFileTests.Sorted(AbkFileTests.Describe(list)).Where(line => !line.StartsWith("GroupAddress")),
                         AbkFileTests.Sorted(AbkFileTests.Describe(again)));
        }
    }
}
