/*
 * Checks that ControlMosaico's Titulo and Imagen properties reach the TextBlock and Image declared
 * in its XAML, which are found through FindName. A relative path or an absolute URL becomes a
 * BitmapImage whose UriSource keeps the string as given, while null or an empty string clears any
 * earlier source.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Controles_usuario;
using Xunit;

namespace PruebasTelefono
{
    public class ControlMosaicoPruebas
    {
        [Fact]
        public void TituloEImagenLlegadosASusElementos()
        {
            var mosaico = new ControlMosaico();
            var imagen = (Image)mosaico.FindName("imgControl");
            Assert.Null(imagen.Source);

            mosaico.Titulo = "Fotos";
            mosaico.Imagen = "/Assets/fotos.png";
            Assert.Equal("Fotos", ((TextBlock)mosaico.FindName("txtTitulo")).Text);
            Assert.Equal("/Assets/fotos.png", ((BitmapImage)imagen.Source).UriSource.OriginalString);

            mosaico.Imagen = "http://www.sitio-demo.example/b.png";
            Assert.Equal("http://www.sitio-demo.example/b.png", ((BitmapImage)imagen.Source).UriSource.OriginalString);

            mosaico.Imagen = null;
            Assert.Null(imagen.Source);
            mosaico.Imagen = "/Assets/fotos.png";
            mosaico.Imagen = "";
            Assert.Null(imagen.Source);
        }
    }
}
