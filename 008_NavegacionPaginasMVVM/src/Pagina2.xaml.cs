/*
 * A page whose constructor only loads the XAML that defines it.
 */
using Microsoft.Phone.Controls;

namespace NavegacionPaginasMVVM
{
    public partial class Pagina2 : PhoneApplicationPage
    {
        public Pagina2()
        {
            InitializeComponent();
        }
    }
}
