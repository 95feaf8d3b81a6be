#pragma warning disable 1591

namespace Cliente_notificaciones.ServicioNotificaciones {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Service1Client : System.ServiceModel.ClientBase<IService1>, IService1 {
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginSuscribirMiTelefonoDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndSuscribirMiTelefonoDelegate;
        
        private System.Threading.SendOrPostCallback onSuscribirMiTelefonoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginInsertarInformacionRawDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndInsertarInformacionRawDelegate;
        
        private System.Threading.SendOrPostCallback onInsertarInformacionRawCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginInsertaInformacionTileDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndInsertaInformacionTileDelegate;
        
        private System.Threading.SendOrPostCallback onInsertaInformacionTileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginInsertaToastDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndInsertaToastDelegate;
        
        private System.Threading.SendOrPostCallback onInsertaToastCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public Service1Client() {
        }
        
        public Service1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an " +
                            "HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SuscribirMiTelefonoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> InsertarInformacionRawCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> InsertaInformacionTileCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> InsertaToastCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IService1.BeginSuscribirMiTelefono(System.Guid phoneID, string channelURI, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSuscribirMiTelefono(phoneID, channelURI, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IService1.EndSuscribirMiTelefono(System.IAsyncResult result) {
            base.Channel.EndSuscribirMiTelefono(result);
        }
        
        private System.IAsyncResult OnBeginSuscribirMiTelefono(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid phoneID = ((System.Guid)(inValues[0]));
            string channelURI = ((string)(inValues[1]));
            return ((IService1)(this)).BeginSuscribirMiTelefono(phoneID, channelURI, callback, asyncState);
        }
        
        private object[] OnEndSuscribirMiTelefono(System.IAsyncResult result) {
            ((IService1)(this)).EndSuscribirMiTelefono(result);
            return null;
        }
        
