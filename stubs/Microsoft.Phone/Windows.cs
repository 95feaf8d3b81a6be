// Stand-in for Windows Phone 8's Silverlight runtime (System.Windows): plain objects with the
// properties and events that the phone parts use; nothing is drawn or laid out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public enum FlowDirection { LeftToRight }

    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs { }

    public class DependencyPropertyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// These args carry only NewValue here, unlike Silverlight's, which also give the OldValue
        /// and the Property that changed.
        /// </summary>
        internal DependencyPropertyChangedEventArgs(object newValue) { NewValue = newValue; }
        public object NewValue { get; }
    }

    public class PropertyMetadata
    {
        internal readonly object Predeterminado;
        internal readonly PropertyChangedCallback AlCambiar;

        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            Predeterminado = defaultValue;
            AlCambiar = propertyChangedCallback;
        }
    }

    public class DependencyProperty
    {
        internal PropertyMetadata Metadatos;

        /// <summary>
        /// Register keeps only the metadata here and ignores the name, type and owner, so SetValue
        /// accepts a value of any type, unlike Silverlight, which rejects a value that does not fit
        /// the registered type.
        /// </summary>
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) =>
            new DependencyProperty { Metadatos = typeMetadata };
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> valores = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp) =>
            valores.TryGetValue(dp, out object valor) ? valor : dp.Metadatos?.Predeterminado;

        /// <summary>The property's changed callback runs only when the value really changes.</summary>
        public void SetValue(DependencyProperty dp, object value)
        {
            object anterior = GetValue(dp);
            valores[dp] = value;
            if (!Equals(anterior, value))
                dp.Metadatos?.AlCambiar?.Invoke(this, new DependencyPropertyChangedEventArgs(value));
        }
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }

        public event EventHandler<GestureEventArgs> Tap;

        /// <summary>
        /// Tap reaches only this element's own handlers here, unlike the phone, where Tap is a
        /// routed event that also bubbles up to the element's parents.
        /// </summary>
        internal void Tocar() => Tap?.Invoke(this, new GestureEventArgs());
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Nombres = new Dictionary<string, object>();

        public string Name { get; set; }
        public object DataContext { get; set; }
        public System.Windows.Markup.XmlLanguage Language { get; set; }
        public FlowDirection FlowDirection { get; set; }
        public DependencyObject Parent { get; internal set; }

        public object FindName(string name) => Nombres.TryGetValue(name, out object elemento) ? elemento : null;
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// These args carry only Handled here, unlike Silverlight's, which also hold the
        /// ExceptionObject that went unhandled.
        /// </summary>
        public ApplicationUnhandledExceptionEventArgs(bool handled) { Handled = handled; }
        public bool Handled { get; set; }
    }

    public class ResourceDictionary : Dictionary<object, object> { }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public ResourceDictionary Resources { get; } = new ResourceDictionary();
        public SilverlightHost Host { get; } = new SilverlightHost();
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>The phone's frame: the first one this app creates.</summary>
        internal PhoneApplicationFrame Marco;

        internal bool NoControlada()
        {
            var argumentos = new ApplicationUnhandledExceptionEventArgs(false);
            UnhandledException?.Invoke(this, argumentos);
            return argumentos.Handled;
        }

        public static void LoadComponent(object component, Uri resourceLocator) => LectorXaml.Cargar(component, resourceLocator);

        /// <summary>A content file shipped beside the app's assembly.</summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            string carpeta = Path.GetDirectoryName(Current.GetType().Assembly.Location);
            return new StreamResourceInfo(File.OpenRead(Path.Combine(carpeta, uriResource.OriginalString.TrimStart('/'))));
        }
    }

    public enum MessageBoxButton { OK, OKCancel }

    public enum MessageBoxResult { OK, Cancel }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            Consola.Escribir("MessageBox: " + messageBoxText);
            return MessageBoxResult.OK;
        }

        /// <summary>With OKCancel the user answers ok or cancel on the next input line.</summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Consola.Escribir("MessageBox: " + caption + ": " + messageBoxText);
            if (button == MessageBoxButton.OK) return MessageBoxResult.OK;
            return Consola.Leer("(ok/cancel)") == "ok" ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }

    /// <summary>The phone's screen and keys on the console: where prompts go and answers come from.</summary>
    internal static class Consola
    {
        internal static TextReader Entrada = Console.In;
        internal static TextWriter Salida = Console.Out;

        internal static void Escribir(string linea) => Salida.WriteLine(linea);

        internal static string Leer(string pregunta)
        {
            Escribir(pregunta);
            return Entrada.ReadLine()?.Trim() ?? "";
        }

        internal static void Mostrar(object tarea) => Escribir(Describir(tarea));

        /// <summary>An object's type and each property that holds a value.</summary>
        internal static string Describir(object objeto) =>
            objeto.GetType().Name + ": " + string.Join(", ", objeto.GetType().GetProperties()
                .Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => (p.Name, Valor: p.GetValue(objeto)))
                .Where(p => p.Valor != null && !(p.Valor is ICollection coleccion && coleccion.Count == 0))
                .Select(p => p.Name + "=" + Texto(p.Valor)));

        internal static string Texto(object valor) => valor switch
        {
            IDictionary diccionario => "{" + string.Join(", ", diccionario.Keys.Cast<object>().Select(k => k + ": " + Texto(diccionario[k]))) + "}",
            BitmapImage { UriSource: not null } imagen => imagen.UriSource.OriginalString,
            BitmapImage imagen => "image of " + imagen.Bytes?.Length + " bytes",
            BitmapSource imagen => "image " + imagen.PixelWidth + "x" + imagen.PixelHeight,
            Enum => valor.ToString(),
            IFormattable formato => formato.ToString(null, CultureInfo.InvariantCulture),
            _ when valor.GetType().Assembly == typeof(Consola).Assembly => "(" + Describir(valor) + ")",
            _ => valor.ToString(),
        };
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Markup
{
    public class XmlLanguage
    {
        /// <summary>Throws, as the phone does, when the tag names no culture.</summary>
        public static XmlLanguage GetLanguage(string ietfLanguageTag)
        {
            CultureInfo.GetCultureInfo(ietfLanguageTag);
            return new XmlLanguage();
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream) { Stream = stream; }
        public Stream Stream { get; }
    }
}

namespace System.Windows.Media
{
    public class ImageSource : DependencyObject { }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapSource : System.Windows.Media.ImageSource
    {
        public int PixelWidth { get; protected set; }
        public int PixelHeight { get; protected set; }
    }

    /// <summary>Keeps its UriSource, or the bytes that SetSource read; nothing is decoded.</summary>
    public class BitmapImage : BitmapSource
    {
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
        internal byte[] Bytes;

        /// <summary>
        /// Since nothing is decoded, PixelWidth and PixelHeight stay 0 after SetSource here, unlike
        /// the phone, where they take the loaded image's size.
        /// </summary>
        public void SetSource(Stream streamSource)
        {
            var copia = new MemoryStream();
            streamSource.CopyTo(copia);
            Bytes = copia.ToArray();
        }
    }

    public class WriteableBitmap : BitmapSource
    {
        public WriteableBitmap(int pixelWidth, int pixelHeight)
        {
            PixelWidth = pixelWidth;
            PixelHeight = pixelHeight;
            Pixels = new int[pixelWidth * pixelHeight];
        }

        public int[] Pixels { get; }
    }
}
