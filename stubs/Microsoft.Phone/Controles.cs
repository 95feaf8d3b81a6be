// Stand-in for Silverlight's controls (System.Windows.Controls) on Windows Phone 8: plain objects
// with the members that the phone parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }

        internal void Pulsar()
        {
            Tocar();
            Click?.Invoke(this, new RoutedEventArgs());
            if (Command != null && Command.CanExecute(CommandParameter)) Command.Execute(CommandParameter);
        }
    }

    public class TextBlock : FrameworkElement
    {
        /// <summary>
        /// Starts as null in this stub, unlike Silverlight, where a TextBlock's Text defaults to an
        /// empty string.
        /// </summary>
        public string Text { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class StackPanel : Panel { }

    public class Grid : Panel { }

    public class Border : FrameworkElement
    {
        public UIElement Child { get; set; }
    }

    public class ScrollViewer : ContentControl { }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    /// <summary>An item template, kept as its XAML; the console shows an item through its {Binding}.</summary>
    public class DataTemplate
    {
        internal XElement Contenido;
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// Carries no AddedItems or RemovedItems here, unlike Silverlight's SelectionChangedEventArgs,
    /// which lists the items that entered and left the selection.
    /// </summary>
    public class SelectionChangedEventArgs : RoutedEventArgs { }

    public class ListBox : Control
    {
        private IEnumerable itemsSource;
        private int seleccionado = -1;

        public List<object> Items { get; } = new List<object>();
        public DataTemplate ItemTemplate { get; set; }
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>A new source replaces the items and clears the selection.</summary>
        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                SelectedIndex = -1;
                itemsSource = value;
                Items.Clear();
                // The source is copied once, so later changes to an observable collection never
                // reach Items, unlike Silverlight, which tracks them.
                if (value != null) Items.AddRange(value.Cast<object>());
            }
        }

        /// <summary>
        /// Read-only in this stub, while Silverlight's SelectedItem can also be set.
        /// </summary>
        public object SelectedItem => seleccionado >= 0 ? Items[seleccionado] : null;

        public int SelectedIndex
        {
            get => seleccionado;
            set
            {
                if (value == seleccionado) return;
                seleccionado = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }
    }

    public class Page : UserControl
    {
        public NavigationService NavigationService { get; internal set; }
        public NavigationContext NavigationContext { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e) { }
    }
}

namespace System.Windows.Navigation
{
    public enum NavigationMode { New, Back, Refresh, Reset }

    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(NavigationMode mode) { NavigationMode = mode; }
        public NavigationMode NavigationMode { get; }
    }

    public class NavigationFailedEventArgs : EventArgs { }

    public class JournalEntry
    {
        internal JournalEntry(Uri source, object pagina) { Source = source; Pagina = pagina; }
        public Uri Source { get; }
        internal readonly object Pagina;
    }

    public class NavigationContext
    {
        internal NavigationContext(IDictionary<string, string> queryString) { QueryString = queryString; }
        public IDictionary<string, string> QueryString { get; }
    }

    public class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame marco;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame marco) { this.marco = marco; }

        public bool Navigate(Uri source) => marco.Navigate(source);
    }
}
