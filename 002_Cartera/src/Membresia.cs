/*
 * Holds a member's first name, last name, account name and point count, along with the fixed key
 * names used for the matching wallet custom properties.
 */
namespace Cartera
{
    public class Membresia
    {
        public static readonly string LlaveNombre = "Nombre";
        public static readonly string LlaveApellido = "Apellido";
        public static readonly string LlaveCuenta = "NombreCuenta";
        /// <summary>
        /// Key of the custom property whose string value holds the point balance; both pages read
        /// it, and the coupon page also uses it as the local settings key.
        /// </summary>
        public static readonly string LlavePuntos = "PuntosLibros";

        private string nombre;
        private string apellido;
        private string nombreCuenta;
        private int puntos;

        public string NombreCliente
        {
            get
            {
                // A null part is concatenated as empty, so with neither name set this returns a
                // single space.
                return Nombre + " " + Apellido;
            }
        }

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        public string Apellido
        {
            get { return apellido; }
            set { apellido = value; }
        }

        public string NombreCuenta
        {
            get { return nombreCuenta; }
            set { nombreCuenta = value; }
        }

        public int PuntosEditorial
        {
            get { return puntos; }
            set { puntos = value; }
        }
    }
}
