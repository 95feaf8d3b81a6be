// Stand-in for the Windows Phone 8 SDK's phone classes (Microsoft.Phone.Controls, .Shell): the
// frame navigates between the pages whose XAML the app assembly embeds under their paths.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : Page { }

    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<JournalEntry> atras = new Stack<JournalEntry>();

        public PhoneApplicationFrame()
        {
            if (Application.Current != null && Application.Current.Marco == null) Application.Current.Marco = this;
        }

        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => atras.Count > 0;

        public JournalEntry RemoveBackEntry() => atras.Count > 0 ? atras.Pop() : null;

        /// <summary>Creates the x:Class of the page whose XAML the app embeds under the URI's path.</summary>
        public bool Navigate(Uri source)
        {
            string[] partes = source.OriginalString.Split(new[] { '?' }, 2);
            var ensamblado = Application.Current.GetType().Assembly;
            using (Stream xaml = ensamblado.GetManifestResourceStream(partes[0].TrimStart('/')))
            {
                if (xaml == null)
                {
                    NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                    return false;
                }
                string clase = (string)XElement.Load(xaml).Attribute(XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml"));
                Page pagina;
                try { pagina = (Page)Activator.CreateInstance(ensamblado.GetType(clase, true)); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
                pagina.NavigationService = new NavigationService(this);
                pagina.NavigationContext = new NavigationContext((partes.Length > 1 ? partes[1] : "")
                    .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(par => par.Split(new[] { '=' }, 2))
                    .ToDictionary(par => Uri.UnescapeDataString(par[0]), par => par.Length > 1 ? Uri.UnescapeDataString(par[1]) : ""));
                if (Content != null) atras.Push(new JournalEntry(Actual, Content));
                // The new page is shown and told of the navigation before Navigate returns, and
                // the page it leaves gets no OnNavigatedFrom call here, unlike the phone, where
                // Navigate only starts an asynchronous navigation and the page being left is told
                // so.
                Mostrar(pagina, source, NavigationMode.New);
                return true;
            }
        }

        public void GoBack()
        {
            JournalEntry entrada = atras.Pop();
            Mostrar((Page)entrada.Pagina, entrada.Source, NavigationMode.Back);
        }

        private void Mostrar(Page pagina, Uri uri, NavigationMode modo)
        {
            Content = pagina;
            Actual = uri;
            var argumentos = new NavigationEventArgs(modo);
            pagina.OnNavigatedTo(argumentos);
            Navigated?.Invoke(this, argumentos);
        }

        internal Uri Actual { get; private set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Disabled }

    public class LaunchingEventArgs : EventArgs { }

    public class ClosingEventArgs : EventArgs { }

    public class ActivatedEventArgs : EventArgs { }

    public class DeactivatedEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public PhoneApplicationService() { Current = this; }

        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        /// <summary>
        /// Activated and Deactivated are declared but never raised in this stub, unlike the phone,
        /// which raises them when the app is resumed or sent to the background.
        /// </summary>
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;

        internal void Iniciar() => Launching?.Invoke(this, new LaunchingEventArgs());
        internal void Cerrar() => Closing?.Invoke(this, new ClosingEventArgs());
    }
}
