/*
 * Opens a SQL Server Compact database file through a LINQ to SQL context and creates the database
 * when none exists yet. It then inserts two contacts with a single submit, prints the Id each
 * object holds afterwards, and queries the contacts whose surname is Rivera. The file path comes
 * from the first argument, else from a default name in the working directory.
 */
using System;
using System.Data.Linq;
using System.Data.SqlServerCe;
using System.Linq;
using AlmacenamientoSQL;

namespace EjemploAlmacenamiento
{
    public class ContextoContactos : DataContext
    {
        /// <summary>
        /// LINQ to SQL fills this public Table&lt;T&gt; field when the context is constructed, so
        /// it is ready before any insert.
        /// </summary>
        public Table<Contacto> Contactos;

        public ContextoContactos(string archivo) : base(new SqlCeConnection("Data Source=" + archivo)) { }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string archivo = args.Length > 0 ? args[0] : "Contactos.sdf";
            using (var contexto = new ContextoContactos(archivo))
            {
                if (!contexto.DatabaseExists())
                {
                    contexto.CreateDatabase();
                    Console.WriteLine("Base de datos creada: " + archivo);
                }
                var ana = new Contacto { Nombre = "Ana", Apellido = "Torres", Direccion = "Calle 1", Correo = "ana@correo.example" };
                var pablo = new Contacto { Nombre = "Pablo", Apellido = "Rivera", Direccion = "Calle 2", Correo = "pablo@correo.example" };
                contexto.Contactos.InsertOnSubmit(ana);
                contexto.Contactos.InsertOnSubmit(pablo);
                // Both pending inserts reach the database only here, so the Ids printed next are
                // read after the submit.
                contexto.SubmitChanges();
                Console.WriteLine("Insertados: Id " + ana.Id + " y Id " + pablo.Id);
                foreach (Contacto c in contexto.Contactos.Where(c => c.Apellido == "Rivera"))
                    Console.WriteLine("Rivera: Id " + c.Id + ", " + c.Nombre + " " + c.Apellido + ", " + c.Correo);
            }
        }
    }
}
