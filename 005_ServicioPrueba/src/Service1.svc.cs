/*
 * Implements the service contract with a fixed, in-memory set of contact records and an integer
 * sum. Contacto is a plain data holder whose four string properties only read and write private
 * backing fields. ObtenerDatosDeLista builds ten contacts afresh on each call and returns them, so
 * nothing is shared between calls or callers. SumarNumeros works on its arguments alone and does
 * not touch the contacts.
 */
using System.Collections.Generic;

namespace ServicioPrueba
{
    /// <summary>
    /// Clase que representa un contacto
    /// </summary>
    public class Contacto
    {
        /// <summary>
        /// Each backing field stays null until its property is set; the setters accept any value,
        /// null or empty included, without checks.
        /// </summary>
        private string _nombre;
        private string _apellidos;
        private string _telefono;
        private string _correo;
        public string Nombre { get => _nombre; set => _nombre = value; }
        public string Apellidos { get => _apellidos; set => _apellidos = value; }
        public string Telefono { get => _telefono; set => _telefono = value; }
        public string Correo { get => _correo; set => _correo = value; }
    }

    /// <summary>
    /// Has no fields, so each operation's result depends only on its arguments and never on earlier
    /// calls.
    /// </summary>
    public class Service1 : IService1
    {
        #region Implementacion de la interfaz

        /// <summary>
        /// Método que devuelve u obtiene una lista de contactos
        /// </summary>
        /// <returns>Lista de contactos</returns>
        public List<Contacto> ObtenerDatosDeLista()
        {
            // A new list is created on every call, so a caller that adds, removes or edits entries
            // does not change what later calls return.
            List<Contacto> contactos = new List<Contacto>();
            contactos.Add(new Contacto()
            {
                Nombre = "Ana",
                Apellidos = "Torres Vidal",
                Correo = "ana.torres@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Lucia",
                Apellidos = "Mendez",
                Correo = "lucia.mendez@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Pablo",
                Apellidos = "Rivera",
                Correo = "pablo.rivera@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Diego",
                Apellidos = "Navarro",
                Correo = "diego.navarro@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Andres",
                Apellidos = "Castillo",
                Correo = "ana.torres@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Hector Ivan",
                Apellidos = "Salinas",
                Correo = "ana.torres@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Tomas",
                Apellidos = "Herrera",
                Correo = "ana.torres@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Sergio",
                Apellidos = "Paredes",
                Correo = "ana.torres@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Emilio",
                Apellidos = "Ortega",
                Correo = "ana.torres@correo.example",
                Telefono = "555 487 5412"
            });
            contactos.Add(new Contacto()
            {
                Nombre = "Raul",
                Apellidos = "Fuentes",
                Correo = "ana.torres@correo.example",
                Telefono = "555 487 5412"
            });
            // Entries come back in the order they were added, ten in all, with every property set.
            return contactos;
        }

        public int SumarNumeros(int numero1, int numero2)
        {
            // Plain int addition with no overflow check in code, so unless the build enables
            // checked arithmetic the result wraps: int.MaxValue plus 1 returns int.MinValue.
            return numero1 + numero2;
        }

        #endregion
    }
}
