using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ThermviewPro.Controls;

namespace ThermviewPro
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The file named on the command line; app_Startup sets it before Show.
        /// </summary>
        public string StartupFile;

        /// <summary>
        /// The stored settings take effect before the window shows, read with the same keys and
        /// conversions that SetDialog uses.
        /// </summary>
        public MainWindow()
        {
            xmlConfig objConfig = new xmlConfig();
            Languages.Type = objConfig.ReadConfig("Language");
            Languages.UpdateCulture(Languages.Type);
            Common.TempUnit = objConfig.ReadConfig("TempUnit");
            Common.LengthUnit = objConfig.ReadConfig("LengthUnit");
            Common.BrushWidth = Convert.ToInt32(objConfig.ReadConfig("BrushWidth"));
            Common.BorderColor = objConfig.ReadConfig("BorderColor");
            Common.SelectColor = objConfig.ReadConfig("SelectColor");
            Common.UnSelColor = objConfig.ReadConfig("UnSelColor");
            Common.MaxTempColor = objConfig.ReadConfig("MaxTempColor");
            Common.MinTempColor = objConfig.ReadConfig("MinTempColor");
            Common.ShowTemp = Convert.ToBoolean(objConfig.ReadConfig("ShowTemp"));
            Common.ShowMaxTemp = Convert.ToBoolean(objConfig.ReadConfig("ShowMaxTemp"));
            Common.ShowMinTemp = Convert.ToBoolean(objConfig.ReadConfig("ShowMinTemp"));

            InitializeComponent();
            // ActivateOtherWindow finds this window by this exact title, trailing space included.
            Title = Assembly.GetExecutingAssembly().GetName().Name + " ";
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(StartupFile))
                OpenFile(StartupFile);
        }

        /// <summary>
        /// Shows the image in place of the one before. OnLoad reads the whole file at once, so it
        /// is not kept locked.
        /// </summary>
        public void OpenFile(string path)
        {
            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.UriSource = new Uri(Path.GetFullPath(path));
            bitmap.EndInit();
            imgThermal.Source = bitmap;
        }

        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
            new SetDialog { Owner = this }.ShowDialog();
        }

        private void btnAbout_Click(object sender, RoutedEventArgs e)
        {
            new About { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// Adds a measurement area at Left and Top 20.
        /// </summary>
        private void btnArea_Click(object sender, RoutedEventArgs e)
        {
            DesignerItem item = new DesignerItem { Width = 100, Height = 80 };
            Canvas.SetLeft(item, 20);
            Canvas.SetTop(item, 20);
            designerCanvas.Children.Add(item);
        }
    }
}
