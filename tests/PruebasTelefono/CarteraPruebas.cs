/*
 * Drives the Cartera phone app through text scripts and checks both the screens it prints and what
 * it leaves in the wallet and in the isolated storage settings. A script holds one command per
 * line: tap a button by its text, type into a named TextBox, select a list index, answer a dialog
 * with ok or cancel, or press back. Correr runs a script against the app's assembly and splits the
 * output with Pantallas.De. The wallet and the stored settings survive between runs within a test,
 * so later scripts build on what earlier ones saved, and the constructor clears both before each
 * test.
 */
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Wallet;
using Xunit;

namespace PruebasTelefono
{
    public class CarteraPruebas
    {
        /// <summary>
        /// Fills in the membership form and submits it. AgregarTarjeta then also puts the card in
        /// the wallet, confirms with ok and goes back.
        /// </summary>
        private const string AgregarMembresia = "tap Administrar membresía\ntype txtNombre Ana\ntype txtApellido Torres\ntype txtNombreCuenta ana-001\ntap Agregar membresía\n";
        private const string AgregarTarjeta = AgregarMembresia + "tap Agregar a cartera\nok\nback\n";

        /// <summary>Each test starts with an empty wallet and no stored membership.</summary>
        public CarteraPruebas()
        {
            // Result blocks until the item list is ready, and every item found is then removed.
            foreach (WalletItem item in Wallet.GetItemsAsync().Result) Wallet.Remove(item);
            using (var almacen = IsolatedStorageFile.GetUserStoreForApplication())
                if (almacen.FileExists("__ApplicationSettings")) almacen.DeleteFile("__ApplicationSettings");
        }

        private static string[] Correr(string ordenes) =>
            Pantallas.De(Telefono.Telefono.Correr(typeof(Cartera.App).Assembly, ordenes));

        /// <summary>
        /// FindItem gives null when no card with this id is in the wallet, which several tests
        /// assert.
        /// </summary>
        private static WalletTransactionItem Tarjeta => (WalletTransactionItem)Wallet.FindItem("MembresiaLibros");

        [Fact]
        public void ElInicioMuestraLaMembresiaYLosCuponesSoloConTarjeta()
        {
            string[] pantallas = Correr(AgregarTarjeta);
            // The first screen is printed before the card exists, so the coupons button is still
            // hidden there; the last screen comes after the card was added and the app went back.
            Assert.Contains("Membresía activa: No", pantallas[0]);
            Assert.Contains("Button btnCupones (hidden)", pantallas[0]);
            Assert.Contains("Membresía activa: Si, Balance de puntos: 270", pantallas.Last());
            // Expects the nearest of the four coupons to expire five days from today; {0:d}
            // formats the date as a short date in the current culture.
            Assert.Contains(string.Format("TextBlock txtMensajesCupones: 4 cupones, 0 en cartera, \nExpiración más cercana: {0:d}",
                DateTime.Today.AddDays(5)), pantallas.Last());
        }

        [Fact]
        public void LaMembresiaSeGuardaConSusPuntosYSeLeeAlVolverAEmpezar()
        {
            string[] pantallas = Correr(AgregarMembresia);
            // After submitting, the page shows the saved name and locks the form fields.
            Assert.Contains("TextBlock txtNombreCliente: Ana Torres\nTextBlock txtNombreCuentaCliente: ana-001", pantallas.Last());
            Assert.Contains("TextBox txtNombre (disabled): []", pantallas.Last());

            // A new membership stores 270 points in IsolatedStorageSettings under "PuntosLibros".
            Assert.True(IsolatedStorageSettings.ApplicationSettings.TryGetValue("PuntosLibros", out int puntos));
            Assert.Equal(270, puntos);
            // A fresh run with only the navigation tap shows the stored membership again, read
            // back from storage.
            string otraVez = Correr("tap Administrar membresía\n").Last();
            Assert.Contains("TextBlock txtNombreCliente: Ana Torres\nTextBlock txtNombreCuentaCliente: ana-001", otraVez);
            Assert.Contains("Button btnAgregarMembresia (disabled)", otraVez);
        }

