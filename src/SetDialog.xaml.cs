/*
 * Edits the user settings held by xmlConfig: language, temperature and length units, pen width,
 * five colours and four check boxes. Window_Loaded reads each stored string and turns it into a
 * control state. btnOK_Click turns the control states back into strings and writes each one to
 * xmlConfig. It also copies every setting but Lock into Common or Languages, so the running
 * program uses it at once. The index order of each combo box is shared by the two methods, so
 * reordering the XAML items means changing both switches. Cancel and the close button leave the
 * stored settings untouched.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace ThermviewPro
{
    /// <summary>
    /// SetDialog.xaml 的交互逻辑
    /// </summary>
    public partial class SetDialog : Window
    {
        public SetDialog()
        {
            InitializeComponent();
        }
   
        /// <summary>
        /// Lets the user move the dialog by pressing on its title label and dragging.
        /// </summary>
        private void lblTitle_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void btnSetClose_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Puts each stored setting into its control. A language not in the list leaves cboLanguage
        /// as it was. An unknown BrushWidth falls back to the first entry, so pressing OK would
        /// then store "1".
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            xmlConfig objConfig = new xmlConfig();
            string strValue = objConfig.ReadConfig("Language");
            // The case order sets the item order, from index 0 for en-US through index 12 for
            // ja-JP. This is the same mapping btnOK_Click writes back, so both switches must
            // change together.
            switch (strValue)
            {
                case "en-US":
                    cboLanguage.SelectedIndex = 0;
                    break;
                case "zh-CN":
                    cboLanguage.SelectedIndex = 1;
                    break;
                case "zh-TW":
                    cboLanguage.SelectedIndex = 2;
                    break;
                case "de-DE":
                    cboLanguage.SelectedIndex = 3;
                    break;
                case "es-ES":
                    cboLanguage.SelectedIndex = 4;
                    break;
                case "fr-FR":
                    cboLanguage.SelectedIndex = 5;
                    break;
                case "it-IT":
                    cboLanguage.SelectedIndex = 6;
                    break;
                case "pt-PT":
                    cboLanguage.SelectedIndex = 7;
                    break;
                case "nl-NL":
                    cboLanguage.SelectedIndex = 8;
                    break;
                case "pl-PL":
                    cboLanguage.SelectedIndex = 9;
                    break;
                case "tr-TR":
                    cboLanguage.SelectedIndex = 10;
                    break;
                case "ru-RU":
                    cboLanguage.SelectedIndex = 11;
                    break;
                case "ja-JP":
                    cboLanguage.SelectedIndex = 12;
                    break;
                default:
                    break;
            }
            // Units are read back in the order of btnOK_Click's switches. A stored unit that the
            // list does not hold leaves nothing selected, so OK keeps the stored value.
            cboTempUnit.SelectedIndex = Array.IndexOf(new[] { "°C", "°F", "K" }, objConfig.ReadConfig("TempUnit"));
            cboLengthUnit.SelectedIndex = Array.IndexOf(new[] { "m", "ft" }, objConfig.ReadConfig("LengthUnit"));
            strValue = objConfig.ReadConfig("BrushWidth");
            switch (strValue)
            {
                case "1":
                    cboPenWidth.SelectedIndex = 0;
                    break;
                case "2":
                    cboPenWidth.SelectedIndex = 1;
                    break;
                case "3":
                    cboPenWidth.SelectedIndex = 2;
                    break;
                default:
                    cboPenWidth.SelectedIndex = 0;
                    break;
            }

            // Each colour string is parsed by WPF's ColorConverter, so it may be a named colour or
            // a hex form such as #FFFF0000. The picker numbers do not follow the read order: 5
            // holds BorderColor, 3 MaxTempColor, 4 MinTempColor, 1 SelectColor and 2 UnSelColor.
            strValue = objConfig.ReadConfig("BorderColor");
            this.ColorPicker5.SelectedColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(strValue);
            strValue = objConfig.ReadConfig("MaxTempColor");
            this.ColorPicker3.SelectedColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(strValue);
            strValue = objConfig.ReadConfig("MinTempColor");
            this.ColorPicker4.SelectedColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(strValue);
            strValue = objConfig.ReadConfig("SelectColor");
            this.ColorPicker1.SelectedColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(strValue);
            strValue = objConfig.ReadConfig("UnSelColor");
            this.ColorPicker2.SelectedColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(strValue);
           
   
            // Convert.ToBoolean accepts "True" or "False" in any letter case. That is the form
            // that bool?.ToString() produces when btnOK_Click stores these flags.
            chkLock.IsChecked = Convert.ToBoolean(objConfig.ReadConfig("Lock"));
            chkShowTemp.IsChecked = Convert.ToBoolean(objConfig.ReadConfig("ShowTemp"));
            chkShowMaxTemp.IsChecked = Convert.ToBoolean(objConfig.ReadConfig("ShowMaxTemp"));
            chkShowMinTemp.IsChecked = Convert.ToBoolean(objConfig.ReadConfig("ShowMinTemp"));
        }

        /// <summary>
        /// Left empty: a language choice takes effect only when OK runs UpdateCulture.
        /// </summary>
        private void cboLanguage_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Closes without writing anything, so both xmlConfig and Common keep their previous
        /// values.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
           
            Close();
        }

        /// <summary>
        /// Saves the settings and closes. Each chosen value is written to xmlConfig for the next
        /// start and also pushed into the live state in Languages or Common, so the change applies
        /// without a restart.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            xmlConfig objConfig = new xmlConfig();

            // An index of -1, meaning nothing is selected, reaches the default case and writes no
            // language, so the stored one is kept.
            switch (cboLanguage.SelectedIndex)
            {
                case 0:
                    objConfig.WriteConfig("Language", "en-US");
                    Languages.Type = "en-US";
                    Languages.UpdateCulture("en-US");
                    break;
                case 1:
                    objConfig.WriteConfig("Language", "zh-CN");
                    Languages.Type = "zh-CN";
                    Languages.UpdateCulture("zh-CN");
                    break;
                case 2:
                    objConfig.WriteConfig("Language", "zh-TW");
                    Languages.Type = "zh-TW";
                    Languages.UpdateCulture("zh-TW");
                    break;
                case 3:
                    objConfig.WriteConfig("Language", "de-DE");
                    Languages.Type = "de-DE";
                    Languages.UpdateCulture("de-DE");
                    break;
                case 4:
                    objConfig.WriteConfig("Language", "es-ES");
                    Languages.Type = "es-ES";
                    Languages.UpdateCulture("es-ES");
                    break;
                case 5:
                    objConfig.WriteConfig("Language", "fr-FR");
                    Languages.Type = "fr-FR";
                    Languages.UpdateCulture("fr-FR");
                    break;
                case 6:
                    objConfig.WriteConfig("Language", "it-IT");
                    Languages.Type = "it-IT";
                    Languages.UpdateCulture("it-IT");
                    break;
                case 7:
                    objConfig.WriteConfig("Language", "pt-PT");
                    Languages.Type = "pt-PT";
                    Languages.UpdateCulture("pt-PT");
                    break;
                case 8:
                    objConfig.WriteConfig("Language", "nl-NL");
                    Languages.Type = "nl-NL";
                    Languages.UpdateCulture("nl-NL");
                    break;
                case 9:
                    objConfig.WriteConfig("Language", "pl-PL");
                    Languages.Type = "pl-PL";
                    Languages.UpdateCulture("pl-PL");
                    break;
                case 10:
                    objConfig.WriteConfig("Language", "tr-TR");
                    Languages.Type = "tr-TR";
                    Languages.UpdateCulture("tr-TR");
                    break;
                case 11:
                    objConfig.WriteConfig("Language", "ru-RU");
                    Languages.Type = "ru-RU";
                    Languages.UpdateCulture("ru-RU");
                    break;
                case 12:
                    objConfig.WriteConfig("Language", "ja-JP");
                    Languages.Type = "ja-JP";
                    Languages.UpdateCulture("ja-JP");
                    break;
                default:
                    break;
            }


            // Each unit is stored as its display symbol, and the same string goes to both the
            // config and Common.TempUnit, so the two agree after OK.
            switch (cboTempUnit.SelectedIndex)
            {
                case 0:
                    objConfig.WriteConfig("TempUnit", "°C");
                    Common.TempUnit = "°C";
                    break;
                case 1:
                    objConfig.WriteConfig("TempUnit", "°F");
                    Common.TempUnit = "°F";
                    break;
                case 2:
                    objConfig.WriteConfig("TempUnit", "K");
                    Common.TempUnit = "K";
                    break;
                default:
                    break;
            }

            switch (cboLengthUnit.SelectedIndex)
            {
                case 0:
                    objConfig.WriteConfig("LengthUnit", "m");
                    Common.LengthUnit = "m";
                    break;
                case 1:
                    objConfig.WriteConfig("LengthUnit", "ft");
                    Common.LengthUnit = "ft";
                    break;
                default:
                    break;
            }

            // The pen width is stored as text but kept in Common as a number; indexes 0 to 2 map
            // to widths 1 to 3.
            switch (cboPenWidth.SelectedIndex)
            {
                case 0:
                    objConfig.WriteConfig("BrushWidth", "1");
                    Common.BrushWidth = 1;
                    break;
                case 1:
                    objConfig.WriteConfig("BrushWidth", "2");
                    Common.BrushWidth = 2;
                    break;
                case 2:
                    objConfig.WriteConfig("BrushWidth", "3");
                    Common.BrushWidth = 3;
                    break;
                default:
                    break;
            }
        
            // Colours are written whatever the selection state, each as the string form of a
            // button's Background brush rather than from the pickers filled at load. For a solid
            // brush that string is the #AARRGGBB text, which ColorConverter can read back on the
            // next load.
            objConfig.WriteConfig("BorderColor", btnBorderColor.Background.ToString());
            Common.BorderColor = btnBorderColor.Background.ToString();
            objConfig.WriteConfig("SelectColor", btnSelColor.Background.ToString());
            Common.SelectColor = btnSelColor.Background.ToString();
            objConfig.WriteConfig("UnSelColor", btnUnSelColor.Background.ToString());
            Common.UnSelColor = btnUnSelColor.Background.ToString();
            objConfig.WriteConfig("MaxTempColor", btnMaxColor.Background.ToString());
            Common.MaxTempColor = btnMaxColor.Background.ToString();
            objConfig.WriteConfig("MinTempColor", btnMinColor.Background.ToString());
            Common.MinTempColor = btnMinColor.Background.ToString();
            // Lock is only written to the config; no Common field is set for it here.
            objConfig.WriteConfig("Lock", chkLock.IsChecked.ToString());
            objConfig.WriteConfig("ShowTemp", chkShowTemp.IsChecked.ToString());
            // Passing through ToString and Convert.ToBoolean turns the nullable IsChecked into a
            // plain bool for Common.
            Common.ShowTemp = Convert.ToBoolean(chkShowTemp.IsChecked.ToString());
            objConfig.WriteConfig("ShowMaxTemp", chkShowMaxTemp.IsChecked.ToString());
            Common.ShowMaxTemp = Convert.ToBoolean(chkShowMaxTemp.IsChecked.ToString());
            objConfig.WriteConfig("ShowMinTemp", chkShowMinTemp.IsChecked.ToString());
            Common.ShowMinTemp = Convert.ToBoolean(chkShowMinTemp.IsChecked.ToString());
            Close();
        }
    }
}
