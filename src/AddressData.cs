namespace BelnoTo
{
	/// <summary>
	/// 宛先データの定義
	/// </summary>
	public class AddressData
	{
		/// <summary>
		/// ファイル宛先のプロトコル(MachineGroupInfo.UrlFile などの添字)
		/// </summary>
		public enum AddressType
		{
			FTP = 0,
			Windows = 1,
			NetWare = 2,
			WebDAV = 3
		}
	}
}
