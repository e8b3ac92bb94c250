/*
 * xUnit tests drive FrmMain without showing it, against a local chat server process that the
 * fixture starts once for the whole class. Each test saves AppSettings pointing at that server
 * before building a form, because the constructor reads the settings. Handlers are called directly
 * and the transcript text is checked. The fixture's Dispose stops the server and deletes the
 * settings file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ChatGPTPrompts.Tests
{
    public class OpenAIServerFixture : IDisposable
    {
        public readonly string Url;
        private readonly Process Server;

        public OpenAIServerFixture()
        {
            // Binding port 0 makes the OS pick a free port, which is released again so that the
            // server can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(OpenAIServerFixture).Assembly.CodeBase).LocalPath), "OpenAIServer.exe");
            // ReadLine waits for the server's single startup line, so no test posts before the
            // listener is running.
            Server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            Server.StandardOutput.ReadLine();
            Url = "http://127.0.0.1:" + port + "/v1/chat/completions";
        }

        public void Dispose()
        {
            Server.Kill();
            // Removes Settings.bin from the application folder, so keys saved by these tests do
            // not remain after them.
            File.Delete(Application.StartupPath + "\\Settings.bin");
        }
    }

    public class ChatTests : IClassFixture<OpenAIServerFixture>
    {
        private readonly OpenAIServerFixture Fixture;

        public ChatTests(OpenAIServerFixture fixture)
        {
            Fixture = fixture;
        }

        private FrmMain NewForm(string apiKey, string url = null)
        {
            // Must run before new FrmMain(), which loads the settings in its constructor.
            AppSettings.Save(new AppSettings { OpenAIApiKey = apiKey, OpenAIModel = "test-model", OpenAIChatUrl = url ?? Fixture.Url });
            return new FrmMain();
        }

        private static void Send(FrmMain form, string text)
        {
            form.txtMessage.Text = text;
            form.btnSend_Click(null, EventArgs.Empty);
        }

        private static List<PromptInputModel> SelectTool(FrmMain form, int index)
        {
            // Mono's ListView reports its selection only once it has a window, as it has when shown.
            Assert.NotEqual(IntPtr.Zero, form.lstTools.Handle);
            // Selecting raises SelectedIndexChanged, which rebinds dgvInputs; the bound list is
            // then returned.
            form.lstTools.Items[index].Selected = true;
            return (List<PromptInputModel>)form.dgvInputs.DataSource;
        }

        [Fact]
        public void EachMessageGetsAReplyAndTheHistoryGoesAlong()
        {
            FrmMain form = NewForm("test-key");
            Send(form, "  ");
            Assert.Equal("", form.txtTranscript.Text);
            Send(form, "Hello there");
            Send(form, "Second question");
            // The first request holds 1 message; the second holds user, assistant and user, so 3.
            Assert.Contains("AI: Model test-model got 1 messages. Last user message: Hello there", form.txtTranscript.Text);
            Assert.Contains("AI: Model test-model got 3 messages. Last user message: Second question", form.txtTranscript.Text);
            Assert.Equal("", form.txtMessage.Text);
        }

        [Fact]
        public void EmptyKeyShowsTheApiErrorAndAKeySavedInSettingsIsUsed()
        {
            FrmMain form = NewForm("");
            Send(form, "Hello");
            // The empty key gets the server's 401, and its error.message is shown in the
            // transcript.
            Assert.Contains("Error: You didn't provide an API key.", form.txtTranscript.Text);
            form.txtApiKey.Text = "new-key";
            form.txtModel.Text = "other-model";
            form.btnSave_Click(null, EventArgs.Empty);
            AppSettings saved = AppSettings.Load();
            Assert.Equal(new[] { "new-key", "other-model", Fixture.Url }, new[] { saved.OpenAIApiKey, saved.OpenAIModel, saved.OpenAIChatUrl });
            Send(form, "Again");
            // Two messages: the failed "Hello" turn stays without a reply. The new model shows
            // that the saved Settings instance is used at once.
            Assert.Contains("AI: Model other-model got 2 messages. Last user message: Again", form.txtTranscript.Text);
        }

        [Fact]
        public void NoServerListeningShowsTheFailure()
        {
            // With no listener on port 1, the WebException has no response, so its own message is
            // shown.
            FrmMain form = NewForm("test-key", "http://127.0.0.1:1/v1/chat/completions");
            Send(form, "Hello");
            Assert.Matches("Error: .+", form.txtTranscript.Text);
        }

        [Fact]
        public void TextTranslatorSendsItsFilledPrompt()
        {
            FrmMain form = NewForm("test-key");
            List<PromptInputModel> inputs = SelectTool(form, 9);
            Assert.Equal(new[] { "Original language", "Translate language", "Text" }, inputs.Select(i => i.InputName));
            Assert.Equal(new[] { true, false }, form.dgvInputs.Columns.Cast<DataGridViewColumn>().Select(c => c.ReadOnly));
            form.dgvInputs.Rows[0].Cells[1].Value = "English";
            form.dgvInputs.Rows[1].Cells[1].Value = "French";
            form.dgvInputs.Rows[2].Cells[1].Value = "Good morning";
            // Starts on another tab to prove that Start switches to the chat tab.
            form.tabMain.SelectedIndex = 2;
            form.btnStart_Click(null, EventArgs.Empty);
            Assert.Same(form.tabChat, form.tabMain.SelectedTab);
            // Only the reply is checked, because it echoes the filled prompt, while the "You:"
            // entry holds the same text.
            string reply = form.txtTranscript.Text.Substring(form.txtTranscript.Text.IndexOf("AI: "));
            Assert.Contains("You will be provided with a sentence in English, and your task is to translate it into French.\n\nText To Translate: Good morning", reply);
            Assert.DoesNotContain("<", reply);
            Assert.DoesNotContain("\\n", reply);
        }

        [Fact]
        public void AToolsInputsAreItsDistinctPlaceholders()
        {
            FrmMain form = NewForm("test-key");
            SelectTool(form, 9);
            // Selecting a second tool replaces the rows, and a repeated placeholder appears only
            // once.
            Assert.Equal(new[] { "Product description", "Seed words" }, SelectTool(form, 7).Select(i => i.InputName));
        }
    }
}
