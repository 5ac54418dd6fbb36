namespace IxtaVel.Common.LanteTorWCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenericData", Namespace="http://schemas.datacontract.org/2004/07/SOAP")]
    public partial class GenericData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private IxtaVel.Common.LanteTorWCF.NameValueOfDataSetStringstring[] DataField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxtaVel.Common.LanteTorWCF.NameValueOfDataSetStringstring[] Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NameValueOfDataSetStringstring", Namespace="http://schemas.datacontract.org/2004/07/System.Collections.Generic")]
    public partial class NameValueOfDataSetStringstring : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime CreatedOnField;
        
        private System.DateTime ModifiedOnField;
        
        private string NameField;
        
        private IxtaVel.Common.LanteTorWCF.StaticStringTable QualifierField;
        
        private IxtaVel.Common.LanteTorWCF.StaticStringTable TypeField;
        
        private string ValueField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.DateTime CreatedOn {
            get {
                return this.CreatedOnField;
            }
            set {
                if ((this.CreatedOnField.Equals(value) != true)) {
                    this.CreatedOnField = value;
                    this.RaisePropertyChanged("CreatedOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.DateTime ModifiedOn {
            get {
                return this.ModifiedOnField;
            }
            set {
                if ((this.ModifiedOnField.Equals(value) != true)) {
                    this.ModifiedOnField = value;
                    this.RaisePropertyChanged("ModifiedOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public IxtaVel.Common.LanteTorWCF.StaticStringTable Qualifier {
            get {
                return this.QualifierField;
            }
            set {
                if ((object.ReferenceEquals(this.QualifierField, value) != true)) {
                    this.QualifierField = value;
                    this.RaisePropertyChanged("Qualifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public IxtaVel.Common.LanteTorWCF.StaticStringTable Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StaticStringTable", Namespace="http://schemas.lantetor.example/meta")]
    public partial class StaticStringTable : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CategoryField;
        
        private System.DateTime CreatedOnField;
        
        private System.DateTime ModifiedOnField;
        
        private string NameField;
        
        private System.Nullable<int> PrimaryKeyField;
        
        private string ValueField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryField, value) != true)) {
                    this.CategoryField = value;
                    this.RaisePropertyChanged("Category");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.DateTime CreatedOn {
            get {
                return this.CreatedOnField;
            }
            set {
                if ((this.CreatedOnField.Equals(value) != true)) {
                    this.CreatedOnField = value;
                    this.RaisePropertyChanged("CreatedOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public System.DateTime ModifiedOn {
            get {
                return this.ModifiedOnField;
            }
            set {
                if ((this.ModifiedOnField.Equals(value) != true)) {
                    this.ModifiedOnField = value;
                    this.RaisePropertyChanged("ModifiedOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public System.Nullable<int> PrimaryKey {
            get {
                return this.PrimaryKeyField;
            }
            set {
                if ((this.PrimaryKeyField.Equals(value) != true)) {
                    this.PrimaryKeyField = value;
                    this.RaisePropertyChanged("PrimaryKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WebGenericResponse", Namespace="http://schemas.datacontract.org/2004/07/SOAP")]
    public partial class WebGenericResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ResponseXMLField;
        
        private IxtaVel.Common.LanteTorWCF.StatusDetails StatusField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ResponseXML {
            get {
                return this.ResponseXMLField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseXMLField, value) != true)) {
                    this.ResponseXMLField = value;
                    this.RaisePropertyChanged("ResponseXML");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public IxtaVel.Common.LanteTorWCF.StatusDetails Status {
            get {
                return this.StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusField, value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusDetails", Namespace="http://schemas.datacontract.org/2004/07/SOAP")]
    public partial class StatusDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ErrorMessageField;
        
        private string HttpStatusField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessageField, value) != true)) {
                    this.ErrorMessageField = value;
                    this.RaisePropertyChanged("ErrorMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string HttpStatus {
            get {
                return this.HttpStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.HttpStatusField, value) != true)) {
                    this.HttpStatusField = value;
                    this.RaisePropertyChanged("HttpStatus");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface LanteTorWCFChannel : IxtaVel.Common.LanteTorWCF.LanteTorWCF, System.ServiceModel.IClientChannel {
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAuthenticationStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAuthenticationStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GenerateCipherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GenerateCipherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GenerateNewCipherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GenerateNewCipherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCipherCoolingPeriodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetCipherCoolingPeriodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCipherTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetCipherTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ValidateCipherForUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ValidateCipherForUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ResetPaswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ResetPaswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UnlockAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UnlockAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAccepetdNoticeStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAccepetdNoticeStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SaveNoticeStatusDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SaveNoticeStatusDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetUserPreferencesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetUserPreferencesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public IxtaVel.Common.LanteTorWCF.WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((IxtaVel.Common.LanteTorWCF.WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    public partial class LanteTorWCFClient : System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>, IxtaVel.Common.LanteTorWCF.LanteTorWCF {
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetAuthenticationStatus(System.IAsyncResult result) {
            return base.Channel.EndGetAuthenticationStatus(result);
        }
        
        private System.IAsyncResult OnBeginGetAuthenticationStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGetAuthenticationStatus(strRequest, callback, asyncState);
        }
        
        private object[] OnEndGetAuthenticationStatus(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGetAuthenticationStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAuthenticationStatusCompleted(object state) {
            if ((this.GetAuthenticationStatusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAuthenticationStatusCompleted(this, new GetAuthenticationStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAuthenticationStatusAsync(string strRequest) {
            this.GetAuthenticationStatusAsync(strRequest, null);
        }
        
        public void GetAuthenticationStatusAsync(string strRequest, object userState) {
            if ((this.onBeginGetAuthenticationStatusDelegate == null)) {
                this.onBeginGetAuthenticationStatusDelegate = new BeginOperationDelegate(this.OnBeginGetAuthenticationStatus);
            }
            if ((this.onEndGetAuthenticationStatusDelegate == null)) {
                this.onEndGetAuthenticationStatusDelegate = new EndOperationDelegate(this.OnEndGetAuthenticationStatus);
            }
            if ((this.onGetAuthenticationStatusCompletedDelegate == null)) {
                this.onGetAuthenticationStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAuthenticationStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetAuthenticationStatusDelegate, new object[] {
                        strRequest}, this.onEndGetAuthenticationStatusDelegate, this.onGetAuthenticationStatusCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGenerateCipher(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateCipher(strRequest, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGenerateCipher(System.IAsyncResult result) {
            return base.Channel.EndGenerateCipher(result);
        }
        
        private System.IAsyncResult OnBeginGenerateCipher(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGenerateCipher(strRequest, callback, asyncState);
        }
        
        private object[] OnEndGenerateCipher(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGenerateCipher(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateCipherCompleted(object state) {
            if ((this.GenerateCipherCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GenerateCipherCompleted(this, new GenerateCipherCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateCipherAsync(string strRequest) {
            this.GenerateCipherAsync(strRequest, null);
        }
        
        public void GenerateCipherAsync(string strRequest, object userState) {
            if ((this.onBeginGenerateCipherDelegate == null)) {
                this.onBeginGenerateCipherDelegate = new BeginOperationDelegate(this.OnBeginGenerateCipher);
            }
            if ((this.onEndGenerateCipherDelegate == null)) {
                this.onEndGenerateCipherDelegate = new EndOperationDelegate(this.OnEndGenerateCipher);
            }
            if ((this.onGenerateCipherCompletedDelegate == null)) {
                this.onGenerateCipherCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateCipherCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateCipherDelegate, new object[] {
                        strRequest}, this.onEndGenerateCipherDelegate, this.onGenerateCipherCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGenerateNewCipher(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateNewCipher(strRequest, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGenerateNewCipher(System.IAsyncResult result) {
            return base.Channel.EndGenerateNewCipher(result);
        }
        
        private System.IAsyncResult OnBeginGenerateNewCipher(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGenerateNewCipher(strRequest, callback, asyncState);
        }
        
        private object[] OnEndGenerateNewCipher(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGenerateNewCipher(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateNewCipherCompleted(object state) {
            if ((this.GenerateNewCipherCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GenerateNewCipherCompleted(this, new GenerateNewCipherCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateNewCipherAsync(string strRequest) {
            this.GenerateNewCipherAsync(strRequest, null);
        }
        
        public void GenerateNewCipherAsync(string strRequest, object userState) {
            if ((this.onBeginGenerateNewCipherDelegate == null)) {
                this.onBeginGenerateNewCipherDelegate = new BeginOperationDelegate(this.OnBeginGenerateNewCipher);
            }
            if ((this.onEndGenerateNewCipherDelegate == null)) {
                this.onEndGenerateNewCipherDelegate = new EndOperationDelegate(this.OnEndGenerateNewCipher);
            }
            if ((this.onGenerateNewCipherCompletedDelegate == null)) {
                this.onGenerateNewCipherCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateNewCipherCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateNewCipherDelegate, new object[] {
                        strRequest}, this.onEndGenerateNewCipherDelegate, this.onGenerateNewCipherCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetCipherCoolingPeriod(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCipherCoolingPeriod(callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetCipherCoolingPeriod(System.IAsyncResult result) {
            return base.Channel.EndGetCipherCoolingPeriod(result);
        }
        
        private System.IAsyncResult OnBeginGetCipherCoolingPeriod(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGetCipherCoolingPeriod(callback, asyncState);
        }
        
        private object[] OnEndGetCipherCoolingPeriod(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGetCipherCoolingPeriod(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCipherCoolingPeriodCompleted(object state) {
            if ((this.GetCipherCoolingPeriodCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCipherCoolingPeriodCompleted(this, new GetCipherCoolingPeriodCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCipherCoolingPeriodAsync() {
            this.GetCipherCoolingPeriodAsync(null);
        }
        
        public void GetCipherCoolingPeriodAsync(object userState) {
            if ((this.onBeginGetCipherCoolingPeriodDelegate == null)) {
                this.onBeginGetCipherCoolingPeriodDelegate = new BeginOperationDelegate(this.OnBeginGetCipherCoolingPeriod);
            }
            if ((this.onEndGetCipherCoolingPeriodDelegate == null)) {
                this.onEndGetCipherCoolingPeriodDelegate = new EndOperationDelegate(this.OnEndGetCipherCoolingPeriod);
            }
            if ((this.onGetCipherCoolingPeriodCompletedDelegate == null)) {
                this.onGetCipherCoolingPeriodCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCipherCoolingPeriodCompleted);
            }
            base.InvokeAsync(this.onBeginGetCipherCoolingPeriodDelegate, null, this.onEndGetCipherCoolingPeriodDelegate, this.onGetCipherCoolingPeriodCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetCipherType(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCipherType(callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetCipherType(System.IAsyncResult result) {
            return base.Channel.EndGetCipherType(result);
        }
        
        private System.IAsyncResult OnBeginGetCipherType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGetCipherType(callback, asyncState);
        }
        
        private object[] OnEndGetCipherType(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGetCipherType(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCipherTypeCompleted(object state) {
            if ((this.GetCipherTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCipherTypeCompleted(this, new GetCipherTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCipherTypeAsync() {
            this.GetCipherTypeAsync(null);
        }
        
        public void GetCipherTypeAsync(object userState) {
            if ((this.onBeginGetCipherTypeDelegate == null)) {
                this.onBeginGetCipherTypeDelegate = new BeginOperationDelegate(this.OnBeginGetCipherType);
            }
            if ((this.onEndGetCipherTypeDelegate == null)) {
                this.onEndGetCipherTypeDelegate = new EndOperationDelegate(this.OnEndGetCipherType);
            }
            if ((this.onGetCipherTypeCompletedDelegate == null)) {
                this.onGetCipherTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCipherTypeCompleted);
            }
            base.InvokeAsync(this.onBeginGetCipherTypeDelegate, null, this.onEndGetCipherTypeDelegate, this.onGetCipherTypeCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginValidateCipherForUser(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateCipherForUser(strRequest, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndValidateCipherForUser(System.IAsyncResult result) {
            return base.Channel.EndValidateCipherForUser(result);
        }
        
        private System.IAsyncResult OnBeginValidateCipherForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginValidateCipherForUser(strRequest, callback, asyncState);
        }
        
        private object[] OnEndValidateCipherForUser(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndValidateCipherForUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnValidateCipherForUserCompleted(object state) {
            if ((this.ValidateCipherForUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ValidateCipherForUserCompleted(this, new ValidateCipherForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateCipherForUserAsync(string strRequest) {
            this.ValidateCipherForUserAsync(strRequest, null);
        }
        
        public void ValidateCipherForUserAsync(string strRequest, object userState) {
            if ((this.onBeginValidateCipherForUserDelegate == null)) {
                this.onBeginValidateCipherForUserDelegate = new BeginOperationDelegate(this.OnBeginValidateCipherForUser);
            }
            if ((this.onEndValidateCipherForUserDelegate == null)) {
                this.onEndValidateCipherForUserDelegate = new EndOperationDelegate(this.OnEndValidateCipherForUser);
            }
            if ((this.onValidateCipherForUserCompletedDelegate == null)) {
                this.onValidateCipherForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateCipherForUserCompleted);
            }
            base.InvokeAsync(this.onBeginValidateCipherForUserDelegate, new object[] {
                        strRequest}, this.onEndValidateCipherForUserDelegate, this.onValidateCipherForUserCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginResetPasword(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetPasword(strRequest, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndResetPasword(System.IAsyncResult result) {
            return base.Channel.EndResetPasword(result);
        }
        
        private System.IAsyncResult OnBeginResetPasword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginResetPasword(strRequest, callback, asyncState);
        }
        
        private object[] OnEndResetPasword(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndResetPasword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResetPaswordCompleted(object state) {
            if ((this.ResetPaswordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResetPaswordCompleted(this, new ResetPaswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetPaswordAsync(string strRequest) {
            this.ResetPaswordAsync(strRequest, null);
        }
        
        public void ResetPaswordAsync(string strRequest, object userState) {
            if ((this.onBeginResetPaswordDelegate == null)) {
                this.onBeginResetPaswordDelegate = new BeginOperationDelegate(this.OnBeginResetPasword);
            }
            if ((this.onEndResetPaswordDelegate == null)) {
                this.onEndResetPaswordDelegate = new EndOperationDelegate(this.OnEndResetPasword);
            }
            if ((this.onResetPaswordCompletedDelegate == null)) {
                this.onResetPaswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetPaswordCompleted);
            }
            base.InvokeAsync(this.onBeginResetPaswordDelegate, new object[] {
                        strRequest}, this.onEndResetPaswordDelegate, this.onResetPaswordCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginUnlockAccount(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnlockAccount(strRequest, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndUnlockAccount(System.IAsyncResult result) {
            return base.Channel.EndUnlockAccount(result);
        }
        
        private System.IAsyncResult OnBeginUnlockAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginUnlockAccount(strRequest, callback, asyncState);
        }
        
        private object[] OnEndUnlockAccount(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndUnlockAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUnlockAccountCompleted(object state) {
            if ((this.UnlockAccountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UnlockAccountCompleted(this, new UnlockAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnlockAccountAsync(string strRequest) {
            this.UnlockAccountAsync(strRequest, null);
        }
        
        public void UnlockAccountAsync(string strRequest, object userState) {
            if ((this.onBeginUnlockAccountDelegate == null)) {
                this.onBeginUnlockAccountDelegate = new BeginOperationDelegate(this.OnBeginUnlockAccount);
            }
            if ((this.onEndUnlockAccountDelegate == null)) {
                this.onEndUnlockAccountDelegate = new EndOperationDelegate(this.OnEndUnlockAccount);
            }
            if ((this.onUnlockAccountCompletedDelegate == null)) {
                this.onUnlockAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnlockAccountCompleted);
            }
            base.InvokeAsync(this.onBeginUnlockAccountDelegate, new object[] {
                        strRequest}, this.onEndUnlockAccountDelegate, this.onUnlockAccountCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetAccepetdNoticeStatus(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccepetdNoticeStatus(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetAccepetdNoticeStatus(System.IAsyncResult result) {
            return base.Channel.EndGetAccepetdNoticeStatus(result);
        }
        
        private System.IAsyncResult OnBeginGetAccepetdNoticeStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGetAccepetdNoticeStatus(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetAccepetdNoticeStatus(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGetAccepetdNoticeStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAccepetdNoticeStatusCompleted(object state) {
            if ((this.GetAccepetdNoticeStatusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAccepetdNoticeStatusCompleted(this, new GetAccepetdNoticeStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAccepetdNoticeStatusAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetAccepetdNoticeStatusAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetAccepetdNoticeStatusAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetAccepetdNoticeStatusDelegate == null)) {
                this.onBeginGetAccepetdNoticeStatusDelegate = new BeginOperationDelegate(this.OnBeginGetAccepetdNoticeStatus);
            }
            if ((this.onEndGetAccepetdNoticeStatusDelegate == null)) {
                this.onEndGetAccepetdNoticeStatusDelegate = new EndOperationDelegate(this.OnEndGetAccepetdNoticeStatus);
            }
            if ((this.onGetAccepetdNoticeStatusCompletedDelegate == null)) {
                this.onGetAccepetdNoticeStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccepetdNoticeStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccepetdNoticeStatusDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAccepetdNoticeStatusDelegate, this.onGetAccepetdNoticeStatusCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginSaveNoticeStatusDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveNoticeStatusDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndSaveNoticeStatusDetails(System.IAsyncResult result) {
            return base.Channel.EndSaveNoticeStatusDetails(result);
        }
        
        private System.IAsyncResult OnBeginSaveNoticeStatusDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginSaveNoticeStatusDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndSaveNoticeStatusDetails(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndSaveNoticeStatusDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveNoticeStatusDetailsCompleted(object state) {
            if ((this.SaveNoticeStatusDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveNoticeStatusDetailsCompleted(this, new SaveNoticeStatusDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveNoticeStatusDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SaveNoticeStatusDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void SaveNoticeStatusDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveNoticeStatusDetailsDelegate == null)) {
                this.onBeginSaveNoticeStatusDetailsDelegate = new BeginOperationDelegate(this.OnBeginSaveNoticeStatusDetails);
            }
            if ((this.onEndSaveNoticeStatusDetailsDelegate == null)) {
                this.onEndSaveNoticeStatusDetailsDelegate = new EndOperationDelegate(this.OnEndSaveNoticeStatusDetails);
            }
            if ((this.onSaveNoticeStatusDetailsCompletedDelegate == null)) {
                this.onSaveNoticeStatusDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveNoticeStatusDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSaveNoticeStatusDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveNoticeStatusDetailsDelegate, this.onSaveNoticeStatusDetailsCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetUserPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserPreferences(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetUserPreferences(System.IAsyncResult result) {
            return base.Channel.EndGetUserPreferences(result);
        }
        
        private System.IAsyncResult OnBeginGetUserPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGetUserPreferences(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetUserPreferences(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGetUserPreferences(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserPreferencesCompleted(object state) {
            if ((this.GetUserPreferencesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserPreferencesCompleted(this, new GetUserPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserPreferencesAsync(string strRequest, string strOCTransactionId) {
            this.GetUserPreferencesAsync(strRequest, strOCTransactionId, null);
        }
        
        public void GetUserPreferencesAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginGetUserPreferencesDelegate == null)) {
                this.onBeginGetUserPreferencesDelegate = new BeginOperationDelegate(this.OnBeginGetUserPreferences);
            }
            if ((this.onEndGetUserPreferencesDelegate == null)) {
                this.onEndGetUserPreferencesDelegate = new EndOperationDelegate(this.OnEndGetUserPreferences);
            }
            if ((this.onGetUserPreferencesCompletedDelegate == null)) {
                this.onGetUserPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserPreferencesCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserPreferencesDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetUserPreferencesDelegate, this.onGetUserPreferencesCompletedDelegate, userState);
        }
    }
}
