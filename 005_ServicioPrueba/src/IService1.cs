using System.Collections.Generic;
using System.ServiceModel;

namespace ServicioPrueba
{
    /// <summary>
    /// Contrato del servicio
    /// </summary>
    [ServiceContract]
    public interface IService1
    {
        /// <summary>
        /// Metodo que devuelve una lista de contactos
        /// </summary>
        /// <returns>Lista de contactos</returns>
        [OperationContract]
        List<Contacto> ObtenerDatosDeLista();

        /// <summary>
        /// Metodo que suma 2 numeros
        /// </summary>
        /// <param name="numero1">Primer numero</param>
        /// <param name="numero2">Segundo numero</param>
        /// <returns>Devuelve la suma de los numeros</returns>
        [OperationContract]
        int SumarNumeros(int numero1, int numero2);
    }
}
