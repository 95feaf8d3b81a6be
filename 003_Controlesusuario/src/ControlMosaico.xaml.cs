using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Controles_usuario
{
    public partial class ControlMosaico : UserControl
    {
        private string titulo;

        /// <summary>
        /// Plain property, not a dependency property, so it cannot be a binding target; it copies
        /// the text into txtTitulo.
        /// </summary>
        public string Titulo
        {
            get { return titulo; }
            set
            {
                titulo = value;
                txtTitulo.Text = value;
            }
        }

        public static readonly DependencyProperty ImagenProperty =
            DependencyProperty.Register(
                "Imagen", typeof(string),
                typeof(ControlMosaico),
                new PropertyMetadata("", AsignarValor));

        public string Imagen
        {
            get { return (string)GetValue(ImagenProperty); }
            set { SetValue(ImagenProperty, value); }
        }

        /// <summary>
        /// Runs only when the value changes, so the empty default never loads an image, and an
        /// empty or null value clears it; RelativeOrAbsolute lets plain relative paths through.
        /// </summary>
        private static void AsignarValor(DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            ControlMosaico control = sender as ControlMosaico;
            if (control != null)
            {
                control.imgControl.Source = string.IsNullOrEmpty((string)e.NewValue) ? null : new BitmapImage(
                    new Uri(e.NewValue.ToString(), UriKind.RelativeOrAbsolute));
            }
        }

        public ControlMosaico()
        {
            InitializeComponent();
        }
    }
}
