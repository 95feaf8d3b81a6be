/*
 * Defines a contact record in two forms: Contacto is mapped by LINQ to SQL attributes onto the
 * Contactos table, so a DataContext can query and insert its rows, while ElementoContacto holds
 * the same five values without any mapping.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AlmacenamientoSQL
{
    [Table(Name = "Contactos")]
    public class Contacto
    {
        private string id;
        private string nombre;
        private string apellido;
        private string direccion;
        private string correo;

        /// <summary>
        /// The database generates this key as an identity value; AutoSync.OnInsert makes LINQ to
        /// SQL copy it back into Id after an insert is submitted, so new rows need no Id from the
        /// caller.
        /// </summary>
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public string Id
        {
            get { return id; }
            set { id=value; }
        }

        /// <summary>
        /// A Column attribute without arguments maps the property to a column of the same name.
        /// </summary>
        [Column]
        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        [Column]
        public string Apellido
        {
            get { return apellido; }
            set { apellido = value; }
        }

        [Column]
        public string Direccion
        {
            get { return direccion; }
            set { direccion = value; }
        }

        [Column]
        public string Correo
        {
            get { return correo; }
            set { correo = value; }
        }
    }

    /// <summary>
    /// Carries no Table or Column attributes, so LINQ to SQL does not map it, and its Id is an int.
    /// </summary>
    public class ElementoContacto
    {
        private int id;
        private string nombre;
        private string apellido;
        private string direccion;
        private string correo;

        public int Id
        {
            get { return id; }
            set { id = value; }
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

        public string Direccion
        {
            get { return direccion; }
            set { direccion = value; }
        }

        public string Correo
        {
            get { return correo; }
            set { correo = value; }
        }
    }
}
