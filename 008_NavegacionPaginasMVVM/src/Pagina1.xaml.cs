/*
 * A page whose constructor only loads the XAML that defines it.
 */
using Microsoft.Phone.Controls;

namespace NavegacionPaginasMVVM
{
    public partial class Pagina1 : PhoneApplicationPage
    {
        public Pagina1()
        {
            InitializeComponent();
        }
    }
}
