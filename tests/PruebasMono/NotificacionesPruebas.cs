/*
 * Runs the notification proxy against the notification service hosted in-process, with an
 * HttpListener standing in for the phone's push channel. Each call goes through Llamar, which
 * starts an async proxy call and waits until the shared Completed handler signals. The listener's
 * background thread turns each HTTP request it receives into a four-string record in a queue that
 * Recibida drains. The handler keeps the error in one field and signals one AutoResetEvent, so
 * calls must be made one at a time, each awaited before the next. xUnit builds a new instance per
 * test, so host, listener and proxy are created and disposed around every test.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;
using Cliente_notificaciones.ServicioNotificaciones;
using Xunit;

namespace PruebasMono
{
    /// <summary>004's proxy against 009 hosted as IIS would, with an HttpListener as the phone's channel.</summary>
    public class NotificacionesPruebas : IDisposable
    {
        private const string Direccion = "http://localhost:18734/Service1.svc";
        private const string Canal = "http://localhost:18735/";
        /// <summary>
        /// A fixed phone id means two subscriptions in the same test refer to the same phone, which
        /// the replacement test relies on.
        /// </summary>
        private static readonly Guid Telefono = new Guid("0b9a3c1e-7d2f-4e8a-b6c5-1f0e2d3c4b5a");

        private readonly ServiceHost host = HostServicio.Program.Hospedar(typeof(Servicio_Notificacion.Service1), new Uri(Direccion));
        private readonly HttpListener escucha = new HttpListener();
        /// <summary>
        /// Each entry holds the request path, the X-WindowsPhone-Target header, the
        /// X-NotificationClass header and the body, in that order.
        /// </summary>
        private readonly BlockingCollection<string[]> recibidas = new BlockingCollection<string[]>();
        private readonly Service1Client cliente = new Service1Client(new BasicHttpBinding(), new EndpointAddress(Direccion));
        /// <summary>
        /// Starts unsignalled; each Completed event sets it, and a successful WaitOne resets it for
        /// the next call.
        /// </summary>
        private readonly AutoResetEvent completado = new AutoResetEvent(false);
        private Exception error;

        public NotificacionesPruebas()
        {
            // Requests to any path under this prefix reach the listener, so channels subscribed
            // under "a/" and "b/" can be told apart by the recorded path.
            escucha.Prefixes.Add(Canal);
            escucha.Start();
            new Thread(Escuchar) { IsBackground = true }.Start();
            // One handler serves all four operations: it keeps e.Error, which is null on success,
            // and then wakes the waiting test.
            EventHandler<AsyncCompletedEventArgs> alCompletar = (sender, e) => { error = e.Error; completado.Set(); };
            cliente.SuscribirMiTelefonoCompleted += alCompletar;
            cliente.InsertarInformacionRawCompleted += alCompletar;
            cliente.InsertaToastCompleted += alCompletar;
            cliente.InsertaInformacionTileCompleted += alCompletar;
        }

        private void Escuchar()
        {
            try
            {
                // Loops until GetContext throws; closing the listener in Dispose makes it throw,
                // and the catch below ends the thread quietly.
                while (true)
                {
                    HttpListenerContext contexto = escucha.GetContext();
                    // A header that was not sent reads as null, which the raw notification check
                    // expects for the target.
                    using (var lector = new StreamReader(contexto.Request.InputStream))
                        recibidas.Add(new[] { contexto.Request.Url.AbsolutePath, contexto.Request.Headers["X-WindowsPhone-Target"],
                            contexto.Request.Headers["X-NotificationClass"], lector.ReadToEnd() });
                    // Closing the response answers the sender before the next request is awaited.
                    contexto.Response.Close();
                }
            }
            catch (Exception) { }
        }

        private Exception Llamar(Action llamada)
        {
            llamada();
            // The 30-second limit turns a call whose Completed event never fires into a failed
            // assertion instead of a hung test.
            Assert.True(completado.WaitOne(30000));
            return error;
        }

        private string[] Recibida()
        {
            // Waits up to 10 seconds for the listener thread to queue a request; a notification
            // that never arrives fails here.
            Assert.True(recibidas.TryTake(out string[] notificacion, 10000));
            return notificacion;
        }

        [Fact]
        public void CadaNotificacionLlegaAlCanalConSusCabecerasYCuerpo()
        {
            Assert.Null(Llamar(() => cliente.SuscribirMiTelefonoAsync(Telefono, Canal + "a/")));

            Assert.Null(Llamar(() => cliente.InsertarInformacionRawAsync("hola")));
            // Raw notifications arrive with no target header and class "3"; toasts below come with
            // target "toast" and class "2", tiles with "token" and "1".
            Assert.Equal(new[] { "/a/", null, "3", "hola" }, Recibida());

            Assert.Null(Llamar(() => cliente.InsertaToastAsync("Aviso", "Texto")));
            string[] toast = Recibida();
            Assert.Equal(new[] { "toast", "2" }, new[] { toast[1], toast[2] });
            // Contains rather than Equal, so the body may wrap this fragment in further XML.
            Assert.Contains("<wp:Toast><wp:Text1>Aviso</wp:Text1><wp:Text2>Texto</wp:Text2></wp:Toast>", toast[3]);

            Assert.Null(Llamar(() => cliente.InsertaInformacionTileAsync("Noticias", 3, "/tile.png")));
            string[] tile = Recibida();
            Assert.Equal(new[] { "token", "1" }, new[] { tile[1], tile[2] });
            Assert.Contains("<wp:Tile><wp:BackgroundImage>/tile.png</wp:BackgroundImage><wp:Count>3</wp:Count><wp:Title>Noticias</wp:Title></wp:Tile>", tile[3]);
        }

        [Fact]
        public void ElMismoTelefonoSuscritoOtraVezReemplazaSuCanal()
        {
            Assert.Null(Llamar(() => cliente.SuscribirMiTelefonoAsync(Telefono, Canal + "a/")));
            // The second subscription for the same Guid moves the phone to "b/", so one raw send
            // must reach only "/b/".
            Assert.Null(Llamar(() => cliente.SuscribirMiTelefonoAsync(Telefono, Canal + "b/")));
            Assert.Null(Llamar(() => cliente.InsertarInformacionRawAsync("una vez")));
            Assert.Equal("/b/", Recibida()[0]);
            // Half a second with nothing more in the queue shows that the old "a/" channel
            // received no copy.
            Assert.False(recibidas.TryTake(out _, 500));
        }

        [Fact]
        public void UnCanalQueFallaNoDejaSinNotificacionALosDemas()
        {
            // Nothing listens on port 18736, so sending to this phone fails; the other phone's
            // notification must still arrive, and the call itself must report no error.
            Assert.Null(Llamar(() => cliente.SuscribirMiTelefonoAsync(Guid.NewGuid(), "http://localhost:18736/sin-servicio/")));
            Assert.Null(Llamar(() => cliente.SuscribirMiTelefonoAsync(Telefono, Canal + "a/")));
            Assert.Null(Llamar(() => cliente.InsertarInformacionRawAsync("hola")));
            Assert.Equal("/a/", Recibida()[0]);
        }

        [Fact]
        public void UnCanalQueNoEsUriODeOtroHostLlegaComoErrorDelCompleted()
        {
            // A bad channel comes back as a FaultException in the Completed event's Error, which
            // Llamar returns, not as an exception thrown by the call.
            Assert.IsAssignableFrom<FaultException>(Llamar(() => cliente.SuscribirMiTelefonoAsync(Telefono, "no es una uri")));
            Assert.IsAssignableFrom<FaultException>(Llamar(() => cliente.SuscribirMiTelefonoAsync(Telefono, "http://otro.example/canal/")));
        }

        public void Dispose()
        {
            // Abort drops the proxy at once without a closing exchange; closing the listener last
            // ends the Escuchar loop.
            cliente.Abort();
            host.Close();
            escucha.Close();
        }
    }
}
