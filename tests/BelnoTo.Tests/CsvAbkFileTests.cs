/*
 * Tests for the CSV address-book reader and writer in CSVABKFile. The Read helper feeds a file
 * through ReadCSVABKFile into an AddressList made by TestEnvironment. One test reads a fixed
 * sample, checks it through AbkFileTests.Describe, writes it back, rereads it and compares. The
 * other writes passwords that contain double quotes and checks that they reopen unchanged.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class CsvAbkFileTests
    {
        /// <summary>
        /// Column titles of the CSV address book, in the order the data rows fill them; the line
        /// ends with a comma, as each data row does.
        /// </summary>
        internal const string Header = "objectclass,cn,cnread,cnshort,subdbid,mailaddress,dialdata,uri,url,path,protocol,username,pwd,member,indxid,enablepartial,sub,faxprotocol,ecm,txstartspeed,commode,lineselect,uricommode,uriflag,pwdinputflag,ifaxmode,transsvcstr1,transsvcstr2,ifaxdirectmode,documenttype,bwpapersize,bwcompressiontype,bwpixeltype,bwbitsperpixel,bwresolution,clpapersize,clcompressiontype,clpixeltype,clbitsperpixel,clresolution,accesscode,uuid,cnreadlang,enablesfp,memberobjectuuid,loginusername,logindomainname,usergroupname,personalid,";

        /// <summary>
        /// Four "#" lines, the column line, then an e-mail, a fax and a group row; the group's
        /// member field "1,2" is quoted so its comma stays inside one field and names the indxid
        /// values of the first two rows.
        /// </summary>
        internal const string Sample = "# Selnevel AddressBook CSV version: 0x0002\n"
            + "# CharSet: UTF-8\n"
            + "# SubAddressBookName: Sample\n"
            + "# DB Version: 0x010a\n"
            + Header + "\n"
            + "email,\"Taro Yamada\",\"Yamada\",,1,\"taro@example.com\",,,,,smtp,,,,1,off,,,,,,,,,,,,,,,,,,,,,,,,,0,,,,,,,,,\n"
            + "g3fax,\"Head Office Fax\",\"Fax\",,1,,\"0312345678\",,,,t30,,,,2,,,ecm,on,33600,domestic,auto,,,,,,,,,,,,,,,,,,,0,,,,,,,,,\n"
            + "groupofids,\"Team\",\"Team\",,1,,,,,,,,,\"1,2\",3,,,,,,,,,,,,,,,,,,,,,,,,,,0,,,,,,,,,\n";

        /// <summary>
        /// The reader also takes a flag and a Hashtable by ref, so each call gets fresh ones; the
        /// tests treat a return of 0 as a successful read.
        /// </summary>
        internal static int Read(string path, AddressList list, SettingInfo sInfo)
        {
            bool openAsOneTouch = false;
            Hashtable ht = new Hashtable();
            return new CSVABKFile().ReadCSVABKFile(path, "UTF-8", list, sInfo, ref openAsOneTouch, ref ht, false);
        }

        [Fact]
        public void ACsvAbkReadAndWrittenBackReadsTheSame()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            string path = TestEnvironment.NewFile("sample.csv", Sample, new UTF8Encoding(false));
            AddressList list = TestEnvironment.NewList(sInfo, "1");

            Assert.Equal(0, Read(path, list, sInfo));
            string first = AbkFileTests.Describe(list);
            Assert.Equal("EMailAddress|Taro Yamada|Yamada|taro@example.com|false\n"
                       + "FaxAddress|Head Office Fax|Fax|0312345678|auto\n"
                       + "GroupAddress|Team|Team|Taro Yamada,Head Office Fax\n", first);

            // The rewritten file goes into the temporary folder beside the sample, so it never
            // replaces the file that was just read.
            string written = Path.Combine(Path.GetDirectoryName(path), "written.csv");
            Assert.True(new CSVABKFile().WriteCSVABKFile(written, list, sInfo, "1", "UTF-8"));
            AddressList again = TestEnvironment.NewList(sInfo, "1");
            Assert.Equal(0, Read(written, again, sInfo));
            // Both descriptions are sorted before the comparison, so only the entries count and
            // not the order the writer puts them in.
            Assert.Equal(AbkFileTests.Sorted(first), AbkFileTests.Sorted(AbkFileTests.Describe(again)));
        }

        [Fact]
        public void QuotesInAValueComeBackUnchangedAfterASaveAndReopen()
        {
            SettingInfo sInfo = TestEnvironment.Start();
            AddressList list = TestEnvironment.NewList(sInfo, "2");
            list.FileEnable = true;
            // One password has a quote in the middle and the other starts with one, which covers
            // both places where CSV quoting and unquoting could change the text.
            list.AddAdress(new FileAddress { Dn = "1", Subdbid = "1", Cn = "Inner", Cnread = "Inner", Protocol = "smb", Url = "server", Path = "share", Username = "user", Pwd = "pa\"ss" });
            list.AddAdress(new FileAddress { Dn = "2", Subdbid = "1", Cn = "Leading", Cnread = "Leading", Protocol = "smb", Url = "server", Path = "share", Username = "user", Pwd = "\"pass" });
            string path = TestEnvironment.NewFile("quotes.csv", "", Encoding.ASCII);

            Assert.True(new CSVABKFile().WriteCSVABKFile(path, list, sInfo, "2", "UTF-8"));
            AddressList again = TestEnvironment.NewList(sInfo, "2");
            again.FileEnable = true;
            Assert.Equal(0, Read(path, again, sInfo));
            // Entries are ordered by Cn, and "Inner" sorts before "Leading", so the expected
            // passwords follow that order.
            Assert.Equal(new[] { "pa\"ss", "\"pass" }, Enumerable.Range(0, again.GetCountAll()).Select(i => (FileAddress)again.GetAddress(i)).OrderBy(file => file.Cn).Select(file => file.Pwd));
        }
    }
}
