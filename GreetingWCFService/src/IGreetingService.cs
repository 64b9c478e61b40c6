/*
 * Declares the WCF contract the greeting service exposes and the data contracts its four
 * operations exchange. With no explicit namespaces, the contracts take the default one built from
 * the GreetingWCFService namespace, which the client's generated classes repeat.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GreetingWCFService
{
    [ServiceContract]
    public interface IGreetingService
    {
        [OperationContract]
        GreetingResponse SaveAndSendGreeting(string captchaAnswer, GreetingData greetingData, SenderInfo senderInfo);

        [OperationContract]
        GreetingResponse SaveGreeting(string captchaAnswer, GreetingData greetingData);

        [OperationContract]
        GreetingData GetGreeting(Guid id);

        [OperationContract]
        Captcha GetCaptcha();
    }

    [DataContract]
    public enum GreetingStatus
    {
        /// <summary>
        /// None is the default value, but the service always sets Status before returning a
        /// response.
        /// </summary>
        [EnumMember] None = 0,
        [EnumMember] Succeeded = 1,
        [EnumMember] CaptchaFailed = 2,
        [EnumMember] SendEmailFailed = 3,
    }

    [DataContract]
    public class GreetingData
    {
        [DataMember] public string Message { get; set; }
        /// <summary>
        /// A null list may be sent. SaveGreeting treats it as empty, and GetGreeting always returns
        /// a list.
        /// </summary>
        [DataMember] public List<MediaElementData> MediaElements { get; set; }
    }

    [DataContract]
    public class MediaElementData
    {
        [DataMember] public string Value { get; set; }
        [DataMember] public string TemplateName { get; set; }
        [DataMember] public double Angle { get; set; }
        [DataMember] public double PositionX { get; set; }
        [DataMember] public double PositionY { get; set; }
    }

    [DataContract]
    public class SenderInfo
    {
        [DataMember] public string SenderEmail { get; set; }
        [DataMember] public string RecipientEmail { get; set; }
    }

    [DataContract]
    public class GreetingResponse
    {
        [DataMember] public GreetingStatus Status { get; set; }
        /// <summary>
        /// Left as Guid.Empty when Status is CaptchaFailed, since nothing was stored.
        /// </summary>
        [DataMember] public Guid GreetingID { get; set; }
    }

    [DataContract]
    public class Captcha
    {
        [DataMember] public string Token { get; set; }
    }
}
