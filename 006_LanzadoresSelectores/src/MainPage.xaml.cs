/*
 * Gives each button on the main page a tap handler that does one of two things: it builds a
 * platform launcher task, fills it with fixed sample values and calls Show to hand control to a
 * system screen, or it navigates to a page under /Paginas. Each handler creates a fresh task
 * object, so no task state is shared between taps. The contact and ringtone handlers subscribe to
 * Completed before Show, so they can report the outcome in a message box. The ringtone handler
 * first copies a packaged MP3 into isolated storage, because the ringtone task reads its source
 * from an isostore: URI.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Microsoft.Phone.UserData;
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace LanzadoresSelectores
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        // Selector de conexiones
        private void btnConexion_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ConnectionSettingsTask tarea = new ConnectionSettingsTask();
            // With the WiFi type, the task opens the phone's Wi-Fi settings screen rather than the
            // settings for another connection type.
            tarea.ConnectionSettingsType = ConnectionSettingsType.WiFi;
            tarea.Show();
        }

        // Modo explorador
        private void btnExplorador_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            WebBrowserTask tarea = new WebBrowserTask();
            // The browser task needs an absolute URI, and UriKind.Absolute makes the constructor
            // throw on relative text.
            tarea.Uri = new Uri("http://www.sitio-demo.example", UriKind.Absolute);
            tarea.Show();
        }

        // Mensajes de texto
        private void btnSms_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The SMS screen opens with this body and recipient already filled in; the user still
            // has to press send, so nothing is sent from here.
            SmsComposeTask tarea = new SmsComposeTask();
            tarea.Body = "Mensaje de prueba";
            tarea.To = "5550100000";
            tarea.Show();
        }

        // Tarea de buscar
        private void btnBuscar_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            SearchTask tarea = new SearchTask();
            tarea.SearchQuery = "Autor Ejemplo";
            tarea.Show();
        }

        //Tarea de Compartir
        private void btnCompartir_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ShareStatusTask tarea = new ShareStatusTask();
            tarea.Status = "Estado de prueba";
            tarea.Show();
        }

        //Tarea de ultima llamada
        private void btnLlamada_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The call task shows the number and display name and asks the user to confirm before
            // dialing.
            PhoneCallTask tarea = new PhoneCallTask();
            tarea.PhoneNumber = "5550100001";
            tarea.DisplayName = "Autor Ejemplo";
            tarea.Show();
        }

        //Tarea de reproducir archivos multimedia
        private void btnMedia_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MediaPlayerLauncher tarea = new MediaPlayerLauncher();
            tarea.Media = new Uri("http://media.ch9.ms/ch9/f37c/91ac3452-4fcc-4c90-b244-18f768d8f37c/bootcamp4.mp4", UriKind.Absolute);
            // Controls = All shows every playback control, and Orientation keeps the player in
            // portrait.
            tarea.Controls = MediaPlaybackControls.All;
            tarea.Location= MediaLocationType.Data;
            tarea.Orientation = MediaPlayerOrientation.Portrait;
            tarea.Show();
        }

        //Tarea de buscar en la tienda
        private void btnBuscarTienda_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MarketplaceSearchTask tarea = new MarketplaceSearchTask();
            // The Store search opens with this term already entered.
            tarea.SearchTerms = "clima";
            tarea.Show();
        }

        //Tarea de dejar opinion en la tienda
        private void btnOpinionTienda_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // With no properties set, the review task opens the review page for this app itself.
            MarketplaceReviewTask tarea = new MarketplaceReviewTask();
            tarea.Show();
        }

        //Tarea de acceder al hub de la tienda
        private void btnHubTienda_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MarketplaceHubTask tarea = new MarketplaceHubTask();
            // ContentType limits the Store hub to applications.
            tarea.ContentType = MarketplaceContentType.Applications;
            tarea.Show();
        }

        //Tarea de acceder a los detalles de una aplicacion en la tienda
        private void btnDetallesTienda_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MarketplaceDetailTask tarea = new MarketplaceDetailTask();
            tarea.ContentIdentifier = "00000000-0000-0000-0000-000000000000";
            tarea.Show();
        }

        //Tarea de envio de correo
        private void btnCorreo_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The compose screen lets the user pick which configured mail account sends the
            // message.
            EmailComposeTask tarea = new EmailComposeTask();
            tarea.Subject = "Correo de prueba";
            tarea.To = "contacto@sitio-demo.example";
            tarea.Body = "Este correo se podrá mandar desde cualquier cuenta";
            tarea.Show();
        }

        //Tarea de nueva reunión
        private void btnReunion_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The calendar save screen opens prefilled, and the user confirms the save there; no
            // Completed handler is attached, so the result is not reported back.
            SaveAppointmentTask tarea = new SaveAppointmentTask();
            tarea.AppointmentStatus = AppointmentStatus.Busy;
            tarea.Details = "Detalle de cita";
            tarea.StartTime = new DateTime(2013, 3, 10); 
            tarea.EndTime = new DateTime(2013, 3, 10); 
            tarea.IsAllDayEvent = true;

            tarea.Show();
        }

        //Tarea de nueva dirección
        private void btnMapas_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MapsTask tarea = new MapsTask();
            // GeoCoordinate takes latitude and then longitude; ZoomLevel 13 sets how close the map
            // opens around that centre.
            tarea.Center = new System.Device.Location.GeoCoordinate(38.9105, 1.4318);
            tarea.ZoomLevel = 13;
            tarea.Show();
        }

        //Tarea de obntener direcciones
        private void btnDirecciones_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MapsDirectionsTask tarea = new MapsDirectionsTask();
            // Directions run from Start to End, and each LabeledMapLocation pairs the label shown
            // on the map with its coordinate.
            tarea.Start = new LabeledMapLocation("Casa 1", new System.Device.Location.GeoCoordinate(19.4152, -99.1439));
            tarea.End = new LabeledMapLocation("Casa 2", new System.Device.Location.GeoCoordinate(19.3861, -99.175));
            tarea.Show();
        }

        // Tarea de descargar mapas
         private void btnDescargarMapa_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
             MapDownloaderTask tarea = new MapDownloaderTask();
             tarea.Show();
        }

        /// <summary>
        /// The relative URI must match the page's XAML path inside the app package, or navigation
        /// fails.
        /// </summary>
        private void btnCapturaCamara_Tap(object sender, GestureEventArgs e)
        {
             // Navigate to the new page
            NavigationService.Navigate(new Uri("/Paginas/PaginaCamara.xaml", UriKind.Relative));
        }

        private void btnSelectorCorreo_Tap(object sender, GestureEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Paginas/PaginaDatos.xaml", UriKind.Relative));
        }

        private void btnSelectorImagen_Tap(object sender, GestureEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Paginas/PaginaImagenes.xaml", UriKind.Relative));
        }

        private void btnGuardarContacto_Tap(object sender, GestureEventArgs e)
        {
            // The contact screen opens with these fields filled in; the user can edit them before
            // saving.
            SaveContactTask tareaContactoNuevo = new SaveContactTask();
            tareaContactoNuevo.Company = "Una empresa";
            tareaContactoNuevo.FirstName = "Nombre";
            tareaContactoNuevo.LastName = "Apellido Ejemplo";
            tareaContactoNuevo.HomePhone = "000-000-000";
            tareaContactoNuevo.HomeAddressCity = "Tulancingo";
            tareaContactoNuevo.HomeAddressCountry = "México";
            tareaContactoNuevo.HomeAddressStreet = "Río blanco";
            tareaContactoNuevo.HomeAddressZipCode = "43600";
            tareaContactoNuevo.JobTitle = "Administrador";
            // Subscribing before Show ensures the result reaches tareaContactoNuevo_Completed when
            // the user returns from the contacts screen.
            tareaContactoNuevo.Completed += new EventHandler<SaveContactResult>(tareaContactoNuevo_Completed);
            tareaContactoNuevo.Show();
        }

        void tareaContactoNuevo_Completed(object sender, SaveContactResult e)
        {
            // Only OK gives feedback; Cancel, None and any other value end without a message.
            switch (e.TaskResult)
            {
                case TaskResult.Cancel:
                    break;
                case TaskResult.None:
                    break;
                case TaskResult.OK:
                    MessageBox.Show("Tu usuario ha sido creado");
                    break;
                default:
                    break;
            }  
        }

        private void btnGuardarTono_Tap(object sender, GestureEventArgs e)
        {
            // This step runs first because the ringtone task below reads the file from isolated
            // storage, so the file must exist there before Show.
            GuardarArchivoEnAlmacenamientoAislado("TonoLlamada.mp3");

            SaveRingtoneTask tareaGuardarTono = new SaveRingtoneTask();
            tareaGuardarTono.Completed += new EventHandler<TaskEventArgs>(tareaTono_Completed);
            // The isostore: scheme points at the root of the app's isolated storage, where the
            // copy above wrote TonoLlamada.mp3 under the same name.
            string direccionArchivo = "isostore:/TonoLlamada.mp3";
            tareaGuardarTono.Source = new Uri(direccionArchivo);
            tareaGuardarTono.DisplayName = "Tono Llamada";
            tareaGuardarTono.Show();
        }

        private void GuardarArchivoEnAlmacenamientoAislado(string nombreArchivo)
        {
            // The file is read from the app package by its relative path, and the same name is
            // reused as the target file name in isolated storage.
            var sri = Application.GetResourceStream(new Uri(nombreArchivo, UriKind.Relative));
            using (var aisf = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Deleting any earlier copy means each tap writes a new copy of the resource.
                if (aisf.FileExists(nombreArchivo))
                {
                    // Si el archivo ya existe se elimina para guardarlo de nuevo
                    aisf.DeleteFile(nombreArchivo);
                }
                using (var sw = new IsolatedStorageFileStream(nombreArchivo, FileMode.Create, aisf))
                {
                    using (var bw = new BinaryWriter(sw))
                    {
                        // The loop is driven by the resource's total length: for a 100-byte
                        // resource it reads 32, 32, 32 and then 4 bytes, writes each chunk and
                        // stops when total reaches 100.
                        long tamanioRecurso = sri.Stream.Length;
                        // Crear un buffer para contener los datos
                        var buffer = new byte[32];
                        int bytes;
                        int total = 0;
                        using (var br = new BinaryReader(sri.Stream))
                        {
                            while (total < tamanioRecurso)
                            {
                                // Read can return fewer bytes than the buffer holds, so only the
                                // count actually read is written and added to total.
                                bytes = br.Read(buffer, 0, buffer.Length);
                                total += bytes;
                                bw.Write(buffer, 0, bytes);
                            }
                        }
                    }
                }
            }
        }

        void tareaTono_Completed(object sender, TaskEventArgs e)
        {
            // Unlike the contact handler, each known result shows a message, so the user also sees
            // a cancellation.
            switch (e.TaskResult)
            {
                case TaskResult.OK:
                    MessageBox.Show("Archivo guardado");
                    break;
                case TaskResult.Cancel:
                    MessageBox.Show("Operación cancelada");
                    break;
                case TaskResult.None:
                    MessageBox.Show("No hay información del resultado");
                    break;
                default:
                    break;
            }
        }

    }
}
