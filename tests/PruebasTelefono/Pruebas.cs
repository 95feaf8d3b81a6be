using System.Linq;
using Xunit;

// The phone is one per process: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PruebasTelefono
{
    internal static class Pantallas
    {
        /// <summary>Each screen that the console printed, from its URI line on.</summary>
        public static string[] De(string salida) => salida.Split("== ").Skip(1).ToArray();
    }
}
