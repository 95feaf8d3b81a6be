/*
 * Declares the WCF service contract through which a phone registers its push channel and callers
 * send raw, tile or toast notifications to every registered phone.
 */
using System;
using System.ServiceModel;

namespace Servicio_Notificacion
{
    [ServiceContract]
    public interface IService1
    {
        [OperationContract]
        void SuscribirMiTelefono(Guid phoneID, string channelURI);
        [OperationContract]
        void InsertarInformacionRaw(string message);
        [OperationContract]
        void InsertaInformacionTile(string tileTitle, int tileCount, string tileImageURI);
        [OperationContract]
        void InsertaToast(string ToastTitle, string ToastMessage);
    }
}
