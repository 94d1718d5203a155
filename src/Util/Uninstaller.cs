/*
 * Reruns the extractor from a temp copy with --uninstall2, so the app folder can be deleted, then
 * removes that copy.
 */
using System.IO;
using System.Diagnostics;

namespace GalraDor.Util
{
	public static class Uninstaller
	{
		public static void RunUninstaller()
		{
			System.IO.File.Copy(AppPath.Extractor, AppPath.TempExtractor, true);
			AppProcess.StartProcess(AppPath.TempExtractor, "--uninstall2");
		}

		public static void DeleteUninstaller()
		{
			// The choice call waits three seconds so the exiting process releases the file before
			// Del runs.
			var info = new ProcessStartInfo()
			{
				Arguments = "/C choice /C Y /N /D Y /T 3 & Del \"" + AppPath.TempExtractor + "\"",
				WindowStyle = ProcessWindowStyle.Hidden,
				CreateNoWindow = true,
				FileName = "cmd.exe"
			};
			Process.Start(info);
		}
	}
}
