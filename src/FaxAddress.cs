/*
 * Extends the base address entry with eight more string settings, each exposed through a plain
 * get/set property with no validation. The constructor first runs the base constructor, so the
 * inherited fields and object class list are set up as well. It then sets every added field to an
 * empty string, so none of these properties returns null on a new instance.
 */
namespace BelnoTo
{
	/// <summary>
	/// 宛先FAXクラス
	/// </summary>
	public class FaxAddress : Address
	{
		private string _dialdata;
		private string _sub;
		private string _pwd;
		private string _txstartspeed;
		private string _commode;
		private string _lineselect;
		private string _faxprotocol;
		private string _protocol;

		public FaxAddress()
			: base() {
			this._dialdata = "";
			this._sub = "";
			this._pwd = "";
			this._txstartspeed = "";
			this._commode = "";
			this._lineselect = "";
			this._faxprotocol = "";
			this._protocol = "";
		}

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
	}
}
