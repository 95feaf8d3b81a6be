/*
 * Shows one tweet in a panel: each property setter keeps its value in a field and copies it at
 * once into the matching text or image element, so setting a property updates what is shown. The
 * close handler hides the panel and the owning page's telon element, so master must be assigned
 * before the button can be clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;


namespace Linea_de_tiempo
{
    public partial class VentanaTweet : UserControl
    {
        public MainPage master { get; set; }
        string texto, urlImagen, fecha, usuario,nombreReal;


        public string UrlImagen
        {
            set
            {
                urlImagen = value;
                // The string must be an absolute URI, because new Uri throws for null or relative
                // text; the field is already set by then, but the image is not changed.
                imgUsuario.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(urlImagen));
            }
            get { return urlImagen; }
        }

        public string Texto
        {
            set
            {
                texto = value;
                txtMensaje.Text = texto;

            }
            get { return texto; }
        }

        public string Fecha
        {
            set
            {
                fecha = value;
                txtFecha.Text = fecha;
            }
            get { return fecha; }
        }

        public string Usuario
        {
            set
            {
                usuario = value;
                txtUsuario.Text = usuario;
            }
            get { return usuario; }
        }
        public string NombreReal
        {
            set
            {
                nombreReal = value;
                txtNombre.Text = nombreReal;
            }
            get { return nombreReal; }
        }

        public VentanaTweet()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click(object sender, RoutedEventArgs e)
        {
            master.telon.Visibility = Visibility.Collapsed;
            this.Visibility = Visibility.Collapsed;
        }
    }
}
