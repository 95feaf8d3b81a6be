/*
 * Exposes a ComandoNavegar tied to this model; Navegar turns a name such as Pagina1 into
 * /Pagina1.xaml and navigates App.RootFrame there.
 */
using System;

namespace NavegacionPaginasMVVM
{
    public class ViewModel
    {
        public ViewModel()
        {
            ComandoNavegar = new ComandoNavegar(this);
        }

        public ComandoNavegar ComandoNavegar { get; private set; }

        public void Navegar(string pagina)
        {
            App.RootFrame.Navigate(new Uri("/" + pagina + ".xaml", UriKind.Relative));
        }
    }
}
