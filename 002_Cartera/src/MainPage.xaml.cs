/*
 * Shows whether the wallet holds the membership item and, when it does, its point balance and a
 * summary of the coupons. The lookup reruns on every navigation to the page, so changes made on
 * the membership or coupon pages appear on return. The balance read here is kept in a field and
 * passed to the coupon page in its query string.
 */
using Microsoft.Phone.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Wallet;

namespace Cartera
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Holds the balance last read from the wallet; while it is empty, the coupon page gets an
        /// empty puntos value.
        /// </summary>
        private string puntosLibros = string.Empty;

        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            ObtenerEstadoMembresia();
        }

        private void ObtenerEstadoMembresia()
        {
            StringBuilder mensaje = new StringBuilder();
            // The membership counts as present only if the item under this ID is a transaction
            // item, because the as cast yields null for any other type.
            WalletTransactionItem membresia = Wallet.FindItem("MembresiaLibros") as WalletTransactionItem;
            bool activa = (membresia != null);

            mensaje.Append("Membresía activa: ");
            mensaje.Append((activa) ? "Si" : "No");

            if (activa)
            {
                puntosLibros = membresia.CustomProperties[Membresia.LlavePuntos].Value;
                mensaje.AppendFormat(", Balance de puntos: {0}", puntosLibros);

                contenedorCupones.Visibility = System.Windows.Visibility.Visible;
                // Not awaited, so the membership text below is set before the coupon summary
                // appears.
                ObtenerCupones();
            }

            else
            {
                contenedorCupones.Visibility = System.Windows.Visibility.Collapsed;
            }


            txtMensajeMembresia.Text = mensaje.ToString();
        }

        private async void ObtenerCupones()
        {
             List<Cupon> cupones = Cupones.CrearCupones();
             WalletItemCollection items = await Wallet.GetItemsAsync();
             int cuponesPorExpirar = cupones.Count();
             // Counts only items whose runtime type is exactly Deal, which is the type the coupon
             // page saves.
             int cuponesEnCartera = items.Where(elementoCartera => elementoCartera.GetType() == typeof(Deal)).Count();
             // With the catalogue's 30, 10, 5 and 10 day offsets, this is today plus five days.
             DateTime fechaCercaExpiracion = cupones.OrderBy(c => c.FechaExpiracion).First().FechaExpiracion;

             txtMensajesCupones.Text = string.Format("{0} cupones, {1} en cartera, \nExpiración más cercana: {2:d}", cuponesPorExpirar, cuponesEnCartera, fechaCercaExpiracion);
        }

        private void btnAdministrarMembresia_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Paginas/PaginaMembresia.xaml", UriKind.Relative));
        }

        private void btnCupones_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Paginas/PaginaCupon.xaml?puntos=" + puntosLibros, UriKind.Relative));
        }
    }
}
