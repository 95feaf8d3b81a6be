/*
 * Drives the notification service client through five asynchronous calls in a fixed order:
 * subscribe a phone id with the channel from the first argument or a localhost default, send a raw
 * message, a toast and a tile update, then close. After each call the thread waits on one
 * AutoResetEvent. The matching Completed handler sets that event after printing ok or the error
 * message, so no call starts before the previous one finishes.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Cliente_notificaciones.ServicioNotificaciones;

namespace EjemploCliente
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string canal = args.Length > 0 ? args[0] : "http://localhost:8735/canal/";
            var listo = new AutoResetEvent(false);
            // Builds a separate handler per operation so each printed line names its call.
            EventHandler<AsyncCompletedEventArgs> Informar(string operacion) => (sender, e) =>
            {
                Console.WriteLine(operacion + ": " + (e.Error == null ? "ok" : e.Error.Message));
                listo.Set();
            };

            var cliente = new Service1Client();
            cliente.SuscribirMiTelefonoCompleted += Informar("SuscribirMiTelefono");
            cliente.InsertarInformacionRawCompleted += Informar("InsertarInformacionRaw");
            cliente.InsertaToastCompleted += Informar("InsertaToast");
            cliente.InsertaInformacionTileCompleted += Informar("InsertaInformacionTile");
            cliente.CloseCompleted += Informar("Close");

            cliente.SuscribirMiTelefonoAsync(new Guid("6d0c2a8e-5f4b-4c1e-9a3d-2b7f8e1c0a55"), canal);
            listo.WaitOne();
            cliente.InsertarInformacionRawAsync("Mensaje raw de prueba");
            listo.WaitOne();
            cliente.InsertaToastAsync("Aviso", "Mensaje toast de prueba");
            listo.WaitOne();
            cliente.InsertaInformacionTileAsync("Noticias", 3, "/Assets/Tiles/tile.png");
            listo.WaitOne();
            cliente.CloseAsync();
            listo.WaitOne();
        }
    }
}
