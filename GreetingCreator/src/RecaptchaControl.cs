/*
 * Shows a reCAPTCHA challenge image, fetches challenge tokens from the greeting service, and
 * exposes what the user typed. The constructor starts an asynchronous token request. The
 * completion handler stores the token, and the Token setter points the templated image at that
 * token's image URL. OnApplyTemplate binds the three required template parts and wires the reload
 * button, which clears the input and requests a fresh token.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Browser;

using GreetingCreator.GreetingServiceReference;

namespace GreetingCreator {
    [TemplatePart(Name = "PART_CaptchaInput", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_CaptchaImage", Type = typeof(Image))]
    [TemplatePart(Name = "PART_ReloadButton", Type = typeof(Button))]

    public class RecaptchaControl : Control {

        Image _captchaImage = null;
        TextBox _captchaInput = null;
        Button _reloadButton = null;

        /// <summary>
        /// Empty means no challenge has arrived yet; OnApplyTemplate checks the length to decide
        /// whether to show an image.
        /// </summary>
        string _token = string.Empty;

        public RecaptchaControl() {
            DefaultStyleKey = typeof(RecaptchaControl);

            // A challenge is requested at construction only when the HTML bridge is enabled;
            // otherwise the token stays empty until Reload runs.
            if (HtmlPage.IsEnabled) {
                InitializeRecaptcha();
            }
        }

        public override void OnApplyTemplate() {
            _captchaImage = GetTemplateChild("PART_CaptchaImage") as Image;
            if (_captchaImage == null) {
                throw new NullReferenceException("Could not find templated PART: PART_CaptchaImage");
            }
            if (_token.Length > 0) {
                Token = _token;
            }

            _captchaInput = GetTemplateChild("PART_CaptchaInput") as TextBox;
            if (_captchaInput == null) {
                throw new NullReferenceException("Could not find templated PART: PART_CaptchaInput");
            }

            _reloadButton = GetTemplateChild("PART_ReloadButton") as Button;
            if (_reloadButton == null) {
                throw new NullReferenceException("Could not find templated PART: PART_ReloadButton");
            }
            _reloadButton.Click += OnReloadButtonClick;

            base.OnApplyTemplate();
        }

        #region Properties

        public string Token {
            get { return _token; }
            private set {
                _token = value;
                // Setting the token replaces the image source, so the image shows the challenge
                // for that token. Before the template is applied there is no image part; applying
                // the template then shows the token's challenge.
                if (_captchaImage != null) {
                    _captchaImage.Source = new BitmapImage(new Uri("http://api.recaptcha.net/image?c=" + _token, UriKind.Absolute));
                }
            }
        }

        public string CaptchaWords {
            get {
                if (_captchaInput == null) {
                    return string.Empty;
                }
                return _captchaInput.Text;
            }
        }
        #endregion Properties

        private void InitializeRecaptcha() {
            RequestRecaptcha();
        }
        private void RequestRecaptcha() {
            // Each request creates a new client bound to the named endpoint configuration, and the
            // result arrives later through GetCaptchaCompleted.
            GreetingServiceClient client = new GreetingServiceClient("BasicHttpBinding_IGreetingService");
            client.GetCaptchaCompleted += OnGetCaptchaCompleted;
            client.GetCaptchaAsync();
        }

        void OnGetCaptchaCompleted(object sender, GetCaptchaCompletedEventArgs e) {
            // On error the previous token and image stay in place, and no retry is made.
            if (e.Error == null) {
                Token = e.Result.Token;
            }
        }

        void OnReloadButtonClick(object sender, RoutedEventArgs e) {
            Reload();
        }

        public void Reload() {
            // The template must be applied first, because the input part is only assigned in
            // OnApplyTemplate.
            _captchaInput.Text = string.Empty;
            RequestRecaptcha();
        }
    }
}
