/*
 * Runs the startup form only when a named mutex can be taken, so a second concurrent instance
 * exits at once without showing a window.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace PriveTor.App.WebPageClipper
{
	static class Program
	{
		public const string CURRENT_VERSION = "1.2.4";

    public static StartUpForm startUpForm = null;

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
      Mutex mutexApp = new Mutex(false, Application.ProductName);

			// A zero timeout returns at once, false while another process holds the mutex.
			if (mutexApp.WaitOne(0, false) == true)
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
        startUpForm = new StartUpForm();
        Application.Run(startUpForm);
			}

      // Keeps the mutex from being collected while Application.Run blocks.
      GC.KeepAlive(mutexApp);

      mutexApp.Close();
		}
	}
}
