/*
 * Creates a ControlMosaico and prints whether its imgControl starts with an image source. It then
 * sets Titulo and a relative Imagen path and prints what FindName's elements hold, then sets an
 * absolute web address and prints the image address again.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Controles_usuario;

namespace EjemploMosaico
{
    public static class Program
    {
        public static void Main()
        {
            var mosaico = new ControlMosaico();
            var imagen = (Image)mosaico.FindName("imgControl");
            Console.WriteLine("Imagen inicial: " + (imagen.Source == null ? "ninguna" : "cargada"));

            mosaico.Titulo = "Fotos";
            mosaico.Imagen = "/Assets/fotos.png";
            Console.WriteLine("txtTitulo: " + ((TextBlock)mosaico.FindName("txtTitulo")).Text);
            Console.WriteLine("imgControl: " + ((BitmapImage)imagen.Source).UriSource);

            mosaico.Imagen = "http://www.sitio-demo.example/musica.png";
            Console.WriteLine("imgControl: " + ((BitmapImage)imagen.Source).UriSource);
        }
    }
}
