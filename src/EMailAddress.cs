/*
 * Holds the e-mail fields of an address entry on top of the base Address; each field starts as an
 * empty string, not null, and has a plain get/set property.
 */
namespace BelnoTo
{
	/// <summary>
	/// 宛先Eメールクラス
	/// </summary>
	public class EMailAddress : Address
	{
		private string _mailAddress;
		private string _enablepartial;
		private string _protocol;

		public EMailAddress()
			: base() {
			this._mailAddress = "";
			this._enablepartial = "";
			this._protocol = "";
		}

		public string MailAddress {
			get { return _mailAddress; }
			set { _mailAddress = value; }
		}

		public string Enablepartial {
			get { return _enablepartial; }
			set { _enablepartial = value; }
		}

		public string Protocol {
			get { return _protocol; }
			set { _protocol = value; }
		}
	}
}
