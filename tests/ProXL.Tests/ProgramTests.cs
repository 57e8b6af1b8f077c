/*
 * Drives the MS.Programs services around the program: activation, the about box, feedback, error
 * reports and update checks. Each test that talks to a network points the matching setting at a
 * local Server, acts through a form or a Program method, and answers any message boxes with
 * Dialogs.Answer. It then inspects the request the server recorded. Updator is also tested on its
 * own, to pin how it parses the feed and orders newer versions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MS.Programs;
using Xunit;
using MsSettings = MS.Programs.Properties.Settings;

namespace ProXL.Tests
{
    /// <summary>
    /// Every test gets a new Program, typed and versioned as below; the about box, error reports
    /// and update checks all report this version.
    /// </summary>
    public class ProgramTests
    {
        private readonly Program _program = new Program(ProgramType.ProXL, new System.Version(1, 0, 0, 0));

        /// <summary>
        /// Find searches nested controls too and takes the first match; a missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static void Click(Form form, string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();

        private static void Type(Form form, string box, string text) => form.Controls.Find(box, true)[0].Text = text;

        [Fact]
        public void RefusedKeyKeepsTheGateShut()
        {
            // The server is built with status 403 and this text, the answer a refused key gets.
            using (var server = new Server(403, "ключ не найден"))
            using (var form = new FrmActivate(_program))
            {
                // Set after the form is built and before the click, so the click posts to the
                // local server.
                MsSettings.Default["UrlActivate"] = server.Url + "activate";
                form.Show();
                Type(form, "txtKey", "AAAA-BBBB");

                // The until condition asks for at least one message before Answer returns.
                var messages = Dialogs.Answer(() => Click(form, "btnActivate"), until: m => m.Count > 0);

                Assert.Contains("ключ не найден", Assert.Single(messages));
                // The typed key is posted as the form field key.
                Assert.Equal("AAAA-BBBB", server.Requests.Take().Form["key"]);
                // After the refusal GetHashCode must still return 0.
                Assert.Equal(0, _program.GetHashCode());
            }
        }

        [Fact]
        public void AboutShowsTheProgramAndItsVersion()
        {
            // The about box is a single message holding the program's name and its full four-part
            // version.
            var message = Assert.Single(Dialogs.Answer(_program.ShowFormAbout));
            Assert.Contains("ProXL", message);
            Assert.Contains("1.0.0.0", message);
        }

        [Fact]
        public void FeedbackWithoutMessageIsRefusedAndOneWithMessageIsSent()
        {
            using (var server = new Server())
            using (var form = new FrmFeedback(_program, "Есть предложение!"))
            {
                MsSettings.Default["UrlFeedback"] = server.Url + "feedback";
                form.Show();

                // An empty message is refused with a prompt, and nothing reaches the server.
                Assert.Equal("Напишите сообщение", Assert.Single(Dialogs.Answer(() => Click(form, "btnSend"))));
                Assert.Empty(server.Requests);

                Type(form, "txtMessage", "Добавьте кнопку");
                Type(form, "txtEmail", "user@example.org");
                var sent = Dialogs.Answer(() => Click(form, "btnSend"), until: m => m.Count > 0);

                var request = server.Requests.Take().Form;
                Assert.Equal("Добавьте кнопку", request["message"]);
                Assert.Equal("user@example.org", request["email"]);
                // The kind given to the form's constructor is sent along with the typed message
                // and address.
                Assert.Equal("Есть предложение!", request["kind"]);
            }
        }

        [Fact]
        public void ErrorReportReachesTheServerAndAFailedOneIsDropped()
        {
            using (var server = new Server())
            {
                MsSettings.Default["UrlErrorReport"] = server.Url + "error";
                Exception error;
                try
                {
                    // The exception is thrown and caught so that it carries a stack trace naming
                    // this test method.
                    throw new InvalidOperationException("сбой");
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                _program.SendErrorReport(error);

                // TryTake waits up to 5000 ms for the report to be recorded.
                Assert.True(server.Requests.TryTake(out var request, 5000));
                Assert.Equal("System.InvalidOperationException", request.Form["type"]);
                Assert.Equal("сбой", request.Form["message"]);
                Assert.Contains(nameof(ErrorReportReachesTheServerAndAFailedOneIsDropped), request.Form["stackTrace"]);
                Assert.Equal("ProXL", request.Form["program"]);
                Assert.Equal("1.0.0.0", request.Form["version"]);
            }

            // Nothing listens on port 1, so this send fails; the test only passes if the call
            // returns without throwing.
            MsSettings.Default["UrlErrorReport"] = "http://127.0.0.1:1/error";
            _program.SendErrorReport(new Exception());
        }

        [Fact]
        public void CheckAndUpdateListsNewerVersionsOrSaysThereAreNone()
        {
            using (var server = new Server(200, Feed("1.0.0", "1.1.0")))
            {
                // {0} is replaced by the program's name, as the recorded path shows.
                MsSettings.Default["UrlUpdate"] = server.Url + "update/{0}.xml";

                // The offer of the newer version is answered No, so the check ends at the message.
                var newer = Dialogs.Answer(() => _program.CheckAndUpdate(), DialogResult.No, m => m.Count > 0);
                server.Body = Feed("0.9.0", "1.0.0");
                var none = Dialogs.Answer(() => _program.CheckAndUpdate(), until: m => m.Count > 0);

                Assert.Contains("ProXL 1.1.0.0 от 02.03.2026\nВерсия 1.1.0", Assert.Single(newer));
                Assert.DoesNotContain("1.0.0.0", newer[0]);
                // A feed holding only older or equal versions gives the no-updates message.
                Assert.Contains("Обновлений нет", Assert.Single(none));
                Assert.Equal("/update/ProXL.xml", server.Requests.Take().Path);
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task UpdatorTakesOnlyNewerVersionsNewestFirst()
        {
            using (var server = new Server(200, Feed("0.9.9.9", "1.2.3.4", "1.2.3.5", "1.2.4", "1.3.0", "2.0.0", "1.1.9.9")))
            {
                var updator = new Updator(new MS.Programs.Version { Major = 1, Minor = 2, Build = 3, Revision = 4 }, server.Url);

                Assert.True(await updator.CheckUpdate());
                // Newer versions come newest first, short numbers padded with zeros, so 1.2.4
                // becomes 1.2.4.0.
                Assert.Equal(new[] { "2.0.0.0", "1.3.0.0", "1.2.4.0", "1.2.3.5" }, updator.NewVersions.Select(v => v.Text));
                // Versions keeps every parsed entry in feed order, so index 3 is the fourth,
                // 1.2.4.
                var parsed = updator.Versions[3];
                Assert.Equal("ProXL", parsed.Name);
                Assert.Equal("Версия 1.2.4", parsed.Description);
                Assert.Equal("http://example.org/1.2.4", parsed.Link);
                Assert.Equal(new DateTime(2026, 3, 2), parsed.Date);

                server.Body = "<root><Version name=\"ProXL\"><Number>3.0.0</Number></Version></root>";
                // A version with only a number, though higher, makes CheckUpdate return false.
                Assert.False(await updator.CheckUpdate());
            }
        }

        /// <summary>
        /// Each number becomes a Version element with a description, a link, the number and the
        /// same date.
        /// </summary>
        private static string Feed(params string[] numbers) =>
            "<root>" + string.Concat(numbers.Select(n =>
                $"<Version name=\"ProXL\"><Description>Версия {n}</Description><Link>http://example.org/{n}</Link><Number>{n}</Number><Date>2026-03-02</Date></Version>")) + "</root>";
    }
}
