/*
 * Holds one coupon's text, code, expiry, points and wallet state, and draws its code as a barcode
 * image when first asked for. Only the id and title come through the constructor; every other
 * value is set through its property afterwards. CodigoBarras builds the image once and keeps it,
 * so later reads reuse it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZXing;
using System.Windows.Media.Imaging;

namespace Cartera
{
    public class Cupon
    {
        // Modelo de datos (Model) de la aplicación
        private string id, titulo, descripcion, terminos, codigo;
        private DateTime fechaExpiracion;
        private Microsoft.Phone.Wallet.Deal tratoCartera;
        private bool enCartera;
        private int puntosLibros;
        /// <summary>
        /// Cache behind CodigoBarras; stays null until the first read.
        /// </summary>
        private BitmapSource codigoBarras;

        public Cupon(string identificador, string tituloCupon)
        {
            // Fields not set here keep their defaults: strings null, FechaExpiracion
            // DateTime.MinValue, PuntosLibros 0, EnCartera false.
            id = identificador;
            titulo = tituloCupon;
        }

        public string ID 
        { 
            get { return id; } 
            set { id = value; } 
        }
        public string Titulo
        { 
            get { return titulo; }
            set { titulo = value; } 
        }
        public string Descripcion
       {  
            get { return descripcion; }
            set { descripcion = value; }
        }
        public string Terminos
        {   get { return terminos; }
            set { terminos = value; }
        }
        public string Codigo
        { 
            get { return codigo; }
            set { codigo = value; }
        }
        public DateTime FechaExpiracion
        { 
            get { return fechaExpiracion; }
            set { fechaExpiracion = value; }
        }
       
        public Microsoft.Phone.Wallet.Deal TratoCartera
        {   get { return tratoCartera; }
            set { tratoCartera = value; }
        }
        public bool EnCartera
        {   get { return enCartera; }
            set { enCartera = value; }
        }
        public int PuntosLibros
        {   get { return puntosLibros; }
 
            set { puntosLibros = value; }
        }
        public BitmapSource CodigoBarras
        {
            get
            {
                // Generated on first read only; the Codigo setter does not clear this cache, so
                // changing Codigo after a read leaves the earlier image in place.
                if (codigoBarras == null)
                {
                    codigoBarras = GenerarCodigoBarras();
                }
                return codigoBarras;
            }
        }

        /// <summary>
        /// Draws Codigo as a 400 by 200 Code 39 image; Codigo must hold only characters Code 39
        /// accepts, or the writer fails.
        /// </summary>
        private BitmapSource GenerarCodigoBarras()
        {
            IBarcodeWriter barcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_39,
                Options = new ZXing.Common.EncodingOptions { Width = 400, Height = 200 }
            };
            // Codigo is read only here, at the first CodigoBarras read, so it must be set before
            // then.
            return barcodeWriter.Write(this.Codigo);
        }
    }
}
