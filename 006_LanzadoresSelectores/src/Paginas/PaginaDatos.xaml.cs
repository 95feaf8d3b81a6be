/*
 * Lets the user pick an e-mail address or a phone number from their contacts through two chooser
 * tasks, and shows the chosen value in a text box. Each tap creates a new chooser and subscribes
 * its Completed handler before Show. That handler then writes the result field into txtCorreo or
 * txtTelefono.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace LanzadoresSelectores
{
    public partial class PaginaDatos : PhoneApplicationPage
    {
        public PaginaDatos()
        {
            InitializeComponent();
        }

        private void btnSelectorCorreo_Tap(object sender, GestureEventArgs e)
        {
            EmailAddressChooserTask tareaCorreo = new EmailAddressChooserTask();
            tareaCorreo.Completed += new EventHandler<EmailResult>(tareaCorreo_Completed);
            tareaCorreo.Show();
        }

        void tareaCorreo_Completed(object sender, EmailResult e)
        {
            txtCorreo.Text = e.Email;
        }

        private void btnSelectorNumero_Tap(object sender, GestureEventArgs e)
        {
            PhoneNumberChooserTask tareaTelefono = new PhoneNumberChooserTask();
            tareaTelefono.Completed += new EventHandler<PhoneNumberResult>(tareaTelefono_Completed);
            tareaTelefono.Show();
        }

        void tareaTelefono_Completed(object sender, PhoneNumberResult e)
        {
            txtTelefono.Text = e.PhoneNumber;
        }

    }
}
