/*
 * Adds and removes the application's entry under the current user's Uninstall key, with an
 * uninstall command that reruns the extractor with --uninstall.
 */
using System;
using Microsoft.Win32;

namespace GalraDor.Util
{
	public static class Regedit
	{

		public static void AddToAppsAndFeatures(string version){

			// OpenSubKey returns null if the key is missing, so the next line would then throw.
			using (RegistryKey uninstallKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall", true))
			using (RegistryKey appKey = uninstallKey.CreateSubKey(App.Name))
			{
				appKey.SetValue("DisplayIcon", AppPath.Icon);
				appKey.SetValue("DisplayName", App.NameTitle);
				appKey.SetValue("DisplayVersion", version);
				appKey.SetValue("InstallDate", DateTime.Now.ToString("yyyyMMdd"));
				appKey.SetValue("InstallLocation", AppPath.ApplicationDir);
				appKey.SetValue("NoModify", 1, RegistryValueKind.DWord);
				appKey.SetValue("NoRepair", 1, RegistryValueKind.DWord);
				appKey.SetValue("Publisher", "TalroTro Sp. z o.o.");
				// The quotes keep a path with spaces as one argument.
				appKey.SetValue("UninstallString", '"' + AppPath.Extractor + "\" --uninstall");
				appKey.SetValue("QuietUninstallString", '"' + AppPath.Extractor + "\" --uninstall");
				appKey.Close();
			}
		}
		
		public static void RemoveFromAppsAndFeatures(){
			using (RegistryKey uninstallKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall", true))
			{
				uninstallKey.DeleteSubKeyTree(App.Name);
			}
		}
	}
}
