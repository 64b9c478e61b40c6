/*
 * Checks a captcha answer against the server named by the RecaptchaServer setting, then stores the
 * greeting's message and its media elements, flattened to one XML element, through a data context
 * built from the GreetingsDatabaseConnectionString setting. SaveAndSendGreeting runs SaveGreeting
 * first and mails the new id only if that succeeds. GetGreeting reads the XML back into media
 * elements. GetCaptcha and the verification both go through AskRecaptcha, which downloads a string
 * from the server plus a request path.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;
using System.Xml.Linq;

namespace GreetingWCFService
{
    public class GreetingService : IGreetingService
    {
        public Captcha GetCaptcha()
        {
            return new Captcha { Token = AskRecaptcha("challenge") };
        }

        public GreetingResponse SaveGreeting(string captchaAnswer, GreetingData greetingData)
        {
            // The answer is URL-escaped so characters such as & cannot alter the query, and a null
            // answer is sent as empty. Only the exact reply true passes. A WebException from the
            // download is not caught here.
            if (AskRecaptcha("verify?response=" + Uri.EscapeDataString(captchaAnswer ?? string.Empty)) != "true")
                return new GreetingResponse { Status = GreetingStatus.CaptchaFailed };

            // A null Value or TemplateName becomes an empty attribute, and a null list becomes an
            // empty MediaElements element. This means GetGreeting finds all five attributes on
            // every saved element. Doubles are written in XML's invariant form, for example Angle
            // 12.5 as "12.5", which the double cast in GetGreeting parses back.
            var greeting = new Greeting
            {
                Message = greetingData.Message,
                GraphicElements = new XElement("MediaElements", (greetingData.MediaElements ?? new System.Collections.Generic.List<MediaElementData>()).Select(m =>
                    new XElement("MediaElement", new XAttribute("Value", m.Value ?? string.Empty), new XAttribute("TemplateName", m.TemplateName ?? string.Empty),
                        new XAttribute("Angle", m.Angle), new XAttribute("PositionX", m.PositionX), new XAttribute("PositionY", m.PositionY))))
            };
            using (var db = OpenDatabase())
            {
                db.Greetings.InsertOnSubmit(greeting);
                db.SubmitChanges();
            }
            // GreetingID is read only after SubmitChanges has run the insert.
            return new GreetingResponse { Status = GreetingStatus.Succeeded, GreetingID = greeting.GreetingID };
        }

        public GreetingResponse SaveAndSendGreeting(string captchaAnswer, GreetingData greetingData, SenderInfo senderInfo)
        {
            var response = SaveGreeting(captchaAnswer, greetingData);
            // On CaptchaFailed nothing was saved and no mail is sent.
            if (response.Status != GreetingStatus.Succeeded)
                return response;
            try
            {
                // MailMessage throws FormatException for a malformed address and ArgumentException
                // for a null or empty one, and Send can throw SmtpException. The filter below
                // catches all three and keeps the already saved greeting and its id in the
                // response.
                using (var mail = new MailMessage(senderInfo.SenderEmail, senderInfo.RecipientEmail))
                using (var smtp = new SmtpClient())
                {
                    mail.Subject = "A greeting for you";
                    mail.Body = "You have received a greeting. Its id is " + response.GreetingID + ".";
                    // Mono's client reads only the network settings of App.config's mail settings, so the
                    // delivery method is taken from there too; the pickup folder is relative to the service's folder.
                    var settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                    smtp.DeliveryMethod = settings.DeliveryMethod;
                    // CreateDirectory makes the folder if it is missing and returns it. FullName
                    // turns the configured path into the absolute path that SmtpClient requires
                    // for a pickup directory.
                    if (smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                        smtp.PickupDirectoryLocation = System.IO.Directory.CreateDirectory(settings.SpecifiedPickupDirectory.PickupDirectoryLocation).FullName;
                    smtp.Send(mail);
                }
            }
            catch (Exception e) when (e is FormatException || e is SmtpException || e is ArgumentException)
            {
                // Only the status changes, so the caller still gets the id of the stored greeting.
                response.Status = GreetingStatus.SendEmailFailed;
            }
            return response;
        }

        public GreetingData GetGreeting(Guid id)
        {
            using (var db = OpenDatabase())
            {
                // An unknown id gives null to the caller. SingleOrDefault throws if more than one
                // row matches.
                var greeting = db.Greetings.SingleOrDefault(g => g.GreetingID == id);
                if (greeting == null)
                    return null;
                // The double casts throw if an attribute is missing. Elements written by
                // SaveGreeting always carry all five, and empty strings come back as empty, not
                // null.
                return new GreetingData
                {
                    Message = greeting.Message,
                    MediaElements = greeting.GraphicElements.Elements("MediaElement").Select(e => new MediaElementData
                    {
                        Value = (string)e.Attribute("Value"),
                        TemplateName = (string)e.Attribute("TemplateName"),
                        Angle = (double)e.Attribute("Angle"),
                        PositionX = (double)e.Attribute("PositionX"),
                        PositionY = (double)e.Attribute("PositionY"),
                    }).ToList()
                };
            }
        }

        /// <summary>The data context over the connection that the connection string's provider gives.</summary>
        static LinqToGreetingsDBDataContext OpenDatabase()
        {
            var setting = ConfigurationManager.ConnectionStrings["GreetingsDatabaseConnectionString"];
            // GetFactory throws if the provider name is not registered. The connection is only
            // created here, not opened.
            var connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            return new LinqToGreetingsDBDataContext(connection);
        }

        static string AskRecaptcha(string request)
        {
            // The setting and the request are joined by plain concatenation, so the setting must
            // already end with whatever separator the request path needs.
            using (var client = new WebClient())
                return client.DownloadString(ConfigurationManager.AppSettings["RecaptchaServer"] + request);
        }
    }
}