        [Fact]
        public void LaTarjetaSeAgregaYSeRetiraSoloConOk()
        {
            // Adding to the wallet before any membership is entered must not crash the app, and it
            // leaves no card.
            Assert.DoesNotContain("Unhandled exception", Telefono.Telefono.Correr(typeof(Cartera.App).Assembly, "tap Administrar membresía\ntap Agregar a cartera\n"));
            Assert.Null(Tarjeta);
            // Answering cancel to the confirmation leaves the wallet unchanged.
            Correr(AgregarMembresia + "tap Agregar a cartera\ncancel\n");
            Assert.Null(Tarjeta);

            // The membership is already stored, so Replace cuts AgregarTarjeta down to "tap
            // Administrar membresía", "tap Agregar a cartera", "ok", "back". The script then
            // reopens the page and cancels a removal, so the card must still be there.
            Correr(AgregarTarjeta.Replace(AgregarMembresia, "tap Administrar membresía\n") + "tap Administrar membresía\ntap Retirar de cartera\ncancel\n");
            // The card carries the customer name, the account and the points, both as display text
            // ("270 Puntos libros") and as the "PuntosLibros" custom property.
            Assert.Equal(new[] { "Ana Torres", "ana-001", "270 Puntos libros", "270", "Puntos Libros" }, new[] { Tarjeta.CustomerName,
                Tarjeta.AccountNumber, Tarjeta.DisplayAvailableBalance, Tarjeta.CustomProperties["PuntosLibros"].Value, Tarjeta.CustomProperties["PuntosLibros"].Label });
            Assert.NotNull(Tarjeta.Logo336x336);

            // Confirming the removal with ok deletes the card.
            Correr("tap Administrar membresía\ntap Retirar de cartera\nok\n");
            Assert.Null(Tarjeta);
        }

        [Fact]
        public void BorrarLaMembresiaHabilitaLosCamposYLaOlvida()
        {
            // Deleting the membership empties and re-enables the form, and a later run no longer
            // shows the customer.
            string borrada = Correr(AgregarMembresia + "tap Borrar membresía\n").Last();
            Assert.Contains("TextBox txtNombre: []", borrada);
            Assert.Contains("Button btnAgregarMembresia: <Agregar membresía>", borrada);
            Assert.DoesNotContain("Ana Torres", Correr("tap Administrar membresía\n").Last());
        }

        [Fact]
        public void CadaCuponMuestraSusDatosYSuCodigoDeBarras()
        {
            // select lstCupones -1 clears the selection. The last four screens are, in order, the
            // coupons page and the page after each of the three selects.
            string[] pantallas = Correr(AgregarTarjeta + "tap Cupones\nselect lstCupones 1\nselect lstCupones 3\nselect lstCupones -1\n");
            // The page URI carries the balance as its puntos=270 query value, and its list shows
            // each coupon by index.
            Assert.StartsWith("/Paginas/PaginaCupon.xaml?puntos=270", pantallas[^4]);
            Assert.Contains("  - 2: 30% de descuento en libro digital", pantallas[^4]);
            // Index 1 is the free-shipping coupon at 0 points; index 3 costs 50 points and expires
            // ten days from today.
            Assert.Contains("TextBlock txtTitulo: Costo de envío gratis\nTextBlock txtPuntos: Costo: 0 puntos", pantallas[^3]);
            Assert.Contains("TextBlock txtTitulo: 20% en monedero digital\nTextBlock txtPuntos: Costo: 50 puntos\n"
                + "TextBlock txtDescripcion: Por cada libro comprado con tu dispositivo recibe un 20% electrónico\n"
                + "TextBlock txtFechaExpiracion: Fecha de expiración: " + DateTime.Today.AddDays(10) + "\nImage imgCodigoBarras: image 400x200", pantallas[^2]);
            // Clearing the selection leaves the last chosen coupon's details on screen.
            Assert.Contains("TextBlock txtTitulo: 20% en monedero digital", pantallas[^1]);
        }

