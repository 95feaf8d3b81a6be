#pragma warning disable 1591

namespace Cliente_notificaciones.ServicioNotificaciones {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServicioNotificaciones.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/SuscribirMiTelefono", ReplyAction="http://tempuri.org/IService1/SuscribirMiTelefonoResponse")]
        System.IAsyncResult BeginSuscribirMiTelefono(System.Guid phoneID, string channelURI, System.AsyncCallback callback, object asyncState);
        
        void EndSuscribirMiTelefono(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/InsertarInformacionRaw", ReplyAction="http://tempuri.org/IService1/InsertarInformacionRawResponse")]
        System.IAsyncResult BeginInsertarInformacionRaw(string message, System.AsyncCallback callback, object asyncState);
        
        void EndInsertarInformacionRaw(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/InsertaInformacionTile", ReplyAction="http://tempuri.org/IService1/InsertaInformacionTileResponse")]
        System.IAsyncResult BeginInsertaInformacionTile(string tileTitle, int tileCount, string tileImageURI, System.AsyncCallback callback, object asyncState);
        
        void EndInsertaInformacionTile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/InsertaToast", ReplyAction="http://tempuri.org/IService1/InsertaToastResponse")]
        System.IAsyncResult BeginInsertaToast(string ToastTitle, string ToastMessage, System.AsyncCallback callback, object asyncState);
        
        void EndInsertaToast(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
