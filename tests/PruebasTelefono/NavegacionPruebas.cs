/*
 * Checks that each page button opens its page and that back returns to the main page.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace PruebasTelefono
{
    public class NavegacionPruebas
    {
        [Fact]
        public void CadaBotonLlevaASuPaginaYAtrasVuelve()
        {
            string salida = Telefono.Telefono.Correr(typeof(NavegacionPaginasMVVM.App).Assembly,
                "tap Página 1\nback\ntap Página 2\nback\n");
            // Screens start with "== " and their page URI, so this sequence records every
            // navigation in order.
            Assert.Equal(new[] { "/MainPage.xaml", "/Pagina1.xaml", "/MainPage.xaml", "/Pagina2.xaml", "/MainPage.xaml" },
                Regex.Matches(salida, "^== (.*)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value));
            Assert.Contains("TextBlock: página 2", salida);
        }
    }
}
