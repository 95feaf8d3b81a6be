/*
 * Runs a scripted phone session against the Linea_de_tiempo app and checks the printed screens:
 * the telon overlay is hidden at first, shows the selected tweet's details, and hides again on
 * close.
 */
using Xunit;

namespace PruebasTelefono
{
    public class LineaDeTiempoPruebas
    {
        [Fact]
        public void ElegirUnTweetMuestraLaVentanaSobreElTelonYCerrarLaOculta()
        {
            // Index 0 is the starting screen, and each of the three commands adds one, so indexes
            // 1 to 3 follow select, close and select.
            string[] pantallas = Pantallas.De(Telefono.Telefono.Correr(typeof(Linea_de_tiempo.App).Assembly,
                "select lstTweets 1\ntap btnCerrar\nselect lstTweets 2\n"));

            Assert.Contains("TextBlock txtMensaje: ¿Alguien más probando las notificaciones push esta semana?", pantallas[0]);
            Assert.Contains("Border telon (hidden)", pantallas[0]);

            // Without "(hidden)" before the colon, this match means the overlay is now visible.
            Assert.Contains("\nBorder telon: ", pantallas[1]);
            Assert.Contains("\nImage imgUsuario: http://www.sitio-demo.example/avatares/pablo.png", pantallas[1]);
            Assert.Contains("\nTextBlock txtFecha: 10/03/2013 11:40", pantallas[1]);
            Assert.Contains("\nTextBlock txtUsuario: @pablo_rivera", pantallas[1]);
            Assert.Contains("\nTextBlock txtNombre: Pablo Rivera", pantallas[1]);

            Assert.Contains("Border telon (hidden)", pantallas[2]);
            Assert.Contains("TextBlock txtNombre (hidden): Pablo Rivera", pantallas[2]);

            Assert.Contains("\nBorder telon: ", pantallas[3]);
            Assert.Contains("\nTextBlock txtNombre: Lucia Mendez", pantallas[3]);
        }
    }
}
