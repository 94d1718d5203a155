/*
 * Builds every install, shortcut, temp and log path once at type initialization; the uninstaller,
 * the process helpers and the main window read these mutable static fields.
 */
using System;
using System.IO;
using System.Reflection;

namespace GalraDor.Util
{
	public static class AppPath
	{
		public static string ApplicationDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JalsaVelAI");
		/// <summary>
		/// Static initializers run in textual order, so ApplicationDir must stay above the fields
		/// combined from it, or Path.Combine would receive null and throw.
		/// </summary>
		public static string Icon = Path.Combine(ApplicationDir, "icon.ico");
		public static string Launcher = Path.Combine(ApplicationDir, "JalsaVelAILauncher.exe");
		public static string Extractor = Path.Combine(ApplicationDir, App.ExtractorName + ".exe");
		public static string TempExtractor = Path.Combine(Path.GetTempPath(), App.ExtractorName + ".exe");
		public static string MenuStartShortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Windows", "Start Menu", "Programs", App.NameTitle + ".lnk");
		public static string DesktopShortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), App.NameTitle + ".lnk");
		public static string StartupShortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), App.NameTitle + ".lnk");
		public static string ExtractorWorkingDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
	}
}
