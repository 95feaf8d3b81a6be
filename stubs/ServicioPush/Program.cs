// Stand-in for the phone's push notification service: an HttpListener at the localhost address
// that the command line gives; it prints each notification it receives and answers 200.
// Usage: mono ServicioPush.exe http://localhost:PUERTO/canal/
using System;
using System.IO;
using System.Net;

namespace ServicioPush
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var escucha = new HttpListener();
            escucha.Prefixes.Add(args[0]);
            escucha.Start();
            Console.WriteLine("Canal de notificaciones en " + args[0]);
            while (true)
            {
                HttpListenerContext contexto = escucha.GetContext();
                HttpListenerRequest peticion = contexto.Request;
                using (var lector = new StreamReader(peticion.InputStream))
                {
                    Console.WriteLine("X-WindowsPhone-Target: " + peticion.Headers["X-WindowsPhone-Target"]
                        + ", X-NotificationClass: " + peticion.Headers["X-NotificationClass"]);
                    Console.WriteLine(lector.ReadToEnd());
                }
                contexto.Response.StatusCode = 200;
                contexto.Response.Close();
            }
        }
    }
}
