namespace GalraDor {
    using GalraDor.UI.Control;
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Shapes;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 20 "..\..\..\MainWindow.xaml"
        internal GalraDor.UI.Control.CloseButton close;
        
        #line default
        #line hidden
        
        
        #line 48 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid progressBarGrid;
        
        #line default
        #line hidden
        
        
        #line 49 "..\..\..\MainWindow.xaml"
        internal GalraDor.UI.Control.TextBlock progressText;
        
        #line default
        #line hidden
        
        
        #line 50 "..\..\..\MainWindow.xaml"
        internal GalraDor.UI.Control.ProgressBar progressBar;
        
        #line default
        #line hidden
        
        
        #line 52 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.StackPanel buttonGrid;
        
        #line default
        #line hidden
        
        
        #line 54 "..\..\..\MainWindow.xaml"
        internal GalraDor.UI.Control.TextBlock buttonText;
        
        #line default
        #line hidden
        
        
        #line 55 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        private string downloadUrl;
		private string version;
		private string arguments;
		private bool isUninstaller;
		private String API = "https://api.jalsavel.example/api/v2/";
		
		private System.Threading.Tasks.TaskScheduler context = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();
		
        public MainWindow() {
            this.InitializeComponent();
            
            GalraDor.Translation.TranslationManager.Init();
            this.Title = App.NameTitle;
            this.Icon = GalraDor.UI.ResourceManager.GetIconBitmap();
            for(int i = 0; i < Environment.GetCommandLineArgs().Length; i++){
				if(Environment.GetCommandLineArgs()[i] == "-a"){
					if(i + 1 < Environment.GetCommandLineArgs().Length){
						API = Environment.GetCommandLineArgs()[i + 1] + "/api/v2/";
					}
				} else if(Environment.GetCommandLineArgs()[i] == "--uninstall"){
					GalraDor.Util.Uninstaller.RunUninstaller();
					Application.Current.Shutdown();
				} else if(Environment.GetCommandLineArgs()[i] == "--uninstall2"){
					isUninstaller = true;
				}
            }
            arguments = string.Join(" ", Environment.GetCommandLineArgs().Skip(1));
            arguments = arguments.Replace("--uninstall2", "");
            arguments = arguments.Replace("--uninstall", "");
            UpdateMessage(GalraDor.Translation.TranslationManager.Key.None, GalraDor.Translation.TranslationManager.Key.None);
        }

