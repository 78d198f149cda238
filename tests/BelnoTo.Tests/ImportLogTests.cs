/*
 * Tests for what ImportLog records while address books are read. The first feeds a small .abk file
 * to the reader through AbkFileTests.Read and checks both the entries kept and the log lines for
 * each refused or changed entry. The second builds 51 user-group entries in both the .abk and the
 * CSV format and checks that each reader stops at 50 and logs it.
 */
using System.IO;
using System.Linq;
using System.Text;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class ImportLogTests
    {
        /// <summary>
        /// Blank-line separated entries of "key: value" lines after four "#" lines: an ifax entry,
        /// an e-mail entry with a 26-letter name, and a group whose member 9 matches no entry.
        /// </summary>
        internal const string Entries = @"# Selnevel AddressBook version: 1
# CharSet: SJIS
# SubAddressBookName: Sample
# DB Version: 0x010a

subdbid: 1
dn: 1
cn: Relay
cnread: Relay
mailaddress: relay@example.com
ifaxmode: simple
protocol: t34
objectclass: top
objectclass: extensibleobject
objectclass: ifax

subdbid: 1
dn: 2
cn: Abcdefghijklmnopqrstuvwxyz
cnread: Long
mailaddress: long@example.com
enablepartial: false
protocol: smtp
objectclass: top
objectclass: extensibleobject
objectclass: email

subdbid: 1
dn: 3
cn: Team
cnread: Team
member: 2
member: 9
objectclass: top
objectclass: extensibleobject
objectclass: groupofids
";

        [Fact]
        public void RejectedAndAlteredEntriesAreLoggedByTheAbkReader()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            string path = TestEnvironment.NewFile("errors.abk", Entries, Encoding.ASCII);
            AddressList list = TestEnvironment.NewList(sInfo, "1");

            Assert.Equal(0, AbkFileTests.Read(path, "SJIS", list, sInfo));

            // The ifax entry is gone, the name is cut to its first 24 letters, and the group keeps
            // only its member that exists.
            Assert.Equal("EMailAddress|Abcdefghijklmnopqrstuvwx|Long|long@example.com|false\n"
                       + "GroupAddress|Team|Team|Abcdefghijklmnopqrstuvwx\n", AbkFileTests.Describe(list));
            string[] log = File.ReadAllLines(ImportLog._logFilePath, Encoding.Default).Select(line => line.Substring(9)).ToArray();
            Assert.Contains(Message.GetMessage("5005", "[Relay]"), log);
            Assert.Contains(Message.GetMessage("5007", "[Abcdefghijklmnopqrstuvwx]", "[宛先名]"), log);
            Assert.Contains(Message.GetMessage("5012", "[Team]", ""), log);
            // The three log lines name each entry in brackets; the closing 5001 line carries 3 and
            // 2, matching the three entries read and the two kept.
            Assert.Equal(Message.GetMessage("5001", "3", "2"), log.Last());
        }

        [Fact]
        public void UserGroupsOverTheLimitAreRefusedOnOpenInBothFormats()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            // Only the "#" header lines are kept from each sample, cut at the first entry, so the
            // generated entries follow the headers directly.
            string abk = Entries.Substring(0, Entries.IndexOf("subdbid"));
            string csv = CsvAbkFileTests.Sample.Substring(0, CsvAbkFileTests.Sample.IndexOf("email,"));
            for (int i = 1; i <= 51; i++)
            {
                // Each entry carries its own user group name and personal id; the CSV row puts i
                // in the indxid column.
                abk += $"subdbid: 1\ndn: {i}\ncn: M{i}\ncnread: M{i}\nmailaddress: m{i}@example.com\nprotocol: smtp\nobjectclass: top\nobjectclass: extensibleobject\nobjectclass: email\nusergroupname: G{i}\npersonalid: P{i}\n\n";
                csv += $"email,M{i},M{i},,1,m{i}@example.com,,,,,smtp,,,,{i},off,,,,,,,,,,,,,,,,,,,,,,,,,0,,,,,,,G{i},P{i},\n";
            }
            // Full Series takes 50 user groups.
            foreach (bool isAbk in new[] { true, false })
            {
                AddressList list = TestEnvironment.NewList(sInfo, "2");
                list.AddrType = CommonUtil.AddressType.UserGroup;
                Assert.Equal(0, isAbk ? AbkFileTests.Read(TestEnvironment.NewFile("groups.abk", abk, Encoding.ASCII), "SJIS", list, sInfo)
                                      : CsvAbkFileTests.Read(TestEnvironment.NewFile("groups.csv", csv, Encoding.ASCII), list, sInfo));

                // Entries are counted by type, so the check holds whatever else the list would
                // contain.
                Assert.Equal(50, Enumerable.Range(0, list.GetCountAll()).Count(i => list.GetAddress(i) is UserGroupAddress));
                Assert.Contains(Message.GetMessage("5023", "50"), File.ReadAllLines(ImportLog._logFilePath, Encoding.Default).Select(line => line.Substring(9)));
            }
        }
    }
}
