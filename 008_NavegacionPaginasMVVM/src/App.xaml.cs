/*
 * Creates the navigation frame at startup and exposes it through static RootFrame, which
 * ViewModel.Navegar uses to change pages.
 */
using System.Windows;
using Microsoft.Phone.Controls;

namespace NavegacionPaginasMVVM
{
    public partial class App : Application
    {
        public static PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            InitializeComponent();
            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;
        }
    }
}