        [Fact]
        public void AgregarUnCuponDescuentaSusPuntosYSinPuntosSeRechaza()
        {
            // The script adds with nothing selected, then selects index 2 and adds it twice. It
            // then selects index 3, four times adds it, removes it and confirms, adds it a fifth
            // time and goes back.
            string salida = Telefono.Telefono.Correr(typeof(Cartera.App).Assembly,
                AgregarTarjeta + "tap Cupones\ntap Agregar\nselect lstCupones 2\ntap Agregar\ntap Agregar\nselect lstCupones 3\n"
                + string.Concat(Enumerable.Repeat("tap Agregar\ntap Retirar\nok\n", 4)) + "tap Agregar\nback\n");
            // The balance falls from 270 to 43, and the card's property, its display text and the
            // stored setting must all agree on it.
            Assert.Equal("43", Tarjeta.CustomProperties["PuntosLibros"].Value);
            Assert.Equal("43 Puntos", Tarjeta.DisplayAvailableBalance);
            Assert.True(IsolatedStorageSettings.ApplicationSettings.TryGetValue("PuntosLibros", out int puntos));
            Assert.Equal(43, puntos);
            // Splitting on the message and skipping the first piece leaves one piece per
            // occurrence, so each refusal (not enough points, and a coupon already in the wallet)
            // must happen exactly once.
            Assert.Single(salida.Split("MessageBox: No cuentas con suficientes puntos en tu cartera").Skip(1));
            Assert.Single(salida.Split("MessageBox: Este cupón ya está en tu cartera").Skip(1));
            Assert.Contains("Membresía activa: Si, Balance de puntos: 43", Pantallas.De(salida).Last());
            // After the repeated removals only one coupon is still in the wallet.
            Assert.Contains("4 cupones, 1 en cartera", Pantallas.De(salida).Last());

            // The coupon picked at list index 2 is stored under wallet id "3".
            var cupon = (Deal)Wallet.FindItem("3");
            Assert.Equal(new[] { "30% de descuento en libro digital", "Si compras un libro digital tendrás un 30% de descuento", "Válido solo en Colombia" },
                new[] { cupon.DisplayName, cupon.Description, cupon.TermsAndConditions });
            Assert.Equal(DateTime.Today.AddDays(5), cupon.ExpirationDate);
            var codigo = (WriteableBitmap)cupon.BarcodeImage;
            // Pixels holds ARGB values as ints: 0xFF000000 is opaque black and -1 (0xFFFFFFFF) is
            // opaque white, so the barcode has both bars and gaps.
            Assert.Contains(unchecked((int)0xFF000000), codigo.Pixels);
            Assert.Contains(-1, codigo.Pixels);
        }

        [Fact]
        public void RetirarUnCuponPideConfirmacion()
        {
            // Removing a coupon with none selected must not crash the app.
            Assert.DoesNotContain("Unhandled exception", Telefono.Telefono.Correr(typeof(Cartera.App).Assembly, AgregarTarjeta + "tap Cupones\ntap Retirar\nok\n"));
            // List index 1 is the coupon stored under id "2"; cancelling its removal keeps it in
            // the wallet.
            Correr("tap Cupones\nselect lstCupones 1\ntap Agregar\ntap Retirar\ncancel\n");
            Assert.NotNull(Wallet.FindItem("2"));
            // With the card added again, selecting the same coupon and confirming the removal
            // takes it out of the wallet.
            Correr(AgregarTarjeta.Replace(AgregarMembresia, "tap Administrar membresía\n") + "tap Cupones\nselect lstCupones 1\ntap Retirar\nok\n");
            Assert.Null(Wallet.FindItem("2"));
        }
    }
}
