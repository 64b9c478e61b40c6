/*
 * Runs the sample application both in a separate host process and inside the test process. The
 * host run checks the element tree the host prints, with and without the IsReadOnly init
 * parameter; the in-process tests build App and Page to check how picked images and words become
 * media elements and how MediaElementListBox chooses item templates. The captcha test talks to the
 * reCAPTCHA process started by the shared fixture, which is why the class joins the greeting
 * service collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GreetingCreator;
using GreetingCreator.GreetingServiceReference;
using GreetingCreatorSample;
using Xunit;

// The stand-in's HTML bridge, mouse capture and Application.Current are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    [Collection("greeting service")]
    public class SampleTests
    {
        static string Host(params string[] initParams)
        {
            var host = Path.Combine(GreetingServiceFixture.Built("stubs/Silverlight/Host"), "SilverlightHost.exe");
            var sample = Path.Combine(GreetingServiceFixture.Built("GreetingCreatorSample"), "GreetingCreatorSample.dll");
            // Init parameters follow the host and sample paths as further arguments.
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { host, sample }.Concat(initParams))) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                // All output is read before waiting, so the host cannot block on a full pipe; a
                // nonzero exit code fails the test.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Fact]
        public void SampleStartsFromAppInTheHost()
        {
            var output = Host("IsReadOnly=true");
            // Each level of the tree is printed two spaces deeper, with the element type, its name
            // and, for the creator, its mode in brackets.
            Assert.StartsWith("Page\n  Grid LayoutRoot\n    ImagePickerControl imagePicker\n", output);
            Assert.Contains("\n    GreetingCreatorControl greetingCreator [ReadOnly]\n", output);
            Assert.Contains("\n    ListBox wordListBox\n      ListBoxItem \"Congratulations\"\n", output);
            // Without the parameter the creator comes up editable.
            Assert.Contains("GreetingCreatorControl greetingCreator [Editable]", Host());
        }

        [Fact]
        public void PickedImagesAndWordsBecomeMediaElements()
        {
            // An App is built first so its resources are there for the page's templates, and the
            // HTML bridge is kept off.
            new App();
            HtmlPage.IsEnabled = false;
            var page = new Page { IsReadOnly = true };
            page.UpdateLayout();
            var picker = (ImagePicker.ImagePickerControl)page.FindName("imagePicker");
            var creator = (GreetingCreatorControl)page.FindName("greetingCreator");
            Assert.Equal("Editable", ControlTests.State(creator));

            // Entering opens the picker so its list takes a pick; the third image and the second
            // word then go to the creator.
            picker.MouseEnterFromHost(new Point(1, 1));
            ControlTests.Part<ListBox>(picker, "PART_PredefinedImages").SelectedIndex = 2;
            ((ListBox)page.FindName("wordListBox")).SelectedIndex = 1;

            var shown = ControlTests.Part<MediaElementListBox>(creator, "PART_MediaElements");
            var elements = shown.ItemsSource.Cast<MediaElementData>().ToList();
            // An image lands at angle 0 in the centre, while a word gets a random angle from -45
            // up to 45 and a random offset from -50 to 49 on each axis.
            Assert.Equal(new[] { "images/heart.png/ImageTemplate/0/0/0" }, elements.Take(1).Select(m => string.Join("/", m.Value, m.TemplateName, m.Angle, m.PositionX, m.PositionY)));
            Assert.Equal("Happy/WordTemplate", elements[1].Value + "/" + elements[1].TemplateName);
            Assert.InRange(elements[1].Angle, -45, 44.999);
            Assert.InRange(elements[1].PositionX, -50, 49);
            Assert.InRange(elements[1].PositionY, -50, 49);
        }

        [Fact]
        public void MediaElementListBoxGivesEachElementItsTemplate()
        {
            var app = new App();
            var list = new MediaElementListBox();
            list.Items.Add(new MediaElementData { Value = "Love", TemplateName = "WordTemplate" });
            list.Items.Add("plain");
            list.Items.Add(new MediaElementData { Value = "x", TemplateName = "NoSuchTemplate" });
            // Each item's container is the list's visual child at the same index.
            var templates = Enumerable.Range(0, 3).Select(i => ((ListBoxItem)VisualTreeHelper.GetChild(list, i)).ContentTemplate).ToList();
            Assert.Same(app.Resources["WordTemplate"], templates[0]);
            Assert.NotNull(templates[0]);
            // Items that are not MediaElementData, and ones whose TemplateName has no resource,
            // get no template instead of an error.
            Assert.Null(templates[1]);
            Assert.Null(templates[2]);
        }

        [Fact]
        public void RecaptchaControlShowsTheServiceChallengeAndReloads()
        {
            // Before its template the control reads no answer; applying this one also readies the
            // parser, so the next control has its image part before the service's answer comes back.
            var blank = new RecaptchaControl();
            // No template is applied yet, so there is no input box to read and the words are
            // empty.
            Assert.Equal(string.Empty, blank.CaptchaWords);
            blank.ApplyTemplate();
            // Turning the HTML bridge on lets the control ask the service for a challenge; the
            // finally block turns it off again because the setting is shared by every test.
            HtmlPage.IsEnabled = true;
            try
            {
                var captcha = new RecaptchaControl();
                captcha.ApplyTemplate();
                // The token arrives asynchronously, so the test polls for up to 60 seconds.
                Assert.True(SpinWait.SpinUntil(() => captcha.Token != string.Empty, 60000));
                var first = captcha.Token;
                // Fetching the words confirms that the reCAPTCHA process knows this token, since a
                // failed request throws.
                GreetingServiceFixture.Words(first);
                var image = (BitmapImage)ControlTests.Part<Image>(captcha, "PART_CaptchaImage").Source;
                Assert.EndsWith("/image?c=" + first, image.UriSource.ToString());

                ControlTests.Part<TextBox>(captcha, "PART_CaptchaInput").Text = "some words";
                Assert.Equal("some words", captcha.CaptchaWords);
                // Reloading clears the typed words and fetches a new challenge, whose token must
                // differ from the first.
                ControlTests.Click(ControlTests.Part<Button>(captcha, "PART_ReloadButton"));
                Assert.Equal(string.Empty, captcha.CaptchaWords);
                Assert.True(SpinWait.SpinUntil(() => captcha.Token != first, 60000));
                GreetingServiceFixture.Words(captcha.Token);
            }
            finally
            {
                HtmlPage.IsEnabled = false;
            }
        }
    }
}
