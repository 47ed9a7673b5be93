// Stand-in for mod.io's email request (POST /v1/oauth/emailrequest): mod.io can't be reached here.
// Usage: ModIo.exe PORT. It listens on 127.0.0.1:PORT and prints "<email>: <code>" in place of the mail.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Web;

namespace ServerAdminPanel.Stubs
{
    internal static class Program
    {
        static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/v1");

            var random = new Random();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                int status;
                object answer;

                if (request.HttpMethod != "POST" || !request.Url.AbsolutePath.EndsWith("/oauth/emailrequest"))
                {
                    status = 404;
                    answer = new { error = new { code = 404, message = "Not found." } };
                }
                else if (string.IsNullOrEmpty(request.QueryString["api_key"]))
                {
                    status = 401;
                    answer = new { error = new { code = 401, message = "No api_key was given." } };
                }
                else
                {
                    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                    string email = HttpUtility.ParseQueryString(body)["email"];

                    if (!IsEmail(email))
                    {
                        status = 422;
                        answer = new { error = new { code = 422, message = "Validation Failed. Please see below to fix invalid input:", errors = new { email = "The email must be a valid email address." } } };
                    }
                    else
                    {
                        string code = "";
                        // The code is never stored, and every other route, mod.io's email exchange
                        // included, gets a 404 here, so no code can be traded for a token.
                        for (int i = 0; i < 5; i++)
                            code += "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"[random.Next(32)];

                        Console.WriteLine(email + ": " + code);
                        status = 200;
                        answer = new { code = 200, message = "A security code has been sent to " + email };
                    }
                }

                byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static bool IsEmail(string email)
        {
            try
            {
                return new System.Net.Mail.MailAddress(email).Address == email;
            }
            catch
            {
                return false;
            }
        }
    }
}
