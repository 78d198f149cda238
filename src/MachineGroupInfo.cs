/*
 * Holds one machine group's settings as public auto-properties with no logic. Name, ID, file path,
 * version and the per-type maximum counts are strings. The address types are string arrays. Each
 * attribute of the group's format file has one MachineGroupFormat, grouped by file section. The
 * constructor creates only the five Cl… format objects. Every other format property and the four
 * remote file system arrays stay null until assigned from outside, so a reader must not touch them
 * before they are loaded.
 */
namespace BelnoTo
{
	/// <summary>
	/// 機種グループ情報(BelnoTo.ini と機種グループ形式ファイルから SettingInfo が設定する)
	/// </summary>
	public class MachineGroupInfo
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>
		/// 中継配布(Cl…)の属性は ifaxclreception=1 の場合しか読み込まれないため、非対応の値で初期化しておく。
		/// </remarks>
		public MachineGroupInfo()
		{
			// Each new MachineGroupFormat has all its int values at 0, so Enable reads as
			// unsupported and MaxLength as 0 until the object is replaced.
			Clpapersize = new MachineGroupFormat();
			Clcompressiontype = new MachineGroupFormat();
			Clpixeltype = new MachineGroupFormat();
			Clbitsperpixel = new MachineGroupFormat();
			Clresolution = new MachineGroupFormat();
		}

		/// <summary>機種グループ名称 / ID / 形式ファイルパス / DBバージョン / 最大件数(BelnoTo.ini)</summary>
		public string MachineGroupName { get; set; }
		public string MachineGroupId { get; set; }
		public string FilePath { get; set; }
		public string DBVersion { get; set; }
		/// <summary>
		/// All maximum counts are kept as strings, so an entry never set is null rather than 0, and
		/// callers must parse it before comparing with a count.
		/// </summary>
		public string MaxAddressCount { get; set; }
		public string MaxAddressCountOneTouch { get; set; }
		public string MaxAddressCountPersonal { get; set; }
		public string MaxAddressCountPersonalMember { get; set; }
		public string MaxAddressCountUserGroup { get; set; }
		public string MaxAddressCountUserGroupMember { get; set; }

		/// <summary>対象アドレスタイプ / 初期表示タイプ(BelnoTo.ini [Type] [DefaultType])</summary>
		public string[] AddressType { get; set; }
		/// <summary>
		/// Both arrays stay null until assigned; no length or content is checked here.
		/// </summary>
		public string[] DefaultAddressType { get; set; }

		/// <summary>形式ファイル [Common]</summary>
		public MachineGroupFormat CharSetSJIS { get; set; }
		public MachineGroupFormat CharSetUTF8 { get; set; }
		public MachineGroupFormat SubAddressBookName { get; set; }
		public MachineGroupFormat Cn { get; set; }
		public MachineGroupFormat Cnread { get; set; }
		public MachineGroupFormat Cnshort { get; set; }
		public MachineGroupFormat Accesscode { get; set; }
		public MachineGroupFormat LoginUserName { get; set; }
		public MachineGroupFormat LoginDomainName { get; set; }
		public MachineGroupFormat AddressBookName { get; set; }
		public MachineGroupFormat UserGroupName { get; set; }
		public MachineGroupFormat PersonalID { get; set; }
		public MachineGroupFormat Cnreadlang { get; set; }

		/// <summary>形式ファイル [email]</summary>
		public MachineGroupFormat Mailaddress { get; set; }
		public MachineGroupFormat Enablepartial { get; set; }

