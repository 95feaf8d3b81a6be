// Stand-in for the Windows Phone SDK's XAML build step: for each XAML file with x:Class it writes
// the partial class with one field per x:Name, typed from its element, and InitializeComponent(),
// which loads the XAML through Application.LoadComponent and then sets each field with FindName.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;

namespace XamlGenerador
{
    [Generator]
    public class GeneradorXaml : IIncrementalGenerator
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public void Initialize(IncrementalGeneratorInitializationContext contexto)
        {
            var proyecto = contexto.AnalyzerConfigOptionsProvider.Select((opciones, _) =>
                opciones.GlobalOptions.TryGetValue("build_property.MSBuildProjectDirectory", out string carpeta) ? carpeta : "");
            var archivos = contexto.AdditionalTextsProvider
                .Where(archivo => archivo.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                .Combine(proyecto)
                .Combine(contexto.CompilationProvider);
            contexto.RegisterSourceOutput(archivos, (salida, datos) =>
            {
                var archivo = datos.Left.Left;
                XElement raiz = XElement.Parse(archivo.GetText().ToString());
                string clase = (string)raiz.Attribute(X + "Class");
                if (clase == null) return;
                string ruta = archivo.Path.Substring(datos.Left.Right.Length).Replace('\\', '/').TrimStart('/');
                salida.AddSource(clase + ".g.cs", Generar(clase, ruta, raiz, datos.Right));
            });
        }

        private static string Generar(string clase, string ruta, XElement raiz, Compilation compilacion)
        {
            int punto = clase.LastIndexOf('.');
            var campos = raiz.Descendants()
                .Where(e => e.Attribute(X + "Name") != null)
                .Select(e => new { Nombre = (string)e.Attribute(X + "Name"), Tipo = Tipo(e.Name, compilacion) })
                .ToList();
            var codigo = new StringBuilder();
            codigo.AppendLine("namespace " + clase.Substring(0, punto) + " {")
                .AppendLine("partial class " + clase.Substring(punto + 1) + " {");
            foreach (var campo in campos)
                codigo.AppendLine("internal " + campo.Tipo + " " + campo.Nombre + ";");
            codigo.AppendLine("private bool _contentLoaded;")
                .AppendLine("public void InitializeComponent() {")
                .AppendLine("if (_contentLoaded) return;")
                .AppendLine("_contentLoaded = true;")
                .AppendLine("global::System.Windows.Application.LoadComponent(this, new global::System.Uri(\"/"
                    + compilacion.AssemblyName + ";component/" + ruta + "\", global::System.UriKind.Relative));");
            foreach (var campo in campos)
                codigo.AppendLine("this." + campo.Nombre + " = (" + campo.Tipo + ")this.FindName(\"" + campo.Nombre + "\");");
            return codigo.AppendLine("}").AppendLine("}").AppendLine("}").ToString();
        }

        /// <summary>The element's type: a clr-namespace prefix names it; the default namespace is Silverlight's controls.</summary>
        private static string Tipo(XName elemento, Compilation compilacion)
        {
            string espacio = elemento.NamespaceName;
            if (espacio.StartsWith("clr-namespace:"))
                return "global::" + espacio.Substring(14).Split(';')[0] + "." + elemento.LocalName;
            string control = "System.Windows.Controls." + elemento.LocalName;
            return "global::" + (compilacion.GetTypeByMetadataName(control) != null ? control : "System.Windows." + elemento.LocalName);
        }
    }
}
