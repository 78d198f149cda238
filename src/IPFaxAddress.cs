/*
 * Holds the dial and transmission settings of one IP fax destination as eleven string properties
 * on top of the Address base class. Each property is a plain get/set over its own private field,
 * with no checks or conversion.
 */
namespace BelnoTo
{
	/// <summary>
	/// 宛先IPファクスクラス
	/// </summary>
	public class IPFaxAddress : Address
	{
		private string _dialdata;
		private string _sub;
		private string _pwd;
		private string _txstartspeed;
		private string _commode;
		private string _lineselect;
		private string _faxprotocol;
		private string _protocol;
		private string _uri;
		private string _uriflag;
		private string _uricommode;

		/// <summary>
		/// Every field starts as an empty string rather than null, so a fresh object can be read
		/// right away (for example, Uri.Length is 0). The base constructor runs first.
		/// </summary>
		public IPFaxAddress()
			: base() {
			this._dialdata = "";
			this._sub = "";
			this._pwd = "";
			this._txstartspeed = "";
			this._commode = "";
			this._lineselect = "";
			this._faxprotocol = "";
			this._protocol = "";
			this._uri = "";
			this._uriflag = "";
			this._uricommode = "";
		}

		/// <summary>
		/// The setters accept any value, including null, which then replaces the empty default.
		/// </summary>
		public string Dialdata {
			get { return _dialdata; }
			set { _dialdata = value; }
		}

		public string Sub {
			get { return _sub; }
			set { _sub = value; }
		}

		public string Pwd {
			get { return _pwd; }
			set { _pwd = value; }
		}

		public string Txstartspeed {
			get { return _txstartspeed; }
			set { _txstartspeed = value; }
		}

		public string Commode {
			get { return _commode; }
			set { _commode = value; }
		}

		public string Lineselect {
			get { return _lineselect; }
			set { _lineselect = value; }
		}

		public string Faxprotocol {
			get { return _faxprotocol; }
			set { _faxprotocol = value; }
		}

		public string Protocol {
			get { return _protocol; }
			set { _protocol = value; }
		}

		public string Uri {
			get { return _uri; }
			set { _uri = value; }
		}

		public string Uriflag {
			get { return _uriflag; }
			set { _uriflag = value; }
		}

		public string Uricommode {
			get { return _uricommode; }
			set { _uricommode = value; }
		}
	}
}
