namespace GreetingCreator.GreetingServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GreetingServiceClient : System.ServiceModel.ClientBase<IGreetingService>, IGreetingService {
        private System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate onBeginSaveAndSendGreetingDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate onEndSaveAndSendGreetingDelegate;
        private System.Threading.SendOrPostCallback onSaveAndSendGreetingCompletedDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate onBeginSaveGreetingDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate onEndSaveGreetingDelegate;
        private System.Threading.SendOrPostCallback onSaveGreetingCompletedDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate onBeginGetGreetingDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate onEndGetGreetingDelegate;
        private System.Threading.SendOrPostCallback onGetGreetingCompletedDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate onBeginGetCaptchaDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate onEndGetCaptchaDelegate;
        private System.Threading.SendOrPostCallback onGetCaptchaCompletedDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate onBeginOpenDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate onEndOpenDelegate;
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate onBeginCloseDelegate;
        private System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate onEndCloseDelegate;
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        public GreetingServiceClient() {
        }
        public GreetingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public GreetingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public GreetingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public GreetingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        public event System.EventHandler<SaveAndSendGreetingCompletedEventArgs> SaveAndSendGreetingCompleted;
        public event System.EventHandler<SaveGreetingCompletedEventArgs> SaveGreetingCompleted;
        public event System.EventHandler<GetGreetingCompletedEventArgs> GetGreetingCompleted;
        public event System.EventHandler<GetCaptchaCompletedEventArgs> GetCaptchaCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGreetingService.BeginSaveAndSendGreeting(string captchaAnswer, GreetingData greetingData, SenderInfo senderInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveAndSendGreeting(captchaAnswer, greetingData, senderInfo, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GreetingResponse IGreetingService.EndSaveAndSendGreeting(System.IAsyncResult result) {
            return base.Channel.EndSaveAndSendGreeting(result);
        }
        private System.IAsyncResult OnBeginSaveAndSendGreeting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string captchaAnswer = ((string)(inValues[0]));
            GreetingData greetingData = ((GreetingData)(inValues[1]));
            SenderInfo senderInfo = ((SenderInfo)(inValues[2]));
            return ((IGreetingService)(this)).BeginSaveAndSendGreeting(captchaAnswer, greetingData, senderInfo, callback, asyncState);
        }
        private object[] OnEndSaveAndSendGreeting(System.IAsyncResult result) {
            GreetingResponse retVal = ((IGreetingService)(this)).EndSaveAndSendGreeting(result);
            return new object[] {
                    retVal};
        }
        private void OnSaveAndSendGreetingCompleted(object state) {
            if ((this.SaveAndSendGreetingCompleted != null)) {
                System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveAndSendGreetingCompleted(this, new SaveAndSendGreetingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void SaveAndSendGreetingAsync(string captchaAnswer, GreetingData greetingData, SenderInfo senderInfo) {
            this.SaveAndSendGreetingAsync(captchaAnswer, greetingData, senderInfo, null);
        }
        public void SaveAndSendGreetingAsync(string captchaAnswer, GreetingData greetingData, SenderInfo senderInfo, object userState) {
            if ((this.onBeginSaveAndSendGreetingDelegate == null)) {
                this.onBeginSaveAndSendGreetingDelegate = new System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate(this.OnBeginSaveAndSendGreeting);
            }
            if ((this.onEndSaveAndSendGreetingDelegate == null)) {
                this.onEndSaveAndSendGreetingDelegate = new System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate(this.OnEndSaveAndSendGreeting);
            }
            if ((this.onSaveAndSendGreetingCompletedDelegate == null)) {
                this.onSaveAndSendGreetingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveAndSendGreetingCompleted);
            }
            base.InvokeAsync(this.onBeginSaveAndSendGreetingDelegate, new object[] {
                        captchaAnswer,
                        greetingData,
                        senderInfo}, this.onEndSaveAndSendGreetingDelegate, this.onSaveAndSendGreetingCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGreetingService.BeginSaveGreeting(string captchaAnswer, GreetingData greetingData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveGreeting(captchaAnswer, greetingData, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GreetingResponse IGreetingService.EndSaveGreeting(System.IAsyncResult result) {
            return base.Channel.EndSaveGreeting(result);
        }
        private System.IAsyncResult OnBeginSaveGreeting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string captchaAnswer = ((string)(inValues[0]));
            GreetingData greetingData = ((GreetingData)(inValues[1]));
            return ((IGreetingService)(this)).BeginSaveGreeting(captchaAnswer, greetingData, callback, asyncState);
        }
        private object[] OnEndSaveGreeting(System.IAsyncResult result) {
            GreetingResponse retVal = ((IGreetingService)(this)).EndSaveGreeting(result);
            return new object[] {
                    retVal};
        }
        private void OnSaveGreetingCompleted(object state) {
            if ((this.SaveGreetingCompleted != null)) {
                System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveGreetingCompleted(this, new SaveGreetingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void SaveGreetingAsync(string captchaAnswer, GreetingData greetingData) {
            this.SaveGreetingAsync(captchaAnswer, greetingData, null);
        }
        public void SaveGreetingAsync(string captchaAnswer, GreetingData greetingData, object userState) {
            if ((this.onBeginSaveGreetingDelegate == null)) {
                this.onBeginSaveGreetingDelegate = new System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate(this.OnBeginSaveGreeting);
            }
            if ((this.onEndSaveGreetingDelegate == null)) {
                this.onEndSaveGreetingDelegate = new System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate(this.OnEndSaveGreeting);
            }
            if ((this.onSaveGreetingCompletedDelegate == null)) {
                this.onSaveGreetingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveGreetingCompleted);
            }
            base.InvokeAsync(this.onBeginSaveGreetingDelegate, new object[] {
                        captchaAnswer,
                        greetingData}, this.onEndSaveGreetingDelegate, this.onSaveGreetingCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGreetingService.BeginGetGreeting(System.Guid id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGreeting(id, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GreetingData IGreetingService.EndGetGreeting(System.IAsyncResult result) {
            return base.Channel.EndGetGreeting(result);
        }
        private System.IAsyncResult OnBeginGetGreeting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid id = ((System.Guid)(inValues[0]));
            return ((IGreetingService)(this)).BeginGetGreeting(id, callback, asyncState);
        }
        private object[] OnEndGetGreeting(System.IAsyncResult result) {
            GreetingData retVal = ((IGreetingService)(this)).EndGetGreeting(result);
            return new object[] {
                    retVal};
        }
        private void OnGetGreetingCompleted(object state) {
            if ((this.GetGreetingCompleted != null)) {
                System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGreetingCompleted(this, new GetGreetingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetGreetingAsync(System.Guid id) {
            this.GetGreetingAsync(id, null);
        }
        public void GetGreetingAsync(System.Guid id, object userState) {
            if ((this.onBeginGetGreetingDelegate == null)) {
                this.onBeginGetGreetingDelegate = new System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate(this.OnBeginGetGreeting);
            }
            if ((this.onEndGetGreetingDelegate == null)) {
                this.onEndGetGreetingDelegate = new System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate(this.OnEndGetGreeting);
            }
            if ((this.onGetGreetingCompletedDelegate == null)) {
                this.onGetGreetingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGreetingCompleted);
            }
            base.InvokeAsync(this.onBeginGetGreetingDelegate, new object[] {
                        id}, this.onEndGetGreetingDelegate, this.onGetGreetingCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGreetingService.BeginGetCaptcha(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCaptcha(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Captcha IGreetingService.EndGetCaptcha(System.IAsyncResult result) {
            return base.Channel.EndGetCaptcha(result);
        }
        private System.IAsyncResult OnBeginGetCaptcha(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IGreetingService)(this)).BeginGetCaptcha(callback, asyncState);
        }
        private object[] OnEndGetCaptcha(System.IAsyncResult result) {
            Captcha retVal = ((IGreetingService)(this)).EndGetCaptcha(result);
            return new object[] {
                    retVal};
        }
        private void OnGetCaptchaCompleted(object state) {
            if ((this.GetCaptchaCompleted != null)) {
                System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCaptchaCompleted(this, new GetCaptchaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetCaptchaAsync() {
            this.GetCaptchaAsync(null);
        }
        public void GetCaptchaAsync(object userState) {
            if ((this.onBeginGetCaptchaDelegate == null)) {
                this.onBeginGetCaptchaDelegate = new System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate(this.OnBeginGetCaptcha);
            }
            if ((this.onEndGetCaptchaDelegate == null)) {
                this.onEndGetCaptchaDelegate = new System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate(this.OnEndGetCaptcha);
            }
            if ((this.onGetCaptchaCompletedDelegate == null)) {
                this.onGetCaptchaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCaptchaCompleted);
            }
            base.InvokeAsync(this.onBeginGetCaptchaDelegate, null, this.onEndGetCaptchaDelegate, this.onGetCaptchaCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IGreetingService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IGreetingService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IGreetingService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        protected override IGreetingService CreateChannel() {
            return new GreetingServiceClientChannel(this);
        }
        private class GreetingServiceClientChannel : System.ServiceModel.ClientBase<IGreetingService>.ChannelBase<IGreetingService>, IGreetingService {
            public GreetingServiceClientChannel(System.ServiceModel.ClientBase<IGreetingService> client) : 
                    base(client) {
            }
            public System.IAsyncResult BeginSaveAndSendGreeting(string captchaAnswer, GreetingData greetingData, SenderInfo senderInfo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = captchaAnswer;
                _args[1] = greetingData;
                _args[2] = senderInfo;
                System.IAsyncResult _result = base.BeginInvoke("SaveAndSendGreeting", _args, callback, asyncState);
                return _result;
            }
            public GreetingResponse EndSaveAndSendGreeting(System.IAsyncResult result) {
                object[] _args = new object[0];
                GreetingResponse _result = ((GreetingResponse)(base.EndInvoke("SaveAndSendGreeting", _args, result)));
                return _result;
            }
            public System.IAsyncResult BeginSaveGreeting(string captchaAnswer, GreetingData greetingData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = captchaAnswer;
                _args[1] = greetingData;
                System.IAsyncResult _result = base.BeginInvoke("SaveGreeting", _args, callback, asyncState);
                return _result;
            }
            public GreetingResponse EndSaveGreeting(System.IAsyncResult result) {
                object[] _args = new object[0];
                GreetingResponse _result = ((GreetingResponse)(base.EndInvoke("SaveGreeting", _args, result)));
                return _result;
            }
            public System.IAsyncResult BeginGetGreeting(System.Guid id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = base.BeginInvoke("GetGreeting", _args, callback, asyncState);
                return _result;
            }
            public GreetingData EndGetGreeting(System.IAsyncResult result) {
                object[] _args = new object[0];
                GreetingData _result = ((GreetingData)(base.EndInvoke("GetGreeting", _args, result)));
                return _result;
            }
            public System.IAsyncResult BeginGetCaptcha(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetCaptcha", _args, callback, asyncState);
                return _result;
            }
            public Captcha EndGetCaptcha(System.IAsyncResult result) {
                object[] _args = new object[0];
                Captcha _result = ((Captcha)(base.EndInvoke("GetCaptcha", _args, result)));
                return _result;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GreetingStatus", Namespace="http://schemas.datacontract.org/2004/07/GreetingWCFService")]
    public enum GreetingStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Succeeded = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CaptchaFailed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SendEmailFailed = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GreetingServiceReference.IGreetingService")]
    public interface IGreetingService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGreetingService/SaveAndSendGreeting", ReplyAction="http://tempuri.org/IGreetingService/SaveAndSendGreetingResponse")]
        System.IAsyncResult BeginSaveAndSendGreeting(string captchaAnswer, GreetingData greetingData, SenderInfo senderInfo, System.AsyncCallback callback, object asyncState);
        
        GreetingResponse EndSaveAndSendGreeting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGreetingService/SaveGreeting", ReplyAction="http://tempuri.org/IGreetingService/SaveGreetingResponse")]
        System.IAsyncResult BeginSaveGreeting(string captchaAnswer, GreetingData greetingData, System.AsyncCallback callback, object asyncState);
        
        GreetingResponse EndSaveGreeting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGreetingService/GetGreeting", ReplyAction="http://tempuri.org/IGreetingService/GetGreetingResponse")]
        System.IAsyncResult BeginGetGreeting(System.Guid id, System.AsyncCallback callback, object asyncState);
        
        GreetingData EndGetGreeting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGreetingService/GetCaptcha", ReplyAction="http://tempuri.org/IGreetingService/GetCaptchaResponse")]
        System.IAsyncResult BeginGetCaptcha(System.AsyncCallback callback, object asyncState);
        
        Captcha EndGetCaptcha(System.IAsyncResult result);
    }
}
