using System;
using System.Windows;
using System.Windows.Controls;

namespace ThermviewPro
{
    /// <summary>
    /// About.xaml 的交互逻辑
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
        }

        private void btnSetClose_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ProductVersion comes from the entry assembly's version attributes, so the label follows
        /// the build without editing this window.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            lblVersion.Content = "Version:  " + System.Windows.Forms.Application.ProductVersion;
            lblCopyright1.Content = "Copyright © 2020  ";
        }
    }
}
