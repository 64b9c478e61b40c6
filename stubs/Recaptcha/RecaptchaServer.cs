// Stand-in for the reCAPTCHA server, which cannot be reached from this machine. A small HTTP server
// on 127.0.0.1 (port from the command line, 8732 by default):
//   GET /challenge            issues a challenge: a new token for two random words; answers the token
//   GET /image?c=TOKEN        the challenge's "image": its words, as plain text
//   GET /verify?response=TEXT "true" when TEXT matches the words of an issued challenge that has not
//                             been used yet (that challenge is then used up), else "false"
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace RecaptchaStandIn
{
    public static class RecaptchaServer
    {
        static readonly Dictionary<string, string> unused = new Dictionary<string, string>();
        static readonly Random random = new Random();

        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8732") + "/");
            listener.Start();
            Console.WriteLine("reCAPTCHA stand-in listening at " + listener.Prefixes.First());
            while (true)
            {
                var context = listener.GetContext();
                int status;
                var body = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString, out status);
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Answer(string path, System.Collections.Specialized.NameValueCollection query, out int status)
        {
            status = 200;
            lock (unused)
            {
                switch (path)
                {
                    case "/challenge":
                        var token = Guid.NewGuid().ToString("N");
                        unused[token] = Word() + " " + Word();
                        return token;
                    case "/image":
                        string words;
                        if (unused.TryGetValue(query["c"] ?? string.Empty, out words))
                            return words;
                        status = 404;
                        return "unknown challenge";
                    case "/verify":
                        var answer = string.Join(" ", (query["response"] ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToLowerInvariant();
                        var match = unused.FirstOrDefault(c => c.Value == answer).Key;
                        if (match == null)
                            return "false";
                        unused.Remove(match);
                        return "true";
                    default:
                        status = 404;
                        return "not found";
                }
            }
        }

        static string Word()
        {
            var letters = new char[random.Next(5, 8)];
            for (int i = 0; i < letters.Length; i++)
                letters[i] = (char)('a' + random.Next(26));
            return new string(letters);
        }
    }
}
