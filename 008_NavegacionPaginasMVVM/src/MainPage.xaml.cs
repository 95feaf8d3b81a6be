/*
 * Main page; its constructor only loads the XAML that defines it.
 */
using Microsoft.Phone.Controls;

namespace NavegacionPaginasMVVM
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
