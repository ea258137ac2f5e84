namespace MyTubePlayer.Statistics {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DownloadStatisticsSoap", Namespace="http://tempuri.org/")]
    public class DownloadStatistics : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CanDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterStartDownloadingOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterEndDownloadingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveFeedbackOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public DownloadStatistics() {
            this.Url = global::MyTubePlayer.Properties.Settings.Default.MyTubePlayer_localhost_DownloadStatistics;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event CanDownloadCompletedEventHandler CanDownloadCompleted;
        
        /// <remarks/>
        public event RegisterStartDownloadingCompletedEventHandler RegisterStartDownloadingCompleted;
        
        /// <remarks/>
        public event RegisterEndDownloadingCompletedEventHandler RegisterEndDownloadingCompleted;
        
        /// <remarks/>
        public event SaveFeedbackCompletedEventHandler SaveFeedbackCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CanDownload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CanDownload() {
            object[] results = this.Invoke("CanDownload", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CanDownloadAsync() {
            this.CanDownloadAsync(null);
        }
        
        /// <remarks/>
        public void CanDownloadAsync(object userState) {
            if ((this.CanDownloadOperationCompleted == null)) {
                this.CanDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCanDownloadOperationCompleted);
            }
            this.InvokeAsync("CanDownload", new object[0], this.CanDownloadOperationCompleted, userState);
        }
        
        private void OnCanDownloadOperationCompleted(object arg) {
            if ((this.CanDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CanDownloadCompleted(this, new CanDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegisterStartDownloading", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RegisterStartDownloading(string url, System.DateTime startTime) {
            object[] results = this.Invoke("RegisterStartDownloading", new object[] {
                        url,
                        startTime});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RegisterStartDownloadingAsync(string url, System.DateTime startTime) {
            this.RegisterStartDownloadingAsync(url, startTime, null);
        }
        
        /// <remarks/>
        public void RegisterStartDownloadingAsync(string url, System.DateTime startTime, object userState) {
            if ((this.RegisterStartDownloadingOperationCompleted == null)) {
                this.RegisterStartDownloadingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterStartDownloadingOperationCompleted);
            }
            this.InvokeAsync("RegisterStartDownloading", new object[] {
                        url,
                        startTime}, this.RegisterStartDownloadingOperationCompleted, userState);
        }
        
        private void OnRegisterStartDownloadingOperationCompleted(object arg) {
            if ((this.RegisterStartDownloadingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterStartDownloadingCompleted(this, new RegisterStartDownloadingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegisterEndDownloading", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RegisterEndDownloading(int ID, System.DateTime endTime) {
            this.Invoke("RegisterEndDownloading", new object[] {
                        ID,
                        endTime});
        }
        
        /// <remarks/>
        public void RegisterEndDownloadingAsync(int ID, System.DateTime endTime) {
            this.RegisterEndDownloadingAsync(ID, endTime, null);
        }
        
        /// <remarks/>
        public void RegisterEndDownloadingAsync(int ID, System.DateTime endTime, object userState) {
            if ((this.RegisterEndDownloadingOperationCompleted == null)) {
                this.RegisterEndDownloadingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterEndDownloadingOperationCompleted);
            }
            this.InvokeAsync("RegisterEndDownloading", new object[] {
                        ID,
                        endTime}, this.RegisterEndDownloadingOperationCompleted, userState);
        }
        
        private void OnRegisterEndDownloadingOperationCompleted(object arg) {
            if ((this.RegisterEndDownloadingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterEndDownloadingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveFeedback", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveFeedback(string feedbackMessage) {
            this.Invoke("SaveFeedback", new object[] {
                        feedbackMessage});
        }
        
        /// <remarks/>
        public void SaveFeedbackAsync(string feedbackMessage) {
            this.SaveFeedbackAsync(feedbackMessage, null);
        }
        
        /// <remarks/>
        public void SaveFeedbackAsync(string feedbackMessage, object userState) {
            if ((this.SaveFeedbackOperationCompleted == null)) {
                this.SaveFeedbackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveFeedbackOperationCompleted);
            }
            this.InvokeAsync("SaveFeedback", new object[] {
                        feedbackMessage}, this.SaveFeedbackOperationCompleted, userState);
        }
        
        private void OnSaveFeedbackOperationCompleted(object arg) {
            if ((this.SaveFeedbackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveFeedbackCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CanDownloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CanDownloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterStartDownloadingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterStartDownloadingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
