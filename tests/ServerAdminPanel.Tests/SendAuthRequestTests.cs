/*
 * These tests exercise the authorization request. One starts the ModIo test program on a free
 * loopback port and points ModIoApiUrl at it. It clicks Send Request and checks the log, the
 * message box text and the line that program prints for the request. A WinForms timer closes each
 * message box and stores its text in order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ServerAdminPanel.Tests
{
    public class SendAuthRequestTests : WindowTest
    {
        /// <summary>
        /// Message box texts, in the order they were closed.
        /// </summary>
        private readonly List<string> shown = new List<string>();

        // Closes every message box as soon as it opens and keeps its text.
        private Timer CloseMessageBoxes()
        {
            // A WinForms timer ticks on the UI thread, including inside a message box's modal
            // loop, so it can close the box every 50 ms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Every open form other than the main window is taken as a dialog. The list is
                // copied first because closing a form changes OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Window).ToList())
                {
                    shown.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void SendAuthRequest_PostsEmailToModIoAndShowsItsAnswer()
        {
            // Port 0 lets the system choose a free port, and the listener is stopped right away so
            // the child process can bind it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using var modIo = Process.Start(new ProcessStartInfo(StubPath("ModIo"), port.ToString())
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            try
            {
                // Waiting for the Listening line keeps the request from being sent before the
                // server is ready.
                Assert.StartsWith("Listening", modIo.StandardOutput.ReadLine());
                Start(new { Email = "admin@example.com", ModIoApiUrl = "http://127.0.0.1:" + port + "/v1" });
                using var closer = CloseMessageBoxes();

                Click("SendRequest_Button");
                WaitFor(() => shown.Count == 1);

                Assert.Contains("Sending an authorization request...\r\nResponse status: OK", Log);
                Assert.Equal("A security code has been sent to admin@example.com", shown[0]);
                // The next output line should hold the email and a five-character code of capitals
                // and digits.
                Assert.Matches("^admin@example.com: [A-Z0-9]{5}$", modIo.StandardOutput.ReadLine());
            }
            finally
            {
                modIo.Kill();
            }
        }

        [Fact]
        public void SendAuthRequest_StopsAtEmptyOrMalformedEmail()
        {
            // The timer must run before the clicks, because each message box blocks Click until it
            // is closed.
            using var closer = CloseMessageBoxes();
            Start(new { Email = "" });
            Click("SendRequest_Button");
            Start(new { Email = "admin@" });
            Click("SendRequest_Button");

            // The empty email and the malformed one each raise one message box, in this order, and
            // neither sends a request.
            Assert.Equal(new[] { "Enter email", "Invalid email format" }, shown);
            Assert.DoesNotContain("Sending", Log);
        }
    }
}
