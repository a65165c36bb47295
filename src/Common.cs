namespace ThermviewPro
{
    /// <summary>
    /// The live settings: MainWindow loads them at start and SetDialog's OK sets them.
    /// </summary>
    public static class Common
    {
        public static string TempUnit;
        public static string LengthUnit;
        public static int BrushWidth;
        public static string BorderColor;
        public static string SelectColor;
        public static string UnSelColor;
        public static string MaxTempColor;
        public static string MinTempColor;
        public static bool ShowTemp;
        public static bool ShowMaxTemp;
        public static bool ShowMinTemp;
    }
}
