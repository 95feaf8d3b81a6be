/*
 * Lists the sample coupons and lets the user buy one into the phone wallet with membership points,
 * or remove it again. Selecting a coupon fills the detail fields and stores it in a field that
 * both buttons act on. A purchase first checks the wallet for the coupon's ID, then reads the
 * membership item's PuntosLibros property and rejects any purchase that would take the balance
 * below zero. It then saves the new balance to the wallet and to isolated storage, and only after
 * that saves the coupon as a Deal.
 */
using Microsoft.Phone.Controls;
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Wallet;

namespace Cartera
{
    public partial class PaginaCupon : PhoneApplicationPage
    {
        private string puntosLibros = string.Empty;
        private Cupon cuponSeleccionado = null;

        // Constructor
        public PaginaCupon()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // If the query string has no puntos key, TryGetValue sets the field to null.
            NavigationContext.QueryString.TryGetValue("puntos", out puntosLibros);
            // Every visit creates new Cupon instances, so an EnCartera flag set during an earlier
            // visit is not carried over.
            lstCupones.ItemsSource = Cupones.CrearCupones();
        }

        private void lstCupones_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared; the details shown then stay.
            cuponSeleccionado = lstCupones.SelectedItem as Cupon;
            if (cuponSeleccionado == null)
                return;
            txtTitulo.Text = cuponSeleccionado.Titulo;
            txtPuntos.Text = "Costo: " + cuponSeleccionado.PuntosLibros + " puntos";
            txtDescripcion.Text = cuponSeleccionado.Descripcion;
            // Concatenating the Date value prints it with a midnight time part, in the current
            // culture's format.
            txtFechaExpiracion.Text = "Fecha de expiración: " + cuponSeleccionado.FechaExpiracion.Date;
            imgCodigoBarras.Source = cuponSeleccionado.CodigoBarras;
        }

        private async void btnAgregarCartera_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (cuponSeleccionado == null)
                return;

            // A coupon already in the wallet is not paid for again.
            if (Wallet.FindItem(cuponSeleccionado.ID) != null)
            {
                MessageBox.Show("Este cupón ya está en tu cartera");
                return;
            }

            //Descontar puntos de membresia actual
            WalletTransactionItem membresia = Wallet.FindItem("MembresiaLibros") as WalletTransactionItem;
            int puntos = 0;
            CustomWalletProperty propiedadPuntos = null;

            if (membresia != null)
            {
                if (membresia.CustomProperties.TryGetValue(Membresia.LlavePuntos, out propiedadPuntos))
                {
                    puntos = int.Parse(propiedadPuntos.Value);
                }
            }

            //Actualizar valor de puntos en cartera
            int puntosActualizados = puntos - this.cuponSeleccionado.PuntosLibros;

            // Example: a balance of 40 and coupon 3 at 27 points leaves 13, shown as "13 Puntos";
            // coupon 4 at 50 points would give -10 and stop here with nothing saved.
            if (puntosActualizados < 0)
            {
                MessageBox.Show("No cuentas con suficientes puntos en tu cartera");
                return;
            }

            membresia.DisplayAvailableBalance = String.Format("{0} Puntos", puntosActualizados);
            propiedadPuntos.Value = puntosActualizados.ToString();
            await membresia.SaveAsync();

            // After the wallet save finishes, the new balance is also stored as an int under the
            // same key in the app's local settings.
            ActualizarPuntos(puntosActualizados);

            //Agregar Cupón a la Cartera
            AgregarCuponCartera();
        }

        private void ActualizarPuntos(int puntosLibros)
        {
            IsolatedStorageSettings configuracion = IsolatedStorageSettings.ApplicationSettings;
            configuracion[Membresia.LlavePuntos] = puntosLibros;
            configuracion.Save();
        }

        private async void AgregarCuponCartera()
        {
            // The Deal reuses the coupon ID, which is how FindItem and Remove on this page locate
            // it later.
            Deal cupon = new Deal(cuponSeleccionado.ID);
            cupon.IsUsed = false;
            cupon.DisplayName = cuponSeleccionado.Titulo;
            cupon.Description = cuponSeleccionado.Descripcion;
            cupon.IssuerName = "Editorial Ejemplo";
            cupon.IssuerWebsite = new Uri("http://www.editorial.example/");
            cupon.MerchantName = "Editorial Ejemplo";
            cupon.TermsAndConditions = cuponSeleccionado.Terminos;
            cupon.ExpirationDate = cuponSeleccionado.FechaExpiracion;
            cupon.BarcodeImage = cuponSeleccionado.CodigoBarras;
            await cupon.SaveAsync();
            // This flag is set only after SaveAsync completes; the tap handler that called this
            // method does not wait for it.
            cuponSeleccionado.EnCartera = true;
        }

        private void btnRemoverCartera_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (cuponSeleccionado == null)
                return;

            MessageBoxResult response = MessageBox.Show("¿Deseas retirar este cupón de tu cartera?", "Eliminar cupón", MessageBoxButton.OKCancel);

            if (response == MessageBoxResult.Cancel)
                return;

            // Removal goes by ID and leaves the membership point balance unchanged.
            Wallet.Remove(cuponSeleccionado.ID);
            cuponSeleccionado.EnCartera = false;
        }
   }
}
