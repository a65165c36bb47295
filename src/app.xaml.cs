/*
 * Starts the program as a single instance. Main builds a unique key from the assembly name, and
 * only the process that claims it first creates and runs the App, calling Cleanup when Run
 * returns. A later launch returns from Main at once. SignalExternalCommandLineArgs, the
 * ISingleInstanceApp member, brings the existing main window forward and opens the file passed to
 * it. app_Startup creates the main window, handing it the first argument as its startup file, and
 * two handlers log the stack trace of any unhandled exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;

namespace ThermviewPro
{
    /// <summary>
    ///     Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application, ISingleInstanceApp
    {
        #region Methods

        /// <summary>
        /// Hooking both events in the constructor puts them in place before InitializeComponent and
        /// Run are called in Main.
        /// </summary>
        public App()
        {
            Current.DispatcherUnhandledException += App_OnDispatcherUnhandledException;//加载这个
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException; //加载这个
        }

        private void app_Startup(object sender, StartupEventArgs e) //加载这个
        {
            // Only the first argument is used, as the file the main window opens at start; any
            // further arguments are ignored.
            if (e.Args.Length >= 1)
            {
                MainWindow MainPage = new MainWindow();
                MainPage.StartupFile = e.Args[0]; //把参数传进mainWindow
                MainPage.Show();
            }
            else
            {
                MainWindow MainPage = new MainWindow();
                MainPage.Show();
            }
            

        }

        /// <summary>
        /// Last-chance handler for exceptions that reach the AppDomain. This event has no Handled
        /// flag, so it can only log. The message box appears only if the logging itself throws.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                var ex = e.ExceptionObject as Exception;
                if (null != ex)
                {
                    var log = new logging();
                    log.WriterLine(ex.StackTrace, true);
                }
            }
            catch (Exception exx)
            {
                MessageBox.Show("The application has an unrecoverable exception and will exit!");
                var log = new logging();
                log.WriterLine(exx.StackTrace, true);
            }
        }

        /// <summary>
        /// Only the stack trace is logged, without the exception's message or type. If logging
        /// throws, the message box is shown and Handled stays false.
        /// </summary>
        private void App_OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                var log = new logging();
                log.WriterLine(e.Exception.StackTrace, true);

                // 标记此异常已经处理完成，主要是不会触发AppDomain.CurrentDomain.UnhandledException异常
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("The application has an unrecoverable exception and will exit!");

                var log = new logging();
                log.WriterLine(ex.StackTrace, true);
            }
        }

        #endregion
        [DllImport("user32", CharSet = CharSet.Unicode)]
        static extern IntPtr FindWindow(String cls, String win);
        [DllImport("user32")]
        static extern IntPtr SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32")]
        static extern bool IsIconic(IntPtr hWnd);//判断是否最小化
        [DllImport("user32")]
        static extern bool OpenIcon(IntPtr hWnd);//打开最小化的窗口

        private static void ActivateOtherWindow()
        {
         
            // FindWindow matches the exact window title. The main window's title must therefore be
            // the assembly name followed by one space for this lookup to find it.
            string title = Assembly.GetExecutingAssembly().GetName().Name + " "; //窗口名称的string	
            IntPtr handle = FindWindow(null, title);
            if (handle != IntPtr.Zero) //不等于
            {
                SetForegroundWindow(handle);  //激活第一个，并没有恢复任何最小化状态
                if (IsIconic(handle)) OpenIcon(handle); //恢复最小化的窗口
            }
        }
        private static string Unique = "My_Unique_Application_String_"; 
        [STAThread]
        public static void Main()
        {
            Unique += Assembly.GetExecutingAssembly().GetName().Name;//Unique在程序集中的名称，拼到字符串后
            // A second process fails this check and returns from Main without creating an App.
            if (SingleInstance<App>.InitializeAsFirstInstance(Unique)) //是否加载过，如果加载过，不再加载
            {
         
                var application = new App();
                application.InitializeComponent();
                application.Run();
                // Releases the single-instance claim once the window loop has ended.
                SingleInstance<App>.Cleanup();
             
            }
        }

        #region ISingleInstanceApp Members

        /// <summary>
        /// Always returns true, after activating the existing window.
        /// </summary>
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            ActivateOtherWindow();//把重复的窗口退出来
            // Index 1 is taken as the file path, so a list of one entry only activates the window.
            // The cast expects Current.MainWindow to be a MainWindow.
            if (args.Count > 1) //传进的参数
            {
                (Current.MainWindow as MainWindow).OpenFile(args[1]);  //传进来的参数的文件用主界面 OpenFile 的方法打开，argc、argv 、main函数形参
            }
          
            return true;
        }

        #endregion
    }
}
