/*
 * Hosts the sample WCF service in-process on a fixed local address and calls it through a channel
 * built from its IService1 contract over BasicHttpBinding. Host and channel are rebuilt for every
 * test and torn down in Dispose.
 */
using System;
using System.ServiceModel;
using ServicioPrueba;
using Xunit;

namespace PruebasMono
{
    public class ServicioPruebaPruebas : IDisposable
    {
        private const string Direccion = "http://localhost:18733/Service1.svc";
        private readonly ServiceHost host = HostServicio.Program.Hospedar(typeof(Service1), new Uri(Direccion));
        private readonly IService1 servicio = new ChannelFactory<IService1>(new BasicHttpBinding(), Direccion).CreateChannel();

        [Fact]
        public void ObtenerDatosDeListaDevuelveLosDiezContactosEnOrden()
        {
            var contactos = servicio.ObtenerDatosDeLista();
            Assert.Equal(10, contactos.Count);
            Assert.Equal(new[] { "Ana", "Lucia", "Pablo", "Diego", "Andres", "Hector Ivan", "Tomas", "Sergio", "Emilio", "Raul" },
                contactos.ConvertAll(c => c.Nombre));
            Assert.Equal("Torres Vidal", contactos[0].Apellidos);
            Assert.Equal("ana.torres@correo.example", contactos[9].Correo);
        }

        [Fact]
        public void SumarNumerosSumaYDesbordaSinError()
        {
            Assert.Equal(5, servicio.SumarNumeros(2, 3));
            // int.MaxValue + 1 wraps round to int.MinValue, and no fault reaches the client.
            Assert.Equal(int.MinValue, servicio.SumarNumeros(int.MaxValue, 1));
        }

        public void Dispose()
        {
            ((ICommunicationObject)servicio).Abort();
            // Closing the host frees the fixed address for the next test's host.
            host.Close();
        }
    }
}
