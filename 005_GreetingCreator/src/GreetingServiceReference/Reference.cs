namespace GreetingCreator.GreetingServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GreetingStatus", Namespace="http://schemas.datacontract.org/2004/07/GreetingWCFService")]
    public enum GreetingStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Succeeded = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CaptchaFailed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SendEmailFailed = 3,
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GreetingServiceReference.IGreetingService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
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
