/*
 * Runs the LanzadoresSelectores phone app through command scripts and checks the start page, the
 * task line each launcher prints, and the pages that choosers return to. Correr keeps the raw
 * output so tests can count messages across a whole run, and Pantallas.De splits it where screens
 * are compared. A line that follows a tap opening a chooser is the chooser's answer: a value or
 * file path picks it, and an empty line cancels.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace PruebasTelefono
{
    public class LanzadoresSelectoresPruebas
    {
        private static string Correr(string ordenes) =>
            Telefono.Telefono.Correr(typeof(LanzadoresSelectores.App).Assembly, ordenes);

        /// <summary>
        /// Splitting on the text gives one more piece than there are occurrences: two matches give
        /// three pieces, so the result is 2.
        /// </summary>
        private static int Veces(string salida, string texto) => salida.Split(texto).Length - 1;

        private static string Foto()
        {
            // GetTempFileName creates the file; its five bytes let tests recognise it on screen as
            // "image of 5 bytes".
            string archivo = Path.GetTempFileName();
            File.WriteAllBytes(archivo, new byte[] { 1, 2, 3, 4, 5 });
            return archivo;
        }

        [Fact]
        public void ElInicioMuestraElTituloYLosVeintiunBotones()
        {
            // With an empty script only the start page is printed, so Single must find exactly one
            // screen.
            string inicio = Pantallas.De(Correr("")).Single();
            Assert.Contains("\nTextBlock: My Application\n", inicio);
            // Multiline makes ^ match at the start of each line, so this counts the lines that
            // begin with a Button entry.
            Assert.Equal(21, Regex.Matches(inicio, "^Button", RegexOptions.Multiline).Count);
        }

        [Fact]
        public void CadaLanzadorMuestraSuTareaConSusValores()
        {
            // Together with the five buttons tapped in the other tests, these make 21 names, the
            // count checked on the start page.
            string[] botones = { "Conexiones", "Explorador", "Mensaje de texto", "Buscar", "Compartir estado", "Llamada", "Multimedia",
                "Buscar en la tienda", "Opinar en la tienda", "Hub de la tienda", "Detalles en la tienda", "Correo", "Reunión", "Mapas",
                "Direcciones", "Descargar mapas" };
            // Tapping them all in one run keeps the output in button order. The filter keeps only
            // lines that name a task or launcher; MediaPlayerLauncher is the one matched by
            // "Launcher: ".
            string[] tareas = Correr(string.Concat(botones.Select(b => "tap " + b + "\n"))).Split('\n').Where(l => l.Contains("Task: ") || l.Contains("Launcher: ")).ToArray();
            // Tasks given no properties, such as MarketplaceReviewTask and MapDownloaderTask,
            // print nothing after the colon.
            Assert.Equal(new[]
            {
                "ConnectionSettingsTask: ConnectionSettingsType=WiFi",
                "WebBrowserTask: Uri=http://www.sitio-demo.example/",
                "SmsComposeTask: To=5550100000, Body=Mensaje de prueba",
                "SearchTask: SearchQuery=Autor Ejemplo",
                "ShareStatusTask: Status=Estado de prueba",
                "PhoneCallTask: PhoneNumber=5550100001, DisplayName=Autor Ejemplo",
                "MediaPlayerLauncher: Media=http://media.ch9.ms/ch9/f37c/91ac3452-4fcc-4c90-b244-18f768d8f37c/bootcamp4.mp4, Controls=All, Location=Data, Orientation=Portrait",
                "MarketplaceSearchTask: SearchTerms=clima",
                "MarketplaceReviewTask: ",
                "MarketplaceHubTask: ContentType=Applications",
                "MarketplaceDetailTask: ContentIdentifier=00000000-0000-0000-0000-000000000000",
                "EmailComposeTask: To=contacto@sitio-demo.example, Subject=Correo de prueba, Body=Este correo se podrá mandar desde cualquier cuenta",
                "SaveAppointmentTask: AppointmentStatus=Busy, Details=Detalle de cita, StartTime=03/10/2013 00:00:00, EndTime=03/10/2013 00:00:00, IsAllDayEvent=True",
                "MapsTask: Center=(GeoCoordinate: Latitude=38.9105, Longitude=1.4318), ZoomLevel=13",
                "MapsDirectionsTask: Start=(LabeledMapLocation: Label=Casa 1, Location=(GeoCoordinate: Latitude=19.4152, Longitude=-99.1439)), End=(LabeledMapLocation: Label=Casa 2, Location=(GeoCoordinate: Latitude=19.3861, Longitude=-99.175))",
                "MapDownloaderTask: ",
            }, tareas);
        }

        [Fact]
        public void GuardarContactoAvisaSoloCuandoSeAcepta()
        {
            // The contact task is shown on both taps, but only the ok answer leads to the
            // confirmation message.
            string salida = Correr("tap Guardar contacto\nok\ntap Guardar contacto\ncancel\n");
            Assert.Equal(2, Veces(salida, "SaveContactTask: Company=Una empresa, FirstName=Nombre, LastName=Apellido Ejemplo, HomePhone=000-000-000, "
                + "HomeAddressCity=Tulancingo, HomeAddressCountry=México, HomeAddressStreet=Río blanco, HomeAddressZipCode=43600, JobTitle=Administrador"));
            Assert.Equal(1, Veces(salida, "MessageBox: Tu usuario ha sido creado"));
        }

        [Fact]
        public void GuardarTonoReemplazaLaCopiaAisladaConElArchivoDeLaApp()
        {
            // A 2000-byte file of zeros is written first, so that a kept old copy can be told
            // apart from the app's file.
            using (var almacen = IsolatedStorageFile.GetUserStoreForApplication())
            using (var anterior = almacen.CreateFile("TonoLlamada.mp3"))
                anterior.Write(new byte[2000], 0, 2000);

            // The first save is accepted and the second cancelled; each shows the task, followed
            // by its own message.
            string salida = Correr("tap Guardar tono\nok\ntap Guardar tono\ncancel\n");
            Assert.Equal(2, Veces(salida, "SaveRingtoneTask: Source=isostore:/TonoLlamada.mp3, DisplayName=Tono Llamada"));
            Assert.Equal(1, Veces(salida, "MessageBox: Archivo guardado"));
            Assert.Equal(1, Veces(salida, "MessageBox: Operación cancelada"));
            using (var almacen = IsolatedStorageFile.GetUserStoreForApplication())
            using (var copia = almacen.OpenFile("TonoLlamada.mp3", FileMode.Open))
            {
                var bytes = new MemoryStream();
                copia.CopyTo(bytes);
                // The isolated copy must match, byte for byte, the TonoLlamada.mp3 next to the
                // test binaries, so the old 2000-byte file was replaced.
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "TonoLlamada.mp3")), bytes.ToArray());
            }
        }

        [Fact]
        public void LaCamaraMuestraLaFotoYCancelarConservaLaAnterior()
        {
            // The first "Tomar foto" is answered with the path of a new 5-byte file, and the
            // second with an empty line, which cancels.
            string[] pantallas = Pantallas.De(Correr("tap Captura de cámara\ntap Tomar foto\n" + Foto() + "\ntap Tomar foto\n\n"));
            Assert.StartsWith("/Paginas/PaginaCamara.xaml", pantallas[1]);
            // Before any photo is taken, the camera page shows no imgRespuesta at all.
            Assert.DoesNotContain("imgRespuesta", pantallas[1]);
            Assert.Contains("Image imgRespuesta: image of 5 bytes", pantallas[2]);
            // After the cancel, the image from the first capture is still shown.
            Assert.Contains("Image imgRespuesta: image of 5 bytes", pantallas[3]);
        }

        [Fact]
        public void LosSelectoresDeDatosMuestranElCorreoYElNumeroElegidos()
        {
            // The answer lines after each selector tap are the chosen email and the chosen number,
            // which the data page then shows.
            string ultima = Pantallas.De(Correr("tap Selector de datos\ntap Seleccionar correo\nana@correo.example\ntap Seleccionar número\n5550100002\n")).Last();
            Assert.StartsWith("/Paginas/PaginaDatos.xaml", ultima);
            Assert.Contains("TextBlock txtCorreo: ana@correo.example", ultima);
            Assert.Contains("TextBlock txtTelefono: 5550100002", ultima);
        }

        [Fact]
        public void LaGaleriaMuestraLaFotoYLaCompartePeroNoAlCancelar()
        {
            string foto = Foto();
            // The first gallery open is cancelled with an empty line, and the second picks the
            // photo.
            string salida = Correr("tap Selector de imagen\ntap Abrir galería\n\ntap Abrir galería\n" + foto + "\n");
            string[] pantallas = Pantallas.De(salida);
            Assert.StartsWith("/Paginas/PaginaImagenes.xaml", pantallas[1]);
            Assert.DoesNotContain("imgRespuesta", pantallas[2]);
            Assert.Contains("Image imgRespuesta: image of 5 bytes", pantallas[3]);
            // The picked file is shared exactly once, under its path, and the cancelled open
            // shares nothing.
            Assert.Equal(1, Veces(salida, "ShareMediaTask: FilePath=" + foto));
        }
    }
}
