/*
 * Keeps a shared map from phone identifier to push channel URI and broadcasts notifications to
 * every channel in it. Registration first checks that the channel's host belongs to the configured
 * notification host. Raw notifications go out as UTF-8 text. Tile and toast notifications go out
 * as small XML documents built in memory. All three kinds of payload pass through one sender,
 * which posts the bytes to a snapshot of the subscribed channels with per-kind headers and skips
 * channels that fail.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace Servicio_Notificacion
{
   
    /// <summary>
    /// Subscriptions live in static fields, so every instance the host creates sees and changes the
    /// same map.
    /// </summary>
    public class Service1 : IService1
    {
        /// <summary>
        /// new Uri throws on a null or malformed string, so bad input never reaches the map. The
        /// host must equal HostCanales or end with "." plus it: "db3.notify.live.net" passes, while
        /// "xnotify.live.net" does not.
        /// </summary>
        public void SuscribirMiTelefono(Guid IdTelefono, string canalURI)
        {
            Uri URIRecibida = new Uri(canalURI);
            // Only channels of the push notification service are accepted.
            if (URIRecibida.Host != HostCanales && !URIRecibida.Host.EndsWith("." + HostCanales))
                throw new ArgumentException("El canal no es del servicio de notificaciones", "canalURI");
            // The dictionary is shared across concurrent calls, so every read or write of it
            // happens under this lock.
            lock (URISuscripcion)
            {
                // A phone that subscribes again keeps one entry, now pointing at its newest
                // channel.
                if (URISuscripcion.ContainsKey(IdTelefono))
                {
                    URISuscripcion[IdTelefono] = URIRecibida;
                }
                else
                {
                    URISuscripcion.Add(IdTelefono, URIRecibida);
                }
            }
        }
        /// <summary>
        /// The text is sent exactly as given, encoded as UTF-8, with no XML wrapping.
        /// </summary>
        public void InsertarInformacionRaw(string mensajeRaw)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            InsertarInformacionURLSuscritas(encoding.GetBytes(mensajeRaw), "raw");
        }
        public void InsertaToast(string tituloToast, string mensajeToast)
        {
            MemoryStream mmsToast = new MemoryStream();
            XmlWriter xWriteToast = XmlWriter.Create(mmsToast);
            xWriteToast.WriteStartDocument();

            // Produces Notification > Toast > Text1 (title) and Text2 (message), all in the
            // WPNotification namespace under the wp prefix.
            xWriteToast.WriteStartElement("wp", "Notification", "WPNotification");
            xWriteToast.WriteStartElement("wp", "Toast", "WPNotification");
            xWriteToast.WriteStartElement("wp", "Text1", "WPNotification");
            xWriteToast.WriteValue(tituloToast);
            xWriteToast.WriteEndElement();

            xWriteToast.WriteStartElement("wp", "Text2", "WPNotification");
            xWriteToast.WriteValue(mensajeToast);
            xWriteToast.WriteEndElement();

            // This closes Toast, and WriteEndDocument then closes the still-open Notification
            // element.
            xWriteToast.WriteEndElement();
            xWriteToast.WriteEndDocument();
            // XmlWriter buffers its output, so without Flush the stream could be empty or cut
            // short when ToArray runs.
            xWriteToast.Flush();
            InsertarInformacionURLSuscritas(mmsToast.ToArray(), "toast");
        }
        public void InsertaInformacionTile(string tituloTile, int contadorTile, string direccionImagenTile)
        {
            MemoryStream mmsTile = new MemoryStream();
            XmlWriter xWriteTile = XmlWriter.Create(mmsTile);

            xWriteTile.WriteStartDocument();

            // Produces Notification > Tile containing BackgroundImage, Count and Title, in that
            // order.
            xWriteTile.WriteStartElement("wp", "Notification", "WPNotification");
            xWriteTile.WriteStartElement("wp", "Tile", "WPNotification");
            xWriteTile.WriteStartElement("wp", "BackgroundImage", "WPNotification");
            
            xWriteTile.WriteValue(direccionImagenTile);
            xWriteTile.WriteEndElement();

            xWriteTile.WriteStartElement("wp", "Count", "WPNotification");
            // The integer is written as its text form, e.g. 5 becomes "5".
            xWriteTile.WriteValue(contadorTile);
            xWriteTile.WriteEndElement();

            xWriteTile.WriteStartElement("wp", "Title", "WPNotification");
            xWriteTile.WriteValue(tituloTile);
            xWriteTile.WriteEndElement();


            xWriteTile.WriteEndElement();
            xWriteTile.WriteEndDocument();
            xWriteTile.Flush();

            InsertarInformacionURLSuscritas(mmsTile.ToArray(), "tile");
        }
        private static void InsertarInformacionURLSuscritas(byte[] informacionRecibida, string tipoNotificacion)
        {
            Uri[] canales;
            // The values are copied under the lock so the slow network calls below run without
            // holding it.
            lock (URISuscripcion)
                canales = URISuscripcion.Values.ToArray();
            foreach (Uri canalSubscrito in canales)
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(canalSubscrito);
                webRequest.Method = "POST";
                webRequest.ContentType = "text/xml";
                // The declared length must match the bytes written below.
                webRequest.ContentLength = informacionRecibida.Length;
                // Each request gets its own new message ID, even when several go out for the same
                // notification.
                webRequest.Headers.Add("X-MessageID",Guid.NewGuid().ToString());
                switch (tipoNotificacion)
                {
                    case "toast":
                        webRequest.Headers["X-WindowsPhone-Target"] = "toast";
                        // The enum gives the class header the value 2 for toast, 1 for tile and 3
                        // for raw.
                        webRequest.Headers.Add("X-NotificationClass", ((int)IntervalosDeValores.ToastInmediato).ToString());
                        break;



                    case "tile":
                        webRequest.Headers["X-WindowsPhone-Target"] = "token";
                        webRequest.Headers.Add("X-NotificationClass", ((int)IntervalosDeValores.TileInmediato).ToString());
                        break;



                    // Raw notifications carry no X-WindowsPhone-Target header, only a class.
                    case "raw":
                        webRequest.Headers.Add("X-NotificationClass", ((int)IntervalosDeValores.RawInmediato).ToString());
                        break;
                }
                try
                {
                    using (Stream requestStream = webRequest.GetRequestStream())
                    {
                        requestStream.Write(informacionRecibida, 0, informacionRecibida.Length);
                    }
                    // The response is only opened and disposed. A WebException is swallowed, but
                    // any other exception ends the loop for the remaining channels.
                    using (HttpWebResponse respuestaWebPush = (HttpWebResponse)webRequest.GetResponse())
                    {
                    }
                }
                catch (WebException)
                {
                    // A channel that has expired or fails does not keep the others from being notified.
                }

            }
        }
        private static Dictionary<Guid, Uri> URISuscripcion = new Dictionary<Guid, Uri>();
        /// <summary>
        /// Read once when the type initializes, and it falls back to notify.live.net when the
        /// setting is absent.
        /// </summary>
        private static readonly string HostCanales = ConfigurationManager.AppSettings["HostCanales"] ?? "notify.live.net";

        /// <summary>
        /// Only the numeric values matter here, since they are sent as the X-NotificationClass
        /// header.
        /// </summary>
        public enum IntervalosDeValores
        {
            TileInmediato = 1,
            ToastInmediato,
            RawInmediato
        }
    }
}
