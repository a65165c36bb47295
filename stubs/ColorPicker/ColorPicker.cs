// Stand-in for the outside ColorPicker control that SetDialog uses, which no registry here
// serves. It has the one member that SetDialog uses, SelectedColor: three sliders for red, green
// and blue make it, and follow it when it is set.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ColorPicker
{
    public class ColorPicker : StackPanel
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            "SelectedColor", typeof(Color), typeof(ColorPicker),
            new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedColorChanged));

        private readonly Slider red = new Slider();
        private readonly Slider green = new Slider();
        private readonly Slider blue = new Slider();
        private bool following;

        public ColorPicker()
        {
            Width = 150;
            Background = Brushes.White;
            foreach (var slider in new[] { red, green, blue })
            {
                slider.Maximum = 255;
                slider.ValueChanged += Slider_ValueChanged;
                Children.Add(slider);
            }
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!following)
                SelectedColor = Color.FromArgb(SelectedColor.A, (byte)red.Value, (byte)green.Value, (byte)blue.Value);
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (ColorPicker)d;
            var color = (Color)e.NewValue;
            picker.following = true;
            picker.red.Value = color.R;
            picker.green.Value = color.G;
            picker.blue.Value = color.B;
            picker.following = false;
        }
    }
}
