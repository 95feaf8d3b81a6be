// Stand-in for Silverlight's XAML reader behind Application.LoadComponent: builds the elements of
// a XAML file embedded in the component's assembly. Plain attributes set properties, event
// attributes subscribe the component's method of that name, x:Name registers the element for
// FindName; attached properties, styles and {StaticResource} values are skipped, and a {Binding}
// is evaluated once, when the file is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class LectorXaml
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly Regex Enlace = new Regex(@"^\{Binding\s*(?:Path=)?([\w.]*)\s*(?:,\s*Source=\{StaticResource\s+(\w+)\})?\s*\}$");

        internal static void Cargar(object componente, Uri ubicacion)
        {
            string ruta = ubicacion.OriginalString;
            ruta = ruta.Substring(ruta.IndexOf(";component/", StringComparison.Ordinal) + 11);
            using (Stream xaml = componente.GetType().Assembly.GetManifestResourceStream(ruta))
            {
                var enlaces = new List<Action>();
                Llenar(componente, XElement.Load(xaml), componente, enlaces);
                enlaces.ForEach(enlazar => enlazar());
            }
        }

        private static void Llenar(object objeto, XElement elemento, object componente, List<Action> enlaces)
        {
            foreach (XAttribute atributo in elemento.Attributes())
            {
                string nombre = atributo.Name.LocalName;
                if (atributo.Name == X + "Name")
                {
                    ((FrameworkElement)objeto).Name = atributo.Value;
                    ((FrameworkElement)componente).Nombres[atributo.Value] = objeto;
                }
                else if (atributo.Name.Namespace == XNamespace.None && !nombre.Contains('.'))
                    Asignar(objeto, nombre, atributo.Value, componente, enlaces);
            }
            foreach (XElement hijo in elemento.Elements())
            {
                string nombre = hijo.Name.LocalName;
                if (nombre.Contains('.'))
                    PropiedadElemento(objeto, objeto.GetType().GetProperty(nombre.Substring(nombre.IndexOf('.') + 1)), hijo, componente, enlaces);
                else
                    Agregar(objeto, Crear(hijo, componente, enlaces));
            }
        }

        private static object Crear(XElement elemento, object componente, List<Action> enlaces)
        {
            object objeto = Activator.CreateInstance(Tipo(elemento.Name));
            Llenar(objeto, elemento, componente, enlaces);
            return objeto;
        }

        private static Type Tipo(XName nombre)
        {
            string espacio = nombre.NamespaceName;
            // Default-namespace elements are looked up only in System.Windows.Controls and
            // System.Windows here, while Silverlight also maps that namespace to others such as
            // System.Windows.Shapes; a clr-namespace keeps only its namespace part and searches
            // every loaded assembly.
            IEnumerable<string> candidatos = espacio.StartsWith("clr-namespace:")
                ? new[] { espacio.Substring(14).Split(';')[0] + "." + nombre.LocalName }
                : new[] { "System.Windows.Controls." + nombre.LocalName, "System.Windows." + nombre.LocalName };
            return candidatos.SelectMany(candidato => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(candidato)))
                .FirstOrDefault(tipo => tipo != null) ?? throw new InvalidOperationException("Unknown XAML element " + nombre);
        }

        private static void Asignar(object objeto, string nombre, string valor, object componente, List<Action> enlaces)
        {
            EventInfo evento = objeto.GetType().GetEvent(nombre);
            if (evento != null)
            {
                MethodInfo metodo = componente.GetType().GetMethod(valor, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                evento.AddEventHandler(objeto, Delegate.CreateDelegate(evento.EventHandlerType, componente, metodo));
                return;
            }
            PropertyInfo propiedad = objeto.GetType().GetProperty(nombre);
            // An attribute naming no writable property is skipped without error in this stub,
            // unlike Silverlight's parser, which throws a XamlParseException.
            if (propiedad == null || !propiedad.CanWrite) return;
            // Only strings, enums and primitives are converted. Values of other types, such as
            // brushes, thicknesses or Uris, stay unset here, while Silverlight converts them with
            // type converters.
            Type tipo = propiedad.PropertyType;
            if (valor.StartsWith("{Binding"))
                enlaces.Add(() => propiedad.SetValue(objeto, Enlazar(objeto, valor)));
            else if (valor.StartsWith("{")) { }
            else if (tipo == typeof(string) || tipo == typeof(object)) propiedad.SetValue(objeto, valor);
            else if (tipo.IsEnum) propiedad.SetValue(objeto, Enum.Parse(tipo, valor));
            else if (tipo.IsPrimitive) propiedad.SetValue(objeto, Convert.ChangeType(valor, tipo, CultureInfo.InvariantCulture));
        }

        /// <summary>The path read once from Source={StaticResource key}, or else from the nearest DataContext.</summary>
        private static object Enlazar(object objeto, string expresion)
        {
            Match partes = Enlace.Match(expresion);
            object fuente = objeto;
            if (partes.Groups[2].Success)
                fuente = Application.Current.Resources[partes.Groups[2].Value];
            else
            {
                while (fuente is FrameworkElement elemento && elemento.DataContext == null) fuente = elemento.Parent;
                fuente = (fuente as FrameworkElement)?.DataContext;
            }
            return Valor(fuente, partes.Groups[1].Value);
        }

        /// <summary>The path of a {Binding} expression.</summary>
        internal static string Ruta(string expresion) => Enlace.Match(expresion).Groups[1].Value;

        internal static object Valor(object fuente, string ruta)
        {
            foreach (string parte in ruta.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
                fuente = fuente?.GetType().GetProperty(parte, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)?.GetValue(fuente);
            return fuente;
        }

        /// <summary>Resources keep their objects by x:Key, lists take each child, a template keeps its XAML,
        /// another property takes its one child; row and column definitions and the like are skipped.</summary>
        private static void PropiedadElemento(object objeto, PropertyInfo propiedad, XElement elemento, object componente, List<Action> enlaces)
        {
            if (propiedad == null) return;
            object valor = propiedad.GetValue(objeto);
            if (valor is ResourceDictionary recursos)
                foreach (XElement hijo in elemento.Elements()) recursos[(string)hijo.Attribute(X + "Key")] = Crear(hijo, componente, enlaces);
            else if (valor is IList lista)
                foreach (XElement hijo in elemento.Elements()) lista.Add(Crear(hijo, componente, enlaces));
            else if (propiedad.PropertyType == typeof(DataTemplate))
                propiedad.SetValue(objeto, new DataTemplate { Contenido = elemento.Elements().First().Elements().First() });
            else if (propiedad.CanWrite)
                propiedad.SetValue(objeto, Crear(elemento.Elements().First(), componente, enlaces));
        }

        private static void Agregar(object padre, object hijo)
        {
            if (hijo is FrameworkElement elemento) elemento.Parent = padre as DependencyObject;
            // A child of any other parent type is dropped silently here, whereas Silverlight fails
            // to load content that its parent cannot take.
            switch (padre)
            {
                case Panel panel: panel.Children.Add((UIElement)hijo); break;
                case Border borde: borde.Child = (UIElement)hijo; break;
                case UserControl control: control.Content = (UIElement)hijo; break;
                case ContentControl control: control.Content = hijo; break;
                case ListBox lista: lista.Items.Add(hijo); break;
            }
        }
    }
}
