using System;
using System.Windows.Forms;

namespace BelnoTo
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// Must run before the first window is created; selects GDI text rendering.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new AdrsSettingDlg());
		}
	}
}
