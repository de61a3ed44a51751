namespace RalroTo.ServiceReference1 {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Login", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.LoginRequestBody Body;
        
        public LoginRequest() {
        }
        
        public LoginRequest(RalroTo.ServiceReference1.LoginRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginResponse", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.LoginResponseBody Body;
        
        public LoginResponse() {
        }
        
        public LoginResponse(RalroTo.ServiceReference1.LoginResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginByInIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginByInIDResponse", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.LoginByInIDResponseBody Body;
        
        public LoginByInIDResponse() {
        }
        
        public LoginByInIDResponse(RalroTo.ServiceReference1.LoginByInIDResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LoginByInIDResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LoginByInIDResult;
        
        public LoginByInIDResponseBody() {
        }
        
        public LoginByInIDResponseBody(string LoginByInIDResult) {
            this.LoginByInIDResult = LoginByInIDResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ImportDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ImportData", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.ImportDataRequestBody Body;
        
        public ImportDataRequest() {
        }
        
        public ImportDataRequest(RalroTo.ServiceReference1.ImportDataRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ImportDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ImportDataResponse", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.ImportDataResponseBody Body;
        
        public ImportDataResponse() {
        }
        
        public ImportDataResponse(RalroTo.ServiceReference1.ImportDataResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BindingIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BindingID", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.BindingIDRequestBody Body;
        
        public BindingIDRequest() {
        }
        
        public BindingIDRequest(RalroTo.ServiceReference1.BindingIDRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class BindingIDRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string intype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ID;
        
        public BindingIDRequestBody() {
        }
        
        public BindingIDRequestBody(string username, string intype, string ID) {
            this.username = username;
            this.intype = intype;
            this.ID = ID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BindingIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BindingIDResponse", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.BindingIDResponseBody Body;
        
        public BindingIDResponse() {
        }
        
        public BindingIDResponse(RalroTo.ServiceReference1.BindingIDResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class BindingIDResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string BindingIDResult;
        
        public BindingIDResponseBody() {
        }
        
        public BindingIDResponseBody(string BindingIDResult) {
            this.BindingIDResult = BindingIDResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LastDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LastDateResponse", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.LastDateResponseBody Body;
        
        public LastDateResponse() {
        }
        
        public LastDateResponse(RalroTo.ServiceReference1.LastDateResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LastDateResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LastDateResult;
        
        public LastDateResponseBody() {
        }
        
        public LastDateResponseBody(string LastDateResult) {
            this.LastDateResult = LastDateResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReturnStrRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReturnStr", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.ReturnStrRequestBody Body;
        
        public ReturnStrRequest() {
        }
        
        public ReturnStrRequest(RalroTo.ServiceReference1.ReturnStrRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ReturnStrResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReturnStrResult;
        
        public ReturnStrResponseBody() {
        }
        
        public ReturnStrResponseBody(string ReturnStrResult) {
            this.ReturnStrResult = ReturnStrResult;
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTJListByWXRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTJListByWX", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.GetTJListByWXRequestBody Body;
        
        public GetTJListByWXRequest() {
        }
        
        public GetTJListByWXRequest(RalroTo.ServiceReference1.GetTJListByWXRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.WebServiceSoap")]
    public interface WebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ImportTJData", ReplyAction="*")]
        RalroTo.ServiceReference1.ImportTJDataResponse ImportTJData(RalroTo.ServiceReference1.ImportTJDataRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ImportTJDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ImportTJData", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.ImportTJDataRequestBody Body;
        
        public ImportTJDataRequest() {
        }
        
        public ImportTJDataRequest(RalroTo.ServiceReference1.ImportTJDataRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ImportTJDataRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AuthenticationNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string AuthenticationCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string type;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string xml;
        
        public ImportTJDataRequestBody() {
        }
        
        public ImportTJDataRequestBody(string AuthenticationNo, string AuthenticationCode, string type, string xml) {
            this.AuthenticationNo = AuthenticationNo;
            this.AuthenticationCode = AuthenticationCode;
            this.type = type;
            this.xml = xml;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ImportTJDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ImportTJDataResponse", Namespace="http://tempuri.org/", Order=0)]
        public RalroTo.ServiceReference1.ImportTJDataResponseBody Body;
        
        public ImportTJDataResponse() {
        }
        
        public ImportTJDataResponse(RalroTo.ServiceReference1.ImportTJDataResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ImportTJDataResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ImportTJDataResult;
        
        public ImportTJDataResponseBody() {
        }
        
        public ImportTJDataResponseBody(string ImportTJDataResult) {
            this.ImportTJDataResult = ImportTJDataResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LoginRequestBody {
        
        public LoginRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LoginResponseBody {
        
        public LoginResponseBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ImportDataRequestBody {
        
        public ImportDataRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ImportDataResponseBody {
        
        public ImportDataResponseBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ReturnStrRequestBody {
        
        public ReturnStrRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetTJListByWXRequestBody {
        
        public GetTJListByWXRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface WebServiceSoapChannel : RalroTo.ServiceReference1.WebServiceSoap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebServiceSoapClient : System.ServiceModel.ClientBase<RalroTo.ServiceReference1.WebServiceSoap>, RalroTo.ServiceReference1.WebServiceSoap {
        
        public WebServiceSoapClient() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RalroTo.ServiceReference1.ImportTJDataResponse RalroTo.ServiceReference1.WebServiceSoap.ImportTJData(RalroTo.ServiceReference1.ImportTJDataRequest request) {
            return base.Channel.ImportTJData(request);
        }
        
        public string ImportTJData(string AuthenticationNo, string AuthenticationCode, string type, string xml) {
            RalroTo.ServiceReference1.ImportTJDataRequest inValue = new RalroTo.ServiceReference1.ImportTJDataRequest();
            inValue.Body = new RalroTo.ServiceReference1.ImportTJDataRequestBody();
            inValue.Body.AuthenticationNo = AuthenticationNo;
            inValue.Body.AuthenticationCode = AuthenticationCode;
            inValue.Body.type = type;
            inValue.Body.xml = xml;
            RalroTo.ServiceReference1.ImportTJDataResponse retVal = ((RalroTo.ServiceReference1.WebServiceSoap)(this)).ImportTJData(inValue);
            return retVal.Body.ImportTJDataResult;
        }
    }
}
