using System.IO;
using System.Linq;
using System.Text;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class ImportLogTests
    {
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

            Assert.Equal("EMailAddress|Abcdefghijklmnopqrstuvwx|Long|long@example.com|false\n"
                       + "GroupAddress|Team|Team|Abcdefghijklmnopqrstuvwx\n", AbkFileTests.Describe(list));
            string[] log = File.ReadAllLines(ImportLog._logFilePath, Encoding.Default).Select(line => line.Substring(9)).ToArray();
            Assert.Contains(Message.GetMessage("5005", "[Relay]"), log);
            Assert.Contains(Message.GetMessage("5007", "[Abcdefghijklmnopqrstuvwx]", "[宛先名]"), log);
            Assert.Contains(Message.GetMessage("5012", "[Team]", ""), log);
            Assert.Equal(Message.GetMessage("5001", "3", "2"), log.Last());
        }
    }
}
