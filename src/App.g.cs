namespace GalraDor {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Media.Animation;
    using System.Net;
    
    public partial class App : System.Windows.Application {
        private bool _contentLoaded;
        public static readonly string Name = "JalsaVelAI";
        public static readonly string NameTitle = "JalsaVel AI";
        public static readonly string ExtractorName = "GalraDor";
        
        public App() { 
			ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
			this.Dispatcher.UnhandledException += this.OnDispatcherUnhandledException;
		}
		
        private void OnDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            System.IO.File.AppendAllText(ExtractorName +"_log.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + getExceptionMessage(e.Exception) + "\r\n");
            Application.Current.Shutdown();
        }

		private static string getExceptionMessage(Exception e)
		{
			int num = new StackTrace(e, true).GetFrame(0).GetFileLineNumber();
			String fileName = new StackTrace(e, true).GetFrame(0).GetFileName();
			String message = String.Format("Exception: {0}, {1}, {2}", num, fileName, e.Message);
			if(e.InnerException != null){
				num = new StackTrace(e.InnerException, true).GetFrame(0)?.GetFileLineNumber() ?? 0;
				fileName = new StackTrace(e.InnerException, true).GetFrame(0)?.GetFileName();
				message += "\r\n" + String.Format("Inner exception: {0}, {1}, {2}", num, fileName, e.InnerException.Message);
			}
			return message;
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
            
            #line 7 "..\..\..\App.xaml"
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
            
            #line default
            #line hidden
            System.Uri resourceLocater = new System.Uri("/GalraDor;component/app.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\App.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main() {
            GalraDor.App app = new GalraDor.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
