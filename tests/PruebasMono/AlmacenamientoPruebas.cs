/*
 * Checks that ContextoContactos, a LINQ to SQL context over an .sdf file, saves contacts with Ids
 * the database assigns, and that a second context on the same file reads them back. The test
 * method runs GuardarYConsultar on a thread of its own and rethrows on the test thread whatever it
 * caught, so a failed assertion still fails the test.
 */
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Linq;
using AlmacenamientoSQL;
using EjemploAlmacenamiento;
using Xunit;

namespace PruebasMono
{
    public class AlmacenamientoPruebas
    {
        /// <summary>Mono's WCF leaves a completed TransactionScope on the threads where it opened a channel
        /// factory, and LINQ to SQL trips over it; the model runs on a thread of its own.</summary>
        [Fact]
        public void GuardaContactosConIdDeLaBaseYLosConsultaPorApellido()
        {
            Exception fallo = null;
            var hilo = new Thread(() =>
            {
                try { GuardarYConsultar(); }
                catch (Exception ex) { fallo = ex; }
            });
            hilo.Start();
            hilo.Join();
            // ExceptionDispatchInfo rethrows the caught exception with its original stack trace,
            // so an Assert failure inside the thread points to where it happened rather than here.
            if (fallo != null) ExceptionDispatchInfo.Capture(fallo).Throw();
        }

        private static void GuardarYConsultar()
        {
            // A random name in the temp folder means no database exists beforehand, which the
            // first assertion checks.
            string archivo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");
            try
            {
                using (var contexto = new ContextoContactos(archivo))
                {
                    Assert.False(contexto.DatabaseExists());
                    contexto.CreateDatabase();
                    // Ana already has Id "99", yet after SubmitChanges she holds "1" and Pablo
                    // "2", in insertion order: the database's values replace whatever Id the
                    // object carried.
                    var ana = new Contacto { Id = "99", Nombre = "Ana", Apellido = "Torres" };
                    var pablo = new Contacto { Nombre = "Pablo", Apellido = "Rivera", Correo = "pablo@correo.example" };
                    contexto.Contactos.InsertOnSubmit(ana);
                    contexto.Contactos.InsertOnSubmit(pablo);
                    contexto.SubmitChanges();
                    Assert.Equal("1", ana.Id);
                    Assert.Equal("2", pablo.Id);
                }
                // A second context on the same file makes the reads below come from the saved
                // database rather than from the first context's objects.
                using (var contexto = new ContextoContactos(archivo))
                {
                    Assert.True(contexto.DatabaseExists());
                    Contacto encontrado = contexto.Contactos.Where(c => c.Apellido == "Rivera").Single();
                    Assert.Equal("2", encontrado.Id);
                    Assert.Equal("pablo@correo.example", encontrado.Correo);
                    // No row has Id "99", so the preset value was never stored; Torres is found
                    // under "1" instead.
                    Assert.Null(contexto.Contactos.SingleOrDefault(c => c.Id == "99"));
                    Assert.Equal("1", contexto.Contactos.FirstOrDefault(c => c.Apellido == "Torres").Id);
                    Assert.Null(contexto.Contactos.FirstOrDefault(c => c.Apellido == "Lopez"));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no .sdf file is left behind in the temp
                // folder.
                File.Delete(archivo);
            }
        }
    }
}
