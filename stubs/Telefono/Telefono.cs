// The phone console, standing in for a Windows Phone 8 device: starts an app built against the
// stand-in, navigates to the DefaultTask page of its manifest, prints the screen, then takes one
// command a line (tap NAME, type NAME TEXT, select NAME INDEX, back), printing the screen after each.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Telefono
{
    public class Telefono
    {
        private readonly Assembly aplicacion;
        private readonly TextWriter salida;

        public Telefono(Assembly aplicacion, TextReader entrada, TextWriter salida)
        {
            this.aplicacion = aplicacion;
            this.salida = salida;
            Consola.Entrada = entrada;
            Consola.Salida = salida;
        }

        public static void Main(string[] args)
        {
            string carpeta = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            AssemblyLoadContext.Default.Resolving += (contexto, nombre) =>
                File.Exists(Path.Combine(carpeta, nombre.Name + ".dll")) ? contexto.LoadFromAssemblyPath(Path.Combine(carpeta, nombre.Name + ".dll")) : null;
            new Telefono(Assembly.LoadFrom(args[0]), Console.In, Console.Out).Usar();
        }

        /// <summary>Runs the app with the given commands, one a line, and returns all that it printed.</summary>
        public static string Correr(Assembly aplicacion, string ordenes)
        {
            var salida = new StringWriter();
            new Telefono(aplicacion, new StringReader(ordenes), salida).Usar();
            return salida.ToString();
        }

        private PhoneApplicationFrame Marco => Application.Current.Marco;

        private PhoneApplicationService Servicio => Application.Current.ApplicationLifetimeObjects.OfType<PhoneApplicationService>().FirstOrDefault();

        /// <summary>Starts the app, then plays each command until the input ends, the app ends or it fails.</summary>
        public void Usar()
        {
            if (!Ejecutar(Iniciar)) return;
            string linea;
            while ((linea = Consola.Entrada.ReadLine()) != null)
            {
                string[] orden = linea.Trim().Split(new[] { ' ' }, 3);
                if (orden[0] == "back" && !Marco.CanGoBack) break;
                if (!Ejecutar(() => Ordenar(orden))) return;
            }
            Servicio?.Cerrar();
        }

        private void Iniciar()
        {
            try { Activator.CreateInstance(aplicacion.GetTypes().First(t => t.IsSubclassOf(typeof(Application)))); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
            Servicio?.Iniciar();
            using (Stream manifiesto = aplicacion.GetManifestResourceStream("Properties/WMAppManifest.xml"))
            {
                XElement tarea = XElement.Load(manifiesto).Descendants().First(e => e.Name.LocalName == "DefaultTask");
                Marco.Navigate(new Uri("/" + (string)tarea.Attribute("NavigationPage"), UriKind.Relative));
            }
        }

        private void Ordenar(string[] orden)
        {
            if (orden[0] == "back")
            {
                Marco.GoBack();
                return;
            }
            object elemento = orden.Length < 2 ? null : Buscar(orden[0] == "tap" ? string.Join(" ", orden.Skip(1)) : orden[1]);
            switch (orden[0])
            {
                case "tap" when elemento is Control { IsEnabled: false }: salida.WriteLine("(disabled)"); break;
                case "tap" when elemento is Button boton: boton.Pulsar(); break;
                case "tap" when elemento is UIElement tocado: tocado.Tocar(); break;
                case "type" when elemento is TextBox caja: caja.Text = orden.Length > 2 ? orden[2] : ""; break;
                case "select" when elemento is ListBox lista: lista.SelectedIndex = int.Parse(orden[2]); break;
                default: salida.WriteLine("Commands: tap NAME, type NAME TEXT, select NAME INDEX, back"); break;
            }
        }

        /// <summary>Runs one step and prints the screen; an exception that the app leaves unhandled ends it.</summary>
        private bool Ejecutar(Action paso)
        {
            try
            {
                paso();
            }
            catch (Exception ex)
            {
                if (Application.Current == null || !Application.Current.NoControlada())
                {
                    salida.WriteLine("Unhandled exception: " + ex.GetType().Name + ": " + ex.Message);
                    return false;
                }
            }
            salida.WriteLine("== " + Marco?.Actual);
            Recorrer(Marco?.Content, 0, false, false, Mostrar);
            return true;
        }

        private object Buscar(string nombre)
        {
            object encontrado = null;
            Recorrer(Marco.Content, 0, false, false, (elemento, nivel, oculto, desactivado) =>
            {
                if (encontrado == null && ((elemento as FrameworkElement)?.Name == nombre || (elemento as Button)?.Content as string == nombre))
                    encontrado = elemento;
            });
            if (encontrado == null) salida.WriteLine("No element " + nombre + " on this page");
            return encontrado;
        }

        /// <summary>Every element in XAML order, inside user controls and list items too.</summary>
        private static void Recorrer(object elemento, int nivel, bool oculto, bool desactivado, Action<object, int, bool, bool> visitar)
        {
            if (elemento == null) return;
            oculto |= (elemento as UIElement)?.Visibility == Visibility.Collapsed;
            desactivado |= (elemento as Control)?.IsEnabled == false;
            visitar(elemento, nivel, oculto, desactivado);
            switch (elemento)
            {
                case Panel panel: panel.Children.ForEach(hijo => Recorrer(hijo, nivel, oculto, desactivado, visitar)); break;
                case Border borde: Recorrer(borde.Child, nivel, oculto, desactivado, visitar); break;
                case UserControl control: Recorrer(control.Content, nivel, oculto, desactivado, visitar); break;
                case ContentControl control when control.Content is UIElement: Recorrer(control.Content, nivel, oculto, desactivado, visitar); break;
                case ListBox lista:
                    for (int i = 0; i < lista.Items.Count; i++)
                    {
                        visitar(new Item(lista, i), nivel + 1, oculto, desactivado);
                        Recorrer(lista.Items[i] as UIElement, nivel + 2, oculto, desactivado, visitar);
                    }
                    break;
            }
        }

        private void Mostrar(object elemento, int nivel, bool oculto, bool desactivado)
        {
            string texto;
            switch (elemento)
            {
                case TextBlock bloque when !string.IsNullOrEmpty(bloque.Text): texto = bloque.Text; break;
                case TextBox caja: texto = "[" + caja.Text + "]"; break;
                case Button boton when !(boton.Content is UIElement): texto = "<" + boton.Content + ">"; break;
                case Image imagen when imagen.Source != null: texto = Consola.Texto(imagen.Source); break;
                case Border { Child: null }:
                case ListBox: texto = ""; break;
                case Item (ListBox lista, int i):
                    object item = lista.Items[i];
                    salida.WriteLine(new string(' ', 2 * nivel) + (i == lista.SelectedIndex ? "* " : "- ") + i
                        + (item is UIElement ? "" : ": " + (lista.ItemTemplate == null ? item : Plantilla(lista.ItemTemplate, item))));
                    return;
                default: return;
            }
            var elementoConNombre = (FrameworkElement)elemento;
            salida.WriteLine(new string(' ', 2 * nivel) + elemento.GetType().Name + (elementoConNombre.Name == null ? "" : " " + elementoConNombre.Name)
                + (oculto ? " (hidden)" : "") + (desactivado ? " (disabled)" : "") + ": " + texto);
        }

        /// <summary>A list's item on the screen, marked * when selected.</summary>
        private record Item(ListBox Lista, int Indice);

        /// <summary>An item as its template's first {Binding} shows it.</summary>
        private static object Plantilla(DataTemplate plantilla, object item)
        {
            string enlace = plantilla.Contenido.DescendantsAndSelf().SelectMany(e => e.Attributes())
                .Select(a => a.Value).FirstOrDefault(v => v.StartsWith("{Binding"));
            return enlace == null ? item : LectorXaml.Valor(item, LectorXaml.Ruta(enlace));
        }
    }
}
