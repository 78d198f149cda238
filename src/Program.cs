/*
 * Starts the message loop with MainForm, passing the first command-line argument to its
 * constructor when one is given.
 */
using System;
using System.Windows.Forms;

namespace BelnoTo
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		/// <param name="args">起動時に開くファイルのパス(省略可)</param>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(args.Length > 0 ? new MainForm(args[0]) : new MainForm());
		}
	}
}
