/*
 * Tests that an address-book file survives a read, write and re-read cycle. A sample file with one
 * e-mail entry, one fax entry and one group entry is read into an AddressList. Describe flattens
 * the list into one line per entry, and Sorted compares the two descriptions regardless of entry
 * order. A second test checks that a Base64 "cn::" value is decoded in the character set named by
 * the file.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class AbkFileTests
    {
        /// <summary>
        /// Header lines come first, then entries separated by blank lines; a group's member lines
        /// refer to other entries by their dn.
        /// </summary>
        internal const string Sample = @"# Selnevel AddressBook version: 1
# CharSet: SJIS
# SubAddressBookName: Sample
# DB Version: 0x010a

subdbid: 1
dn: 1
cn: Taro Yamada
cnread: Yamada
mailaddress: taro@example.com
enablepartial: false
accesscode: 0
protocol: smtp
objectclass: top
objectclass: extensibleobject
objectclass: email

subdbid: 1
dn: 2
cn:: 5pys56S+
cnread: Fax
dialdata: 0312345678
txstartspeed: 33600
commode: domestic
lineselect: auto
faxprotocol: ecm
accesscode: 0
protocol: t30
objectclass: top
objectclass: extensibleobject
objectclass: g3fax

subdbid: 1
dn: 3
cn: Team
cnread: Team
member: 1
member: 2
accesscode: 0
objectclass: top
objectclass: extensibleobject
objectclass: groupofids
";

        /// <summary>
        /// Passes fresh ref arguments that these tests never inspect and returns the reader's
        /// status, which the tests expect to be 0.
        /// </summary>
        internal static int Read(string path, string charSet, AddressList list, SettingInfo sInfo)
        {
            bool openAsOneTouch = false;
            Hashtable ht = new Hashtable();
            return new ABKFile().ReadABKFile(path, charSet, list, sInfo, ref openAsOneTouch, ref ht, false);
        }

        /// <summary>
        /// Lists group members by cn rather than dn, so group membership still compares equal after
        /// the writer renumbers the entries.
        /// </summary>
        internal static string Describe(AddressList list)
        {
            var text = new StringBuilder();
            for (int i = 0; i < list.GetCountAll(); i++)
            {
                Address a = list.GetAddress(i);
                text.Append(a.GetType().Name).Append('|').Append(a.Cn).Append('|').Append(a.Cnread).Append('|');
                if (a is EMailAddress) text.Append(((EMailAddress)a).MailAddress).Append('|').Append(((EMailAddress)a).Enablepartial);
                if (a is FaxAddress) text.Append(((FaxAddress)a).Dialdata).Append('|').Append(((FaxAddress)a).Lineselect);
                if (a is FileAddress) text.Append(((FileAddress)a).Protocol).Append('|').Append(((FileAddress)a).Url).Append('|').Append(((FileAddress)a).Path);
                if (a is GroupAddress) text.Append(string.Join(",", ((GroupAddress)a).GetMember().Cast<Address>().Select(m => m.Cn)));
                text.Append('\n');
            }
            return text.ToString();
        }

        internal static string[] Sorted(string description)
        {
            // The final newline leaves an empty last element, and it is present on both sides of
            // the comparison.
            return description.Split('\n').OrderBy(line => line).ToArray();
        }

        [Fact]
        public void AnAbkReadAndWrittenBackReadsTheSame()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            // "cn:: 5pys56S+" is Base64 of UTF-8 "本社" and is read as such only in a UTF-8 file, so
            // the Shift_JIS sample carries it as ASCII instead.
            string path = TestEnvironment.NewFile("sample.abk", Sample.Replace("cn:: 5pys56S+", "cn: Head Office Fax"), Encoding.ASCII);
            AddressList list = TestEnvironment.NewList(sInfo, "1");

            Assert.Equal(0, Read(path, "SJIS", list, sInfo));
            string first = Describe(list);
            Assert.Equal("EMailAddress|Taro Yamada|Yamada|taro@example.com|false\n"
                       + "FaxAddress|Head Office Fax|Fax|0312345678|auto\n"
                       + "GroupAddress|Team|Team|Taro Yamada,Head Office Fax\n", first);

            // The copy is written beside the source file, in the test's own directory.
            string written = Path.Combine(Path.GetDirectoryName(path), "written.abk");
            Assert.True(new ABKFile().WriteABKFile(written, list, sInfo, "1", "UTF-8"));
            // The header must name the charset the writer was given, not the charset of the source
            // file.
            Assert.Contains("# CharSet: UTF-8", File.ReadAllText(written));
            AddressList again = TestEnvironment.NewList(sInfo, "1");
            Assert.Equal(0, Read(written, "UTF-8", again, sInfo));
            // The writer orders the entries by reading and renumbers them; the entries stay the same.
            Assert.Equal(Sorted(first), Sorted(Describe(again)));
        }

        [Fact]
        public void Base64ValuesAreDecodedInTheFileCharset()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            // UTF8Encoding(false) writes no byte-order mark, so the file starts directly with the
            // header line.
            string path = TestEnvironment.NewFile("utf8.abk", Sample.Replace("# CharSet: SJIS", "# CharSet: UTF-8"), new UTF8Encoding(false));
            AddressList list = TestEnvironment.NewList(sInfo, "1");

            Assert.Equal(0, Read(path, "UTF-8", list, sInfo));
            // Index 1 is the fax entry, the second entry in the sample.
            Assert.Equal("本社", list.GetAddress(1).Cn);
        }
    }
}
