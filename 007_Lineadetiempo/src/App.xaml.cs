/*
 * Creates the navigation frame at startup, shares it through static RootFrame and shows it as the
 * visual root.
 */
using System.Windows;
using Microsoft.Phone.Controls;

namespace Linea_de_tiempo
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
