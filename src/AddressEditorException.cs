/*
 * Exception that carries a numeric code; GetErrorMessage looks up that code's message text,
 * falling back to code "9999" if the lookup throws.
 */
using System;

namespace BelnoTo
{
	public class AddressEditorException : Exception
	{
		private int _code;

		public AddressEditorException(int code)
		{
			_code = code;
		}

		public String GetErrorCode()
		{
			return _code.ToString();
		}

		public String GetErrorMessage()
		{
			try
			{
				return BelnoTo.Message.GetMessage(_code.ToString());
			}
			catch
			{
				return BelnoTo.Message.GetMessage("9999");
			}
		}
	}
}