        private void OnSuscribirMiTelefonoCompleted(object state) {
            if ((this.SuscribirMiTelefonoCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.SuscribirMiTelefonoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SuscribirMiTelefonoAsync(System.Guid phoneID, string channelURI) {
            this.SuscribirMiTelefonoAsync(phoneID, channelURI, null);
        }
        
        public void SuscribirMiTelefonoAsync(System.Guid phoneID, string channelURI, object userState) {
            if ((this.onBeginSuscribirMiTelefonoDelegate == null)) {
                this.onBeginSuscribirMiTelefonoDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginSuscribirMiTelefono);
            }
            if ((this.onEndSuscribirMiTelefonoDelegate == null)) {
                this.onEndSuscribirMiTelefonoDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndSuscribirMiTelefono);
            }
            if ((this.onSuscribirMiTelefonoCompletedDelegate == null)) {
                this.onSuscribirMiTelefonoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSuscribirMiTelefonoCompleted);
            }
            base.InvokeAsync(this.onBeginSuscribirMiTelefonoDelegate, new object[] {
                        phoneID,
                        channelURI}, this.onEndSuscribirMiTelefonoDelegate, this.onSuscribirMiTelefonoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IService1.BeginInsertarInformacionRaw(string message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertarInformacionRaw(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IService1.EndInsertarInformacionRaw(System.IAsyncResult result) {
            base.Channel.EndInsertarInformacionRaw(result);
        }
        
        private System.IAsyncResult OnBeginInsertarInformacionRaw(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string message = ((string)(inValues[0]));
            return ((IService1)(this)).BeginInsertarInformacionRaw(message, callback, asyncState);
        }
        
        private object[] OnEndInsertarInformacionRaw(System.IAsyncResult result) {
            ((IService1)(this)).EndInsertarInformacionRaw(result);
            return null;
        }
        
        private void OnInsertarInformacionRawCompleted(object state) {
            if ((this.InsertarInformacionRawCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertarInformacionRawCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InsertarInformacionRawAsync(string message) {
            this.InsertarInformacionRawAsync(message, null);
        }
        
        public void InsertarInformacionRawAsync(string message, object userState) {
            if ((this.onBeginInsertarInformacionRawDelegate == null)) {
                this.onBeginInsertarInformacionRawDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginInsertarInformacionRaw);
            }
            if ((this.onEndInsertarInformacionRawDelegate == null)) {
                this.onEndInsertarInformacionRawDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndInsertarInformacionRaw);
            }
            if ((this.onInsertarInformacionRawCompletedDelegate == null)) {
                this.onInsertarInformacionRawCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertarInformacionRawCompleted);
            }
            base.InvokeAsync(this.onBeginInsertarInformacionRawDelegate, new object[] {
                        message}, this.onEndInsertarInformacionRawDelegate, this.onInsertarInformacionRawCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IService1.BeginInsertaInformacionTile(string tileTitle, int tileCount, string tileImageURI, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertaInformacionTile(tileTitle, tileCount, tileImageURI, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IService1.EndInsertaInformacionTile(System.IAsyncResult result) {
            base.Channel.EndInsertaInformacionTile(result);
        }
        
        private System.IAsyncResult OnBeginInsertaInformacionTile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tileTitle = ((string)(inValues[0]));
            int tileCount = ((int)(inValues[1]));
            string tileImageURI = ((string)(inValues[2]));
            return ((IService1)(this)).BeginInsertaInformacionTile(tileTitle, tileCount, tileImageURI, callback, asyncState);
        }
        
        private object[] OnEndInsertaInformacionTile(System.IAsyncResult result) {
            ((IService1)(this)).EndInsertaInformacionTile(result);
            return null;
        }
        
        private void OnInsertaInformacionTileCompleted(object state) {
            if ((this.InsertaInformacionTileCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertaInformacionTileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InsertaInformacionTileAsync(string tileTitle, int tileCount, string tileImageURI) {
            this.InsertaInformacionTileAsync(tileTitle, tileCount, tileImageURI, null);
        }
        
        public void InsertaInformacionTileAsync(string tileTitle, int tileCount, string tileImageURI, object userState) {
            if ((this.onBeginInsertaInformacionTileDelegate == null)) {
                this.onBeginInsertaInformacionTileDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginInsertaInformacionTile);
            }
            if ((this.onEndInsertaInformacionTileDelegate == null)) {
                this.onEndInsertaInformacionTileDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndInsertaInformacionTile);
            }
            if ((this.onInsertaInformacionTileCompletedDelegate == null)) {
                this.onInsertaInformacionTileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertaInformacionTileCompleted);
            }
            base.InvokeAsync(this.onBeginInsertaInformacionTileDelegate, new object[] {
                        tileTitle,
                        tileCount,
                        tileImageURI}, this.onEndInsertaInformacionTileDelegate, this.onInsertaInformacionTileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IService1.BeginInsertaToast(string ToastTitle, string ToastMessage, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertaToast(ToastTitle, ToastMessage, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IService1.EndInsertaToast(System.IAsyncResult result) {
            base.Channel.EndInsertaToast(result);
        }
        
        private System.IAsyncResult OnBeginInsertaToast(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ToastTitle = ((string)(inValues[0]));
            string ToastMessage = ((string)(inValues[1]));
            return ((IService1)(this)).BeginInsertaToast(ToastTitle, ToastMessage, callback, asyncState);
        }
        
        private object[] OnEndInsertaToast(System.IAsyncResult result) {
            ((IService1)(this)).EndInsertaToast(result);
            return null;
        }
        
        private void OnInsertaToastCompleted(object state) {
            if ((this.InsertaToastCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertaToastCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InsertaToastAsync(string ToastTitle, string ToastMessage) {
            this.InsertaToastAsync(ToastTitle, ToastMessage, null);
        }
        
        public void InsertaToastAsync(string ToastTitle, string ToastMessage, object userState) {
            if ((this.onBeginInsertaToastDelegate == null)) {
                this.onBeginInsertaToastDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginInsertaToast);
            }
            if ((this.onEndInsertaToastDelegate == null)) {
                this.onEndInsertaToastDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndInsertaToast);
            }
            if ((this.onInsertaToastCompletedDelegate == null)) {
                this.onInsertaToastCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertaToastCompleted);
            }
            base.InvokeAsync(this.onBeginInsertaToastDelegate, new object[] {
                        ToastTitle,
                        ToastMessage}, this.onEndInsertaToastDelegate, this.onInsertaToastCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IService1 CreateChannel() {
            return new Service1ClientChannel(this);
        }
        
        private class Service1ClientChannel : System.ServiceModel.ClientBase<IService1>.ChannelBase<IService1>, IService1 {
            
            public Service1ClientChannel(System.ServiceModel.ClientBase<IService1> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginSuscribirMiTelefono(System.Guid phoneID, string channelURI, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = phoneID;
                _args[1] = channelURI;
                System.IAsyncResult _result = base.BeginInvoke("SuscribirMiTelefono", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSuscribirMiTelefono(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SuscribirMiTelefono", _args, result);
            }
            
            public System.IAsyncResult BeginInsertarInformacionRaw(string message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = message;
                System.IAsyncResult _result = base.BeginInvoke("InsertarInformacionRaw", _args, callback, asyncState);
                return _result;
            }
            
            public void EndInsertarInformacionRaw(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("InsertarInformacionRaw", _args, result);
            }
            
            public System.IAsyncResult BeginInsertaInformacionTile(string tileTitle, int tileCount, string tileImageURI, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = tileTitle;
                _args[1] = tileCount;
                _args[2] = tileImageURI;
                System.IAsyncResult _result = base.BeginInvoke("InsertaInformacionTile", _args, callback, asyncState);
                return _result;
            }
            
            public void EndInsertaInformacionTile(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("InsertaInformacionTile", _args, result);
            }
            
            public System.IAsyncResult BeginInsertaToast(string ToastTitle, string ToastMessage, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ToastTitle;
                _args[1] = ToastMessage;
                System.IAsyncResult _result = base.BeginInvoke("InsertaToast", _args, callback, asyncState);
                return _result;
            }
            
            public void EndInsertaToast(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("InsertaToast", _args, result);
            }
        }
    }
}

#pragma warning restore 1591
