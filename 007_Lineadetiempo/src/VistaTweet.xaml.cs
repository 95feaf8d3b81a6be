/*
 * Smaller tweet view where only Texto and UrlImagen push their values into on-screen elements.
 * Fecha, Usuario and NombreReal just hold values that no code here displays.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace Linea_de_tiempo
{
    public partial class VistaTweet : UserControl
    {

        string texto, urlImagen;

        /// <summary>
        /// Auto-property with no setter logic, so assigning it changes no visible element.
        /// </summary>
        public string Fecha { get; set; }

        public string Usuario { get; set; }

        public string NombreReal { get; set; }

        public string UrlImagen
        {
            set
            {
                urlImagen = value;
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

        public VistaTweet()
        {
            InitializeComponent();
        }
    }
}
