// Stand-in for IIS: hosts the WCF service class that the command line names, from the part's
// built assembly, at the localhost address it gives, with basicHttpBinding, until stopped.
// Usage: mono HostServicio.exe ENSAMBLADO.dll Espacio.Clase http://localhost:PUERTO/Service1.svc
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;

namespace HostServicio
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Type servicio = Assembly.LoadFrom(args[0]).GetType(args[1], true);
            using (ServiceHost host = Hospedar(servicio, new Uri(args[2])))
            {
                Console.WriteLine(args[1] + " en " + args[2] + " (Ctrl+C para detener)");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>One basicHttpBinding endpoint per service contract that the class implements.</summary>
        public static ServiceHost Hospedar(Type servicio, Uri direccion)
        {
            var host = new ServiceHost(servicio, direccion);
            foreach (Type contrato in servicio.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)))
                host.AddServiceEndpoint(contrato, new BasicHttpBinding(), "");
            host.Open();
            return host;
        }
    }
}
