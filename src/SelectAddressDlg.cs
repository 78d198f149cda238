/*
 * Dialog that asks which kind of address to create, opens the editor dialog for that kind, and
 * adds the new address to the shared AddressList. On load, SetTypeList fills the combo box with
 * only the kinds the list enables. On OK, the selected label is mapped back to an address class
 * and its editor. The parameterless constructor leaves _addrList null, and both the load and click
 * paths dereference it.
 */
using System;
using System.Windows.Forms;

namespace BelnoTo
{
	public partial class SelectAddressDlg : Form
	{
		private SettingInfo _sInfo;
		private AddressList _addrList;

		public SelectAddressDlg()
		{
			InitializeComponent();
		}

		public SelectAddressDlg(AddressList addrList, SettingInfo sInfo)
		{
			this._addrList = addrList;
			this._sInfo = sInfo;
			InitializeComponent();
		}

		#region イベント
		private void SelectAddressDlg_Load(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
				this.SetTypeList();

				// ロードが終了 ----------
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
			}
		}

		/// <summary>
		/// The OK button's DialogResult is OK, so the form closes as OK unless this handler sets
		/// DialogResult to Cancel.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
				DialogResult result = DialogResult.None;
				Address addr = null;
				String addrType = this._addrList.MachineId;
				// The label strings come from SetTypeList, and the comparisons below must match
				// them exactly.
				String strDlgSelect = this.cmbAddressKind.Items[this.cmbAddressKind.SelectedIndex].ToString();

				if (strDlgSelect.Equals("Eメール"))
				{
					addr = new EMailAddress();
					EMailDlg dlg = new EMailDlg((EMailAddress)addr, this._sInfo, addrType, this._addrList.AddrType, true);
					result = dlg.ShowDialog();
				}
				else if (strDlgSelect.Equals("Iファクス"))
				{
					addr = new IFaxAddress();
					IFaxDlg dlg = new IFaxDlg((IFaxAddress)addr, this._sInfo, addrType, this._addrList.AddrType, true);
					result = dlg.ShowDialog();
				}
				else if (strDlgSelect.Equals("ファクス"))
				{
					addr = new FaxAddress();
					// The fax and IP fax editors also receive the list's FaxOption setting for
					// their kind.
					FaxDlg dlg = new FaxDlg((FaxAddress)addr, this._sInfo, addrType, this._addrList.FaxEnable, this._addrList.AddrType, true);
					result = dlg.ShowDialog();
				}
				else if (strDlgSelect.Equals("IPファクス"))
				{
					addr = new IPFaxAddress();
					IPFaxDlg dlg = new IPFaxDlg((IPFaxAddress)addr, this._sInfo, addrType, this._addrList.IpfaxEnable, this._addrList.AddrType, true);
					result = dlg.ShowDialog();
				}
				else if (strDlgSelect.Equals("ファイル"))
				{
					addr = new FileAddress();
					FileDlg dlg = new FileDlg((FileAddress)addr, this._sInfo, addrType, this._addrList.AddrType, true);
					result = dlg.ShowDialog();
				}

				// Only an editor closed with OK adds the address. Any other result, including None
				// when no label matched, closes this dialog as Cancel.
				if (result == DialogResult.OK)
				{
					_addrList.AddAdress(addr);
				}
				else
				{
					DialogResult = DialogResult.Cancel;
				}

				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				// After a failure the form closes as Cancel rather than as the OK button's result.
				DialogResult = DialogResult.Cancel;
			}
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// Adds one label per enabled kind in a fixed order. Fax and IP fax count as enabled for
		/// any FaxOption other than Disable. For example, with only email and file enabled, the
		/// list is "Eメール", "ファイル".
		/// </summary>
		private void SetTypeList()
		{
			try
			{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);

				if (this._addrList.EmailEnable)
				{
					this.cmbAddressKind.Items.Add("Eメール");
				}

				if (this._addrList.IfaxEnable)
				{
					this.cmbAddressKind.Items.Add("Iファクス");
				}

				if (this._addrList.FaxEnable != FaxOption.Disable)
				{
					this.cmbAddressKind.Items.Add("ファクス");
				}

				if (this._addrList.IpfaxEnable != FaxOption.Disable)
				{
					this.cmbAddressKind.Items.Add("IPファクス");
				}

				if (this._addrList.FileEnable)
				{
					this.cmbAddressKind.Items.Add("ファイル");
				}

				// With no kind enabled, the list is empty and this throws
				// ArgumentOutOfRangeException. The catch logs it, shows message 9999 and rethrows
				// to the Load handler.
				this.cmbAddressKind.SelectedIndex = 0;

				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name);
				Message.ShowMessageDlg("9999");
				throw;
			}
		}
		#endregion
	}
}
