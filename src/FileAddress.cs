/*
 * Holds the file-destination fields of an address entry on top of the base Address: URL, path,
 * user name, password, password-input flag and protocol. The constructor starts each field at an
 * empty string, and each property reads and writes its field with no checks.
 */
namespace BelnoTo
{
	/// <summary>
	/// 宛先ファイルクラス
	/// </summary>
	public class FileAddress : Address
	{
		private string _url;
		private string _path;
		private string _username;
		private string _pwd;
		private string _pwdinputflag;
		private string _protocol;

		public FileAddress()
			: base() {
			this._url = "";
			this._path = "";
			this._username = "";
			this._pwd = "";
			this._pwdinputflag = "";
			this._protocol = "";
		}

		public string Url {
			get { return _url; }
			set { _url = value; }
		}

		public string Path {
			get { return _path; }
			set { _path = value; }
		}

		public string Username {
			get { return _username; }
			set { _username = value; }
		}

		public string Pwd {
			get { return _pwd; }
			set { _pwd = value; }
		}

		public string Pwdinputflag {
			get { return _pwdinputflag; }
			set { _pwdinputflag = value; }
		}

		public string Protocol {
			get { return _protocol; }
			set { _protocol = value; }
		}
	}
}
