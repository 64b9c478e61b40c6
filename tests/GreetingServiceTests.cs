/*
 * Runs the greeting WCF service and the reCAPTCHA process as separate mono processes and calls the
 * service through its generated asynchronous client. The fixture starts both before any test of
 * the collection, waits for each to report that it is listening, and kills them when the
 * collection is done; SampleTests shares it. Every call goes through Await, which turns a
 * Completed event into a blocking wait, and captcha answers are read from the reCAPTCHA process by
 * token, so each save first fetches a challenge and its words.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using GreetingCreator.GreetingServiceReference;
using Xunit;

namespace Tests
{
    /// <summary>Starts the reCAPTCHA stand-in and the greeting service from their build folders, as the README's start command does.</summary>
    public sealed class GreetingServiceFixture : IDisposable
    {
        /// <summary>
        /// The fixed local port the service listens on; the client reaches it with a plain
        /// BasicHttpBinding.
        /// </summary>
        public const string ServiceAddress = "http://127.0.0.1:8731/GreetingService";
        public static readonly string ServiceFolder = Built("GreetingWCFService");
        readonly Process[] processes;

        public GreetingServiceFixture()
        {
            // Both are started before the check loop runs; each must print a first line containing
            // listening, or the fixture fails and with it every test in the collection.
            processes = new[] { Start(Path.Combine(Built("stubs/Recaptcha"), "RecaptchaStandIn.exe")), Start(Path.Combine(ServiceFolder, "GreetingWCFService.exe")) };
            foreach (var process in processes)
                Assert.Contains("listening", process.StandardOutput.ReadLine());
        }

        internal static string Built(string project)
        {
            // Swaps the tests folder in the output path for the project's folder, so a build in
            // tests/bin/Debug maps to GreetingWCFService/bin/Debug when the projects sit side by
            // side; every occurrence of the tests segment is replaced.
            return AppDomain.CurrentDomain.BaseDirectory.Replace(Path.DirectorySeparatorChar + "tests" + Path.DirectorySeparatorChar, Path.DirectorySeparatorChar + project + Path.DirectorySeparatorChar);
        }

        static Process Start(string exe)
        {
            // Standard output is redirected so the listening line can be read, and the executable
            // path is quoted so a path with spaces stays one argument.
            return Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
        }

        public static GreetingServiceClient Client()
        {
            return new GreetingServiceClient(new BasicHttpBinding(), new EndpointAddress(ServiceAddress));
        }

        /// <summary>Reads the challenge's "image" as a person would, from the reCAPTCHA stand-in.</summary>
        public static string Words(string token)
        {
            using (var web = new WebClient())
                return web.DownloadString("http://127.0.0.1:8732/image?c=" + token);
        }

        /// <summary>
        /// The handler is attached before the call so a quick completion is not missed, and a wait
        /// longer than 60 seconds fails the test with a message. Handlers stay attached to the
        /// client, so older ones fire again on later calls; TrySetResult makes that a no-op on
        /// their finished tasks.
        /// </summary>
        public static TArgs Await<TArgs>(Action<EventHandler<TArgs>> subscribe, Action call) where TArgs : AsyncCompletedEventArgs
        {
            var done = new TaskCompletionSource<TArgs>();
            subscribe((s, e) => done.TrySetResult(e));
            call();
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(60)), "no answer from the service");
            return done.Task.Result;
        }

        public void Dispose()
        {
            // Both processes are killed outright rather than asked to stop.
            foreach (var process in processes)
                process.Kill();
        }
    }

    /// <summary>
    /// One fixture instance serves every class marked with this collection name.
    /// </summary>
    [CollectionDefinition("greeting service")]
    public class GreetingServiceCollection : ICollectionFixture<GreetingServiceFixture> { }

    [Collection("greeting service")]
    public class GreetingServiceTests
    {
        static string Captcha(GreetingServiceClient client)
        {
            var e = GreetingServiceFixture.Await<GetCaptchaCompletedEventArgs>(h => client.GetCaptchaCompleted += h, () => client.GetCaptchaAsync());
            return e.Result.Token;
        }

        static GreetingResponse Save(GreetingServiceClient client, string answer, GreetingData greeting)
        {
            return GreetingServiceFixture.Await<SaveGreetingCompletedEventArgs>(h => client.SaveGreetingCompleted += h, () => client.SaveGreetingAsync(answer, greeting)).Result;
        }

        static GreetingResponse SaveAndSend(GreetingServiceClient client, string recipient)
        {
            // A fresh challenge for every send, since an answer is accepted only once.
            var answer = GreetingServiceFixture.Words(Captcha(client));
            var sender = new SenderInfo { SenderEmail = "anna@example.org", RecipientEmail = recipient };
            return GreetingServiceFixture.Await<SaveAndSendGreetingCompletedEventArgs>(h => client.SaveAndSendGreetingCompleted += h,
                () => client.SaveAndSendGreetingAsync(answer, new GreetingData { Message = "Hello" }, sender)).Result;
        }

        static GreetingData Get(GreetingServiceClient client, Guid id)
        {
            return GreetingServiceFixture.Await<GetGreetingCompletedEventArgs>(h => client.GetGreetingCompleted += h, () => client.GetGreetingAsync(id)).Result;
        }

        [Fact]
        public void GetCaptchaGivesATokenThatRecaptchaKnows()
        {
            var token = Captcha(GreetingServiceFixture.Client());
            // The words for a token the reCAPTCHA process knows are two, separated by one space.
            Assert.Equal(2, GreetingServiceFixture.Words(token).Split(' ').Length);
        }

        [Fact]
        public void SaveGreetingWithTheRightAnswerKeepsTheGreeting()
        {
            var client = GreetingServiceFixture.Client();
            var greeting = new GreetingData
            {
                Message = "Happy birthday",
                MediaElements = new ObservableCollection<MediaElementData>
                {
                    new MediaElementData { Value = "images/flowers.png", TemplateName = "ImageTemplate" },
                    new MediaElementData { Value = "Cheers", TemplateName = "WordTemplate", Angle = -12.5, PositionX = 30, PositionY = -7 },
                }
            };
            var answer = GreetingServiceFixture.Words(Captcha(client));
            var saved = Save(client, answer, greeting);
            Assert.Equal(GreetingStatus.Succeeded, saved.Status);
            Assert.NotEqual(Guid.Empty, saved.GreetingID);

            var back = Get(client, saved.GreetingID);
            Assert.Equal("Happy birthday", back.Message);
            // Unset angles and positions read back as 0, and the elements keep their order.
            Assert.Equal(new[] { "images/flowers.png/ImageTemplate/0/0/0", "Cheers/WordTemplate/-12.5/30/-7" },
                back.MediaElements.Select(m => string.Join("/", m.Value, m.TemplateName, m.Angle, m.PositionX, m.PositionY)));

            // An answer counts once, and a wrong one saves nothing.
            Assert.Equal(GreetingStatus.CaptchaFailed, Save(client, answer, greeting).Status);
            var wrong = Save(client, "not the words", greeting);
            Assert.Equal(GreetingStatus.CaptchaFailed, wrong.Status);
            // The failed save carries Guid.Empty as its id.
            Assert.Equal(Guid.Empty, wrong.GreetingID);
        }

        [Fact]
        public void SaveAndSendGreetingMailsTheRecipient()
        {
            var client = GreetingServiceFixture.Client();
            var sent = SaveAndSend(client, "bob@example.org");
            Assert.Equal(GreetingStatus.Succeeded, sent.Status);
            // The service writes its mail as .eml files in its own mail folder; Single requires
            // exactly one of them to mention this greeting's id, which still holds when earlier
            // runs left other files there.
            var mail = Directory.GetFiles(Path.Combine(GreetingServiceFixture.ServiceFolder, "mail"), "*.eml").Select(File.ReadAllText)
                .Single(m => m.Contains(sent.GreetingID.ToString()));
            Assert.Contains("bob@example.org", mail);
            Assert.Contains("anna@example.org", mail);

            // A recipient that is not an address fails at sending and is reported as
            // SendEmailFailed, not as a fault.
            Assert.Equal(GreetingStatus.SendEmailFailed, SaveAndSend(client, "bob at nowhere").Status);
        }

        [Fact]
        public void GetGreetingOfAnUnknownIdGivesNone()
        {
            // An id the service does not know gives null rather than an error.
            Assert.Null(Get(GreetingServiceFixture.Client(), Guid.NewGuid()));
        }
    }
}
