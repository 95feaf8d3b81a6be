/*
 * A page that keeps one book-membership record in the application's isolated settings under four
 * keys, shows it, and mirrors it into the phone Wallet as a transaction card. Each visit reloads
 * the record with ObtenerMembresia. The add button then writes a new record, and the delete button
 * erases it and unlocks the inputs again. The membresia field is shared by these handlers: the
 * Wallet button does nothing until a load or an add has set it.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Wallet;
using System;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;

namespace Cartera
{
    public partial class PaginaMembresia : PhoneApplicationPage
    {
        /// <summary>
        /// Application-wide settings dictionary; changes reach storage only after Save.
        /// </summary>
        IsolatedStorageSettings almacenamientoAplicacion = IsolatedStorageSettings.ApplicationSettings;

        /// <summary>
        /// Null means no record was loaded or created.
        /// </summary>
        Membresia membresia = null;
        // Constructor
        public PaginaMembresia()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e){
            base.OnNavigatedTo(e);
            // Runs on every arrival, including the return from the Wallet task, so the screen
            // always reflects stored data.
            ObtenerMembresia();
        }

        public void ObtenerMembresia()
        {
            //Buscar en el almacenamiento.
            membresia = null;
            string valor;
            // Only the name key decides whether a membership exists; the other keys are optional
            // and leave the defaults when absent.
            if (almacenamientoAplicacion.TryGetValue(Membresia.LlaveNombre, out valor))
            {
                membresia = new Membresia()
                {
                    Nombre = valor
                };

                if (almacenamientoAplicacion.TryGetValue(Membresia.LlaveApellido, out valor))
                {
                    membresia.Apellido = valor;
                }

                if (almacenamientoAplicacion.TryGetValue(Membresia.LlaveCuenta, out valor))
                {
                    membresia.NombreCuenta = valor;
                }

                int puntos;
                // Points are read as an int because the add handler stores them as an int.
                if (almacenamientoAplicacion.TryGetValue(Membresia.LlavePuntos, out puntos))
                {
                    membresia.PuntosEditorial = puntos;
                }

                //Presentar los datos al usuario.
                txtNombreCliente.Text = membresia.NombreCliente;
                txtNombreCuentaCliente.Text = membresia.NombreCuenta;

                // Locking the form keeps the user from adding again, since Add on an existing key
                // would throw.
                txtNombre.IsEnabled = false;
                txtApellido.IsEnabled = false;
                txtNombreCuenta.IsEnabled = false;
                btnAgregarMembresia.IsEnabled = false;
            }
        }

        private void btnAgregarMembresia_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            //Guardar en el almacenamiento...
            membresia = new Membresia();

            membresia.Nombre = txtNombre.Text;
            membresia.Apellido = txtApellido.Text;
            membresia.NombreCuenta = txtNombreCuenta.Text;
            // Every new membership starts with a fixed 270 points.
            membresia.PuntosEditorial = 270;

            // These Add calls succeed only because the keys are absent, either never stored or
            // removed by the delete handler.
            almacenamientoAplicacion.Add(Membresia.LlaveNombre, membresia.Nombre);
            almacenamientoAplicacion.Add(Membresia.LlaveApellido, membresia.Apellido);
            almacenamientoAplicacion.Add(Membresia.LlaveCuenta, membresia.NombreCuenta);
            almacenamientoAplicacion.Add(Membresia.LlavePuntos, membresia.PuntosEditorial);
            // Without Save the record would live only in memory and be lost when the app closes.
            almacenamientoAplicacion.Save();

            //Modificar el estado de la pantalla
            txtNombreCliente.Text = txtNombre.Text + " " + txtApellido.Text;
            txtNombreCuentaCliente.Text = txtNombreCuenta.Text;

            // Inputs are cleared only after their text has been copied to the display fields
            // above.
            txtNombre.Text = String.Empty;
            txtApellido.Text = String.Empty;
            txtNombreCuenta.Text = String.Empty;

            txtNombre.IsEnabled = false;
            txtApellido.IsEnabled = false;
            txtNombreCuenta.IsEnabled = false;
            btnAgregarMembresia.IsEnabled = false;
        }

        private void btnAgregarWallet_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Nothing to put in the Wallet until a membership is loaded or created.
            if (membresia == null)
                return;

            // This id must match the one passed to Wallet.FindItem in the remove handler.
            var item = new WalletTransactionItem("MembresiaLibros")
            {
                IssuerName = "Editorial Demo",
                DisplayName = "Tarjeta de membresía Editorial Demo",
                CustomerName = this.txtNombreCliente.Text,
                AccountNumber = this.txtNombreCuentaCliente.Text,
                IssuerWebsite = new System.Uri("http://www.editorial-demo.example/"),
                DisplayAvailableBalance = String.Format("{0} Puntos libros",membresia.PuntosEditorial)
            };

            // The points value is also stored as a custom card property, under the same key used
            // in settings.
            item.CustomProperties.Add(Membresia.LlavePuntos,
                new CustomWalletProperty(membresia.PuntosEditorial.ToString(), "Puntos Libros"));

            var imageSource = new BitmapImage();

            // The resource name must match the embedded logo's assembly path.
            using (var imageStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Cartera.Assets.logo_libros.png"))
            {
                imageSource.SetSource(imageStream);
            } 

            // One bitmap is reused for all three logo sizes.
            item.Logo99x99 = item.Logo159x159 = item.Logo336x336 = imageSource;

            var task = new Microsoft.Phone.Tasks.AddWalletItemTask();
            task.Item = item;

            // Opens the system Wallet screen, where the user confirms; leaving the page triggers
            // OnNavigatedTo on return.
            task.Show();
        }

        private void btnRemover_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MessageBoxResult res = MessageBox.Show("¿Desea retirar su membresía de su cartera?", "Confirme el retiro de membresía", MessageBoxButton.OKCancel);

            if (res == MessageBoxResult.OK)
            {
                // The 'as' cast yields null when no item with this id exists or it is another item
                // type, so the removal is skipped.
                var walletItemToRemove = Wallet.FindItem("MembresiaLibros")
                    as WalletTransactionItem;

                if (walletItemToRemove != null)
                {
                    Wallet.Remove(walletItemToRemove);
                }
            }
        }

        private void btnBorrarMembresia_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            //Vaciar el almacenamiento aislado.
            almacenamientoAplicacion.Remove(Membresia.LlaveNombre);
            almacenamientoAplicacion.Remove(Membresia.LlaveApellido);
            almacenamientoAplicacion.Remove(Membresia.LlaveCuenta);
            almacenamientoAplicacion.Remove(Membresia.LlavePuntos);
            // Removing keys that are already absent is harmless; Save commits the removals.
            almacenamientoAplicacion.Save();

            //Actualizar la interfaz.
            txtNombre.IsEnabled = true;
            // Re-enabling the form allows a fresh add, which works because the keys were removed
            // above.
            txtApellido.IsEnabled = true;
            txtNombreCuenta.IsEnabled = true;
            btnAgregarMembresia.IsEnabled = true;

            txtNombreCliente.Text = String.Empty;
            txtNombreCuentaCliente.Text = String.Empty;
        }
    }
}
