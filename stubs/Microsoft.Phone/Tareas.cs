// Stand-in for the phone's launchers and choosers (Microsoft.Phone.Tasks, with .UserData's
// AppointmentStatus and System.Device.Location's GeoCoordinate): Show() prints the task
// and the values the code set; a chooser then reads the user's choice from the next input line
// (an empty line cancels) and raises Completed with it.
using System;
using System.Device.Location;
using System.IO;
using System.Windows;
using Microsoft.Phone.UserData;
using Microsoft.Phone.Wallet;

namespace Microsoft.Phone.Tasks
{
    public enum TaskResult { None, OK, Cancel }

    public class TaskEventArgs : EventArgs
    {
        public TaskResult TaskResult { get; set; }
    }

    public abstract class ChooserBase<TTaskEventArgs> where TTaskEventArgs : TaskEventArgs, new()
    {
        public event EventHandler<TTaskEventArgs> Completed;

        internal virtual string Pregunta => "(ok/cancel)";

        /// <summary>Fills the result of a choice that was not cancelled.</summary>
        internal virtual void Elegir(TTaskEventArgs resultado, string respuesta) { }

        /// <summary>
        /// Completed is raised before Show returns, unlike the phone, where Show returns at once
        /// and Completed arrives later, once the user has left the chooser.
        /// </summary>
        public void Show()
        {
            Consola.Mostrar(this);
            string respuesta = Consola.Leer(Pregunta);
            var resultado = new TTaskEventArgs { TaskResult = respuesta == "" || respuesta == "cancel" ? TaskResult.Cancel : TaskResult.OK };
            if (resultado.TaskResult == TaskResult.OK) Elegir(resultado, respuesta);
            Completed?.Invoke(this, resultado);
        }
    }

    public class AddWalletItemResult : TaskEventArgs { }

    public class AddWalletItemTask : ChooserBase<AddWalletItemResult>
    {
        public WalletItem Item { get; set; }

        internal override void Elegir(AddWalletItemResult resultado, string respuesta) => Item.SaveAsync();
    }

    public class PhotoResult : TaskEventArgs
    {
        public Stream ChosenPhoto { get; internal set; }
        public string OriginalFileName { get; internal set; }

        internal void Cargar(string archivo)
        {
            ChosenPhoto = new MemoryStream(File.ReadAllBytes(archivo));
            OriginalFileName = archivo;
        }
    }

    public class EmailResult : TaskEventArgs
    {
        public string Email { get; internal set; }
    }

    public class PhoneNumberResult : TaskEventArgs
    {
        public string PhoneNumber { get; internal set; }
    }

    public class SaveContactResult : TaskEventArgs { }

    public class CameraCaptureTask : ChooserBase<PhotoResult>
    {
        internal override string Pregunta => "(photo file path, empty to cancel)";

        internal override void Elegir(PhotoResult resultado, string respuesta) => resultado.Cargar(respuesta);
    }

    public class PhotoChooserTask : ChooserBase<PhotoResult>
    {
        internal override string Pregunta => "(photo file path, empty to cancel)";

        internal override void Elegir(PhotoResult resultado, string respuesta) => resultado.Cargar(respuesta);
    }

    public class EmailAddressChooserTask : ChooserBase<EmailResult>
    {
        internal override string Pregunta => "(e-mail address, empty to cancel)";

        internal override void Elegir(EmailResult resultado, string respuesta) => resultado.Email = respuesta;
    }

    public class PhoneNumberChooserTask : ChooserBase<PhoneNumberResult>
    {
        internal override string Pregunta => "(phone number, empty to cancel)";

        internal override void Elegir(PhoneNumberResult resultado, string respuesta) => resultado.PhoneNumber = respuesta;
    }

    /// <summary>
    /// No contact is stored in this stub, and a confirmed choice only reports OK, while the phone
    /// saves the contact when the user confirms.
    /// </summary>
    public class SaveContactTask : ChooserBase<SaveContactResult>
    {
        public string Company { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string HomePhone { get; set; }
        public string HomeAddressCity { get; set; }
        public string HomeAddressCountry { get; set; }
        public string HomeAddressStreet { get; set; }
        public string HomeAddressZipCode { get; set; }
        public string JobTitle { get; set; }
    }

    public class SaveRingtoneTask : ChooserBase<TaskEventArgs>
    {
        public Uri Source { get; set; }
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// Only WiFi exists in this stub, while the phone's enum also has Bluetooth, Cellular and
    /// AirplaneMode.
    /// </summary>
    public enum ConnectionSettingsType { WiFi }

    public class ConnectionSettingsTask
    {
        public ConnectionSettingsType ConnectionSettingsType { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class WebBrowserTask
    {
        public Uri Uri { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class SmsComposeTask
    {
        public string To { get; set; }
        public string Body { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class SearchTask
    {
        public string SearchQuery { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class ShareStatusTask
    {
        public string Status { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class ShareMediaTask
    {
        public string FilePath { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class PhoneCallTask
    {
        public string PhoneNumber { get; set; }
        public string DisplayName { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    /// <summary>
    /// These three enums and MarketplaceContentType keep one member each here, while the phone's
    /// versions have more, such as MediaPlaybackControls.Pause, MediaPlayerOrientation.Landscape
    /// and MarketplaceContentType.Music.
    /// </summary>
    public enum MediaPlaybackControls { All }

    public enum MediaLocationType { Data }

    public enum MediaPlayerOrientation { Portrait }

    public class MediaPlayerLauncher
    {
        public Uri Media { get; set; }
        public MediaPlaybackControls Controls { get; set; }
        public MediaLocationType Location { get; set; }
        public MediaPlayerOrientation Orientation { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public enum MarketplaceContentType { Applications }

    public class MarketplaceSearchTask
    {
        public string SearchTerms { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class MarketplaceReviewTask
    {
        public void Show() => Consola.Mostrar(this);
    }

    public class MarketplaceHubTask
    {
        public MarketplaceContentType ContentType { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class MarketplaceDetailTask
    {
        public string ContentIdentifier { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class EmailComposeTask
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class SaveAppointmentTask
    {
        public AppointmentStatus AppointmentStatus { get; set; }
        public string Details { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool IsAllDayEvent { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class LabeledMapLocation
    {
        public LabeledMapLocation(string label, GeoCoordinate location) { Label = label; Location = location; }
        public string Label { get; }
        public GeoCoordinate Location { get; }
    }

    public class MapsTask
    {
        public GeoCoordinate Center { get; set; }
        public double ZoomLevel { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class MapsDirectionsTask
    {
        public LabeledMapLocation Start { get; set; }
        public LabeledMapLocation End { get; set; }
        public void Show() => Consola.Mostrar(this);
    }

    public class MapDownloaderTask
    {
        public void Show() => Consola.Mostrar(this);
    }
}

namespace Microsoft.Phone.UserData
{
    /// <summary>
    /// Only Busy exists here, while the phone's enum also has Free, Tentative and OutOfOffice.
    /// </summary>
    public enum AppointmentStatus { Busy }
}

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        /// <summary>
        /// Values are stored unchecked and read-only here, while System.Device.Location's
        /// GeoCoordinate can be changed and throws for a latitude outside -90 to 90.
        /// </summary>
        public GeoCoordinate(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
    }
}