		private void Window_ContentRendered(object sender, EventArgs eventArgs)
		{
			if (System.IO.Directory.Exists(GalraDor.Util.AppPath.ApplicationDir))
			{
				this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.None, GalraDor.Translation.TranslationManager.Key.Uninstall);
				return;
			}
			this.InstallApplication();
		}

		private void InstallApplication()
		{
			System.Threading.Tasks.Task.Run(delegate()
			{
				if (!this.StartInstallation())
				{
					try
					{
						System.IO.Directory.Delete(GalraDor.Util.AppPath.ApplicationDir, true);
						if (System.IO.File.Exists(GalraDor.Util.AppPath.DesktopShortcut))
						{
							System.IO.File.Delete(GalraDor.Util.AppPath.DesktopShortcut);
						}
					}
					catch (Exception exception)
					{
						this.WriteLog(exception.ToString());
					}
				}
			});
		}

		private bool StartInstallation()
		{
			this.UpdateProgressBar(GalraDor.Translation.TranslationManager.Key.Preparing, 10);
			this.UpdateProgressBar(GalraDor.Translation.TranslationManager.Key.CheckingLatestVersion, 20);
			GalraDor.Network.Model.SimpleHttpResponse simpleHttpResponse = GalraDor.Network.SimpleHttpClient.RestGet(API + "update");
			if (simpleHttpResponse.Status != 200)
			{
				this.WriteLog(simpleHttpResponse.Response);
				this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.CannotCheckLatestVersion, GalraDor.Translation.TranslationManager.Key.TryAgain);
				return false;
			}
			System.IO.Directory.CreateDirectory(GalraDor.Util.AppPath.ApplicationDir);
			System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(simpleHttpResponse.Response, "\"url\":\\s*\"(.*?)\"");
			if (match.Success)
			{
				this.downloadUrl = match.Groups[1].Value.Replace("\\", "");
			}
			else
			{
				this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.CannotFindUrl, GalraDor.Translation.TranslationManager.Key.TryAgain);
				return false;
			}
			match = System.Text.RegularExpressions.Regex.Match(simpleHttpResponse.Response, "\"version\":\\s*\"(.*?)\"");
			if (match.Success)
			{
				this.version = match.Groups[1].Value;
			}
			else
			{
				this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.CannotFindVersion, GalraDor.Translation.TranslationManager.Key.TryAgain);
				return false;
			}
			this.UpdateProgressBar(GalraDor.Translation.TranslationManager.Key.Downloading, 35);
			if (!this.Download())
			{
				this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.CannotDownload, GalraDor.Translation.TranslationManager.Key.TryAgain);
				return false;
			}
			this.UpdateProgressBar(GalraDor.Translation.TranslationManager.Key.Extracting, 50);
			if (!this.ExtractZip())
			{
				this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.CannotExtract, GalraDor.Translation.TranslationManager.Key.TryAgain);
				return false;
			}
			this.UpdateProgressBar(GalraDor.Translation.TranslationManager.Key.CreatingShortcut, 70);
			if (!this.CreateShortcuts())
			{
				this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.CannotCreateShortcut, GalraDor.Translation.TranslationManager.Key.TryAgain);
				return false;
			}
			try
			{
				GalraDor.Util.Regedit.AddToAppsAndFeatures(this.version);
			}
			catch { }
			this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.InstallationCompleted, GalraDor.Translation.TranslationManager.Key.StartApp);
			return true;
		}

		private bool CreateShortcuts()
		{
			try
			{
				this.CreateShortcut(GalraDor.Util.AppPath.DesktopShortcut);
				this.CreateShortcut(GalraDor.Util.AppPath.MenuStartShortcut);
				return true;
			}
			catch (Exception exception)
			{
				this.WriteLog(exception.ToString());
				return false;
			}
		}

		private void CreateShortcut(string shortcutLocation)
		{
			IWshRuntimeLibrary.WshShell shell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));
			IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutLocation);
			shortcut.Description = App.NameTitle;
			shortcut.IconLocation = GalraDor.Util.AppPath.Icon;
			shortcut.TargetPath = GalraDor.Util.AppPath.Launcher;
			shortcut.Arguments = arguments;
			shortcut.Save();
		}

		private bool ExtractZip()
		{
			try
			{
				string packagePath = this.GetPackagePath();
				System.IO.Compression.ZipFile.ExtractToDirectory(packagePath, GalraDor.Util.AppPath.ApplicationDir);
				System.IO.File.Delete(packagePath);
				return true;
			}
			catch (Exception exception)
			{
				this.WriteLog(exception.ToString());
				return false;
			}
		}

		private string GetPackagePath()
		{
			string baseDir = System.IO.Path.GetFullPath(GalraDor.Util.AppPath.ApplicationDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
			string packagePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(GalraDor.Util.AppPath.ApplicationDir, this.version) + ".zip");
			if (!packagePath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
			{
				throw new InvalidOperationException("Invalid package version: " + this.version);
			}
			return packagePath;
		}

		private bool Download()
		{
			try
			{
				using (System.Net.WebClient webClient = new System.Net.WebClient())
				{
					webClient.DownloadFile(new Uri(this.downloadUrl), this.GetPackagePath());
				}
				return true;
			}
			catch (Exception exception)
			{
				this.WriteLog(exception.ToString());
				return false;
			}
		}

        private void button_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.button.Content != GalraDor.Translation.TranslationManager.GetTranslation(GalraDor.Translation.TranslationManager.Key.StartApp))
            {
                if (this.button.Content == GalraDor.Translation.TranslationManager.GetTranslation(GalraDor.Translation.TranslationManager.Key.TryAgain) && (this.buttonText.Text == GalraDor.Translation.TranslationManager.GetTranslation(GalraDor.Translation.TranslationManager.Key.UninstallingError) || this.buttonText.Text == GalraDor.Translation.TranslationManager.GetTranslation(GalraDor.Translation.TranslationManager.Key.AppIsRunning)) || this.button.Content == GalraDor.Translation.TranslationManager.GetTranslation(GalraDor.Translation.TranslationManager.Key.Uninstall))
                {
                    this.uninstallApplication();
                }
                else if (this.button.Content == GalraDor.Translation.TranslationManager.GetTranslation(GalraDor.Translation.TranslationManager.Key.TryAgain))
                {
                    this.InstallApplication();
                }
            }
            else
            {
                this.StartApplication();
            }
        }

        private void uninstallApplication()
        {
            this.UpdateProgressBar(GalraDor.Translation.TranslationManager.Key.Uninstalling, 50);
            if (GalraDor.Util.AppProcess.IsAppRunning())
            {
                this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.AppIsRunning, GalraDor.Translation.TranslationManager.Key.TryAgain);
                return;
            }
            System.Threading.Tasks.Task.Run(delegate()
            {
                try
                {
                    System.IO.Directory.Delete(GalraDor.Util.AppPath.ApplicationDir, true);
                    if (System.IO.File.Exists(GalraDor.Util.AppPath.DesktopShortcut))
                    {
                        System.IO.File.Delete(GalraDor.Util.AppPath.DesktopShortcut);
                    }
                    if (System.IO.File.Exists(GalraDor.Util.AppPath.MenuStartShortcut))
                    {
                        System.IO.File.Delete(GalraDor.Util.AppPath.MenuStartShortcut);
                    }
                    if (System.IO.File.Exists(GalraDor.Util.AppPath.StartupShortcut))
                    {
                        System.IO.File.Delete(GalraDor.Util.AppPath.StartupShortcut);
                    }
                    try
                    {
                        GalraDor.Util.AppProcess.StartProcess("cmdkey.exe", "/delete:" + App.Name);
                    }
                    catch { }

                    try
                    {
                        GalraDor.Util.Regedit.RemoveFromAppsAndFeatures();
                    }
                    catch { }
                }
                catch (Exception exception)
                {
                    this.WriteLog(exception.ToString());
                    this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.UninstallingError, GalraDor.Translation.TranslationManager.Key.TryAgain);
                    return;
                }
                this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.UninstallingCompleted, GalraDor.Translation.TranslationManager.Key.None);
            });
        }

        private void UpdateMessage(GalraDor.Translation.TranslationManager.Key message, GalraDor.Translation.TranslationManager.Key buttonKey)
        {
            System.Threading.Tasks.Task.Factory.StartNew(delegate()
            {
                this.progressBarGrid.Visibility = System.Windows.Visibility.Collapsed;
                this.buttonGrid.Visibility = System.Windows.Visibility.Visible;
                this.buttonText.Text = GalraDor.Translation.TranslationManager.GetTranslation(message);
                this.button.Content = GalraDor.Translation.TranslationManager.GetTranslation(buttonKey);
                if (buttonKey == GalraDor.Translation.TranslationManager.Key.None)
                {
                    this.button.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                }
                this.button.Visibility = System.Windows.Visibility.Visible;
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, context);
        }

        private void UpdateProgressBar(GalraDor.Translation.TranslationManager.Key message, int value)
        {
            System.Threading.Tasks.Task.Factory.StartNew(delegate()
            {
                this.progressBarGrid.Visibility = System.Windows.Visibility.Visible;
                this.buttonGrid.Visibility = System.Windows.Visibility.Collapsed;
                this.progressText.Text = GalraDor.Translation.TranslationManager.GetTranslation(message);
                this.progressBar.Value = value;
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, context);
        }

		private void WriteLog(string text)
		{
			System.IO.File.AppendAllText(System.IO.Path.Combine(GalraDor.Util.AppPath.ExtractorWorkingDir, "GalraDor_log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + text + "\r\n");
		}
        private void StartApplication()
        {
            try
            {
                GalraDor.Util.AppProcess.StartProcess(GalraDor.Util.AppPath.Launcher, arguments);
                Application.Current.Shutdown();
            }
            catch (Exception exception)
            {
                this.UpdateMessage(GalraDor.Translation.TranslationManager.Key.CannotStartApplication, GalraDor.Translation.TranslationManager.Key.None);
                this.WriteLog(exception.ToString());
            }
        }

        private void close_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Application.Current.Shutdown();
        }

		private void Window_Closed(object sender, EventArgs e)
		{
			if(isUninstaller){
				GalraDor.Util.Uninstaller.DeleteUninstaller();
			}
		}
		
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/GalraDor;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 17 "..\..\..\MainWindow.xaml"
            ((GalraDor.MainWindow)(target)).Closed += new System.EventHandler(this.Window_Closed);
            
            #line default
            #line hidden
            
            #line 17 "..\..\..\MainWindow.xaml"
            ((GalraDor.MainWindow)(target)).ContentRendered += new System.EventHandler(this.Window_ContentRendered);
            
            #line default
            #line hidden
            return;
            case 2:
            this.close = ((GalraDor.UI.Control.CloseButton)(target));
            return;
            case 3:
            this.progressBarGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 4:
            this.progressText = ((GalraDor.UI.Control.TextBlock)(target));
            return;
            case 5:
            this.progressBar = ((GalraDor.UI.Control.ProgressBar)(target));
            return;
            case 6:
            this.buttonGrid = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 7:
            this.buttonText = ((GalraDor.UI.Control.TextBlock)(target));
            return;
            case 8:
            this.button = ((System.Windows.Controls.Button)(target));
            
            #line 55 "..\..\..\MainWindow.xaml"
            this.button.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.button_PreviewMouseDown);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
