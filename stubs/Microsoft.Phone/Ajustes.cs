// Stand-in for the phone's application settings: a dictionary that Save() writes into the app's
// isolated storage and the next start of the app reads back, each value with its type.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Windows;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private const string Archivo = "__ApplicationSettings";
        private static IsolatedStorageSettings actuales;
        private static Application aplicacion;
        private readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        /// <summary>Read from storage once for each start of the app.</summary>
        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                if (actuales == null || aplicacion != Application.Current)
                {
                    actuales = new IsolatedStorageSettings();
                    aplicacion = Application.Current;
                    using (var almacen = IsolatedStorageFile.GetUserStoreForApplication())
                        if (almacen.FileExists(Archivo))
                            using (var flujo = almacen.OpenFile(Archivo, FileMode.Open))
                                foreach (string[] valor in JsonSerializer.Deserialize<string[][]>(flujo))
                                    actuales.valores[valor[0]] = Convert.ChangeType(valor[2], Type.GetType(valor[1]), CultureInfo.InvariantCulture);
                }
                return actuales;
            }
        }

        public object this[string key]
        {
            get => valores[key];
            set => valores[key] = value;
        }

        public void Add(string key, object value) => valores.Add(key, value);

        public bool Remove(string key) => valores.Remove(key);

        /// <summary>False when the key is missing or its value is not a T.</summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            bool hay = valores.TryGetValue(key, out object valor) && valor is T;
            value = hay ? (T)valor : default;
            return hay;
        }

        public void Save()
        {
            using (var almacen = IsolatedStorageFile.GetUserStoreForApplication())
            using (var flujo = almacen.CreateFile(Archivo))
                JsonSerializer.Serialize(flujo, valores.Select(par =>
                    new[] { par.Key, par.Value.GetType().FullName, Convert.ToString(par.Value, CultureInfo.InvariantCulture) }));
        }
    }
}