		/// <summary>形式ファイル [ifax]</summary>
		public MachineGroupFormat MailaddressIfax { get; set; }
		public MachineGroupFormat Transsvcstr1 { get; set; }
		public MachineGroupFormat Transsvcstr2 { get; set; }
		public MachineGroupFormat Ifaxmode { get; set; }
		public MachineGroupFormat Ifaxdirectmode { get; set; }
		public MachineGroupFormat Documenttype { get; set; }
		public MachineGroupFormat Bwpapersize { get; set; }
		public MachineGroupFormat Bwcompressiontype { get; set; }
		public MachineGroupFormat Bwpixeltype { get; set; }
		public MachineGroupFormat Bwbitsperpixel { get; set; }
		public MachineGroupFormat Bwresolution { get; set; }
		/// <summary>
		/// Ifaxclreception itself is not pre-filled by the constructor and stays null until
		/// assigned, unlike the five Cl… properties that follow.
		/// </summary>
		public MachineGroupFormat Ifaxclreception { get; set; }
		/// <summary>
		/// Clpapersize through Clresolution are the five properties the constructor fills, so they
		/// are non-null on a new object even when they are never loaded.
		/// </summary>
		public MachineGroupFormat Clpapersize { get; set; }
		public MachineGroupFormat Clcompressiontype { get; set; }
		public MachineGroupFormat Clpixeltype { get; set; }
		public MachineGroupFormat Clbitsperpixel { get; set; }
		public MachineGroupFormat Clresolution { get; set; }
		/// <summary>
		/// EnablepartialIfax is a separate property from Enablepartial in the email section, so
		/// each section keeps its own value.
		/// </summary>
		public MachineGroupFormat EnablepartialIfax { get; set; }

		/// <summary>形式ファイル [fax]</summary>
		public MachineGroupFormat Dialdata { get; set; }
		public MachineGroupFormat Sub { get; set; }
		public MachineGroupFormat Pwd { get; set; }
		public MachineGroupFormat Txstartspeed { get; set; }
		public MachineGroupFormat Commode { get; set; }
		public MachineGroupFormat Lineselect { get; set; }
		public MachineGroupFormat Faxprotocol { get; set; }
		public MachineGroupFormat Protocol { get; set; }
		public MachineGroupFormat UriFlag { get; set; }
		public MachineGroupFormat Uri { get; set; }
		public MachineGroupFormat UriComMode { get; set; }

		/// <summary>形式ファイル [ipfax]</summary>
		public MachineGroupFormat Dialdata_ip { get; set; }
		/// <summary>
		/// The eleven _ip properties mirror the eleven [fax] properties name for name, so the same
		/// attribute can be looked up in either section by the suffix alone.
		/// </summary>
		public MachineGroupFormat Sub_ip { get; set; }
		public MachineGroupFormat Pwd_ip { get; set; }
		public MachineGroupFormat Txstartspeed_ip { get; set; }
		public MachineGroupFormat Commode_ip { get; set; }
		public MachineGroupFormat Lineselect_ip { get; set; }
		public MachineGroupFormat Faxprotocol_ip { get; set; }
		public MachineGroupFormat Protocol_ip { get; set; }
		public MachineGroupFormat UriFlag_ip { get; set; }
		public MachineGroupFormat Uri_ip { get; set; }
		public MachineGroupFormat UriComMode_ip { get; set; }

		/// <summary>形式ファイル [remotefilesystem] (0:ftp 1:smb 2:ipx 3:webdav)</summary>
		public MachineGroupFormat[] UrlFile { get; set; }
		/// <summary>
		/// Each array is indexed by the protocol number listed above; for example, PathFile[1] is
		/// smb and UrlFile[3] is webdav. The arrays are null until assigned, and their length is
		/// not checked here.
		/// </summary>
		public MachineGroupFormat[] PathFile { get; set; }
		public MachineGroupFormat[] UsernameFile { get; set; }
		public MachineGroupFormat[] PwdFile { get; set; }

		/// <summary>形式ファイル [remotefilesystem]</summary>
		public MachineGroupFormat PwdInputFlag { get; set; }

		/// <summary>形式ファイル [groupofids]</summary>
		public MachineGroupFormat MaxMember { get; set; }
		/// <summary>
		/// Like the other format properties, these stay null until assigned.
		/// </summary>
		public MachineGroupFormat Box { get; set; }
		public MachineGroupFormat Localprinter { get; set; }
	}
}
