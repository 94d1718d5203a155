/*
 * Starts a program from its own folder and checks whether the installed app is running.
 */
using System.IO;
using System.Diagnostics;

namespace GalraDor.Util
{
	public static class AppProcess
	{
		public static void StartProcess(string path, string args)
		{
			Process.Start(new ProcessStartInfo
			{
				FileName = path,
				Arguments = args,
				WorkingDirectory = new FileInfo(path).Directory.FullName
			});
		}
		/// <summary>
		/// GetProcessesByName matches names without the .exe extension.
		/// </summary>
		public static bool IsAppRunning()
		{
			return Process.GetProcessesByName(App.Name).Length > 0;
		}
	}
}
