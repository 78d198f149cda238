namespace BelnoTo
{
	/// <summary>
	/// ファクス・IPファクスの有効種別(AddressList.FaxEnable / IpfaxEnable の値)
	/// </summary>
	public class FaxOption
	{
		/// <summary>無効(FaxDlg・IPFaxDlg の Disabled と同じ値)</summary>
		public const int Disable = 0;
	}
}
