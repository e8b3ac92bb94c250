/*
 * Builds the main window from saved settings, the prompt catalogue and the tool list, then on Load
 * either finds a valid license or hides the tabs behind the activation panel. Chat turns build up
 * in Messages, and the whole history is posted on every send, so the server always sees the full
 * conversation. The reply, or the best error text available, is appended to the transcript. The
 * Prompts tab copies a chosen prompt into the message box. The Tools tab turns each distinct
 * <placeholder> in a tool's prompt into a grid row, fills in the values and sends the result as a
 * chat message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ChatGPTPrompts
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Loaded once in the constructor; SendMessage reads the key, model and URL from this same
        /// instance on every call, so values stored by btnSave_Click apply to the next send without
        /// reloading.
        /// </summary>
        private readonly AppSettings Settings;
        private readonly List<PromptModel> Prompts;
        private readonly List<AIToolsModel> Tools;
        /// <summary>
        /// Conversation history is kept in order and never cleared. A user turn whose request
        /// failed stays in with no assistant turn after it, so a later send counts it too.
        /// </summary>
        private readonly JArray Messages = new JArray();
        /// <summary>
        /// Stays null until a tool is selected; btnStart_Click does nothing while it is null.
        /// </summary>
        private AIToolsModel SelectedTool;

        public FrmMain()
        {
            InitializeComponent();
            Settings = AppSettings.Load();
            txtApiKey.Text = Settings.OpenAIApiKey;
            txtModel.Text = Settings.OpenAIModel;
            Prompts = PromptModel.GetPrompts();
            // Distinct keeps the first-seen order of categories.
            lstCategories.Items.AddRange(Prompts.Select(p => p.category).Distinct().ToArray());
            Tools = AIToolsModel.Load();
            foreach (AIToolsModel tool in Tools)
            {
                // Items are added in list order, so a ListView index is also an index into Tools,
                // which lstTools_SelectedIndexChanged relies on.
                lstTools.Items.Add(tool.Name, tool.ImageKey);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            ResellerLicenseValidation saved = ResellerLicenseValidation.LoadLicense();
            // Reseller license first, then a saved purchase code; the activation panel is shown
            // only when both fail.
            if (ResellerLicenseValidation.CheckLicense(saved.License, ProductInfo.GetProductSlug()))
            {
                Text += " - License expires in " + ResellerLicenseValidation.GetFutureDate(ResellerLicenseValidation.GetExpiryDateFromLicense(saved.License, ProductInfo.GetProductSlug()));
                return;
            }
            PurchaseCode purchase = PurchaseCode.LoadLicense();
            if (!string.IsNullOrEmpty(purchase.Code) && LicenseActivation.CheckLicense(purchase.Code, "false"))
            {
                return;
            }
            ShowActivation(true);
        }

        private void ShowActivation(bool show)
        {
            tabMain.Visible = !show;
            pnlActivation.Visible = show;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string key = txtLicenseKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please enter your license key.", "License Key", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A key that passes the reseller check is saved with its expiry. Otherwise it is tried
            // as a purchase code, and on failure the panel stays visible.
            if (ResellerLicenseValidation.CheckLicense(key, ProductInfo.GetProductSlug()))
            {
                ResellerLicenseValidation.SaveChanges(new ResellerLicenseValidation { License = key, DateExpiry = ResellerLicenseValidation.GetExpiryDateFromLicense(key, ProductInfo.GetProductSlug()), LastUseTime = DateTime.Now });
            }
            else if (!LicenseActivation.CheckLicense(key, "true"))
            {
                return;
            }
            ShowActivation(false);
        }

        internal void btnSend_Click(object sender, EventArgs e)
        {
            // Whitespace-only input sends nothing and leaves the box as it is; otherwise the
            // untrimmed text is sent.
            if (txtMessage.Text.Trim() == "")
            {
                return;
            }
            SendMessage(txtMessage.Text);
            txtMessage.Clear();
        }

        private void SendMessage(string text)
        {
            // Added before the request so that it is part of the posted body; it is not removed if
            // the request fails.
            Messages.Add(new JObject { { "role", "user" }, { "content", text } });
            AppendTranscript("You", text);
            try
            {
                WebClient client = new WebClient { Encoding = Encoding.UTF8 };
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.Headers[HttpRequestHeader.Authorization] = "Bearer " + Settings.OpenAIApiKey;
                // UploadString POSTs {"model", "messages"} with the whole history and blocks the
                // UI thread until the server answers.
                string response = client.UploadString(Settings.OpenAIChatUrl, new JObject { { "model", Settings.OpenAIModel }, { "messages", Messages } }.ToString());
                // A response without choices[0].message.content throws, and the catch block shows
                // that as an error.
                string reply = (string)JObject.Parse(response)["choices"][0]["message"]["content"];
                Messages.Add(new JObject { { "role", "assistant" }, { "content", reply } });
                AppendTranscript("AI", reply);
            }
            catch (Exception ex)
            {
                // The exception message is the fallback. An HTTP error body with error.message
                // replaces it, while a missing field or unparseable body (JsonException) keeps it.
                string error = ex.Message;
                WebException webError = ex as WebException;
                if (webError != null && webError.Response != null)
                {
                    try
                    {
                        using (StreamReader reader = new StreamReader(webError.Response.GetResponseStream()))
                        {
                            error = (string)JObject.Parse(reader.ReadToEnd()).SelectToken("error.message") ?? error;
                        }
                    }
                    catch (JsonException)
                    {
                    }
                }
                AppendTranscript("Error", error);
            }
        }

        private void AppendTranscript(string who, string text)
        {
            txtTranscript.AppendText(who + ": " + text + Environment.NewLine + Environment.NewLine);
        }

        private void lstCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstPrompts.Items.Clear();
            // Category matching is exact string equality against the selected category.
            lstPrompts.Items.AddRange(Prompts.Where(p => p.category == (string)lstCategories.SelectedItem).Select(p => p.PromptText).ToArray());
        }

        internal void btnUsePrompt_Click(object sender, EventArgs e)
        {
            if (lstPrompts.SelectedItem == null)
            {
                return;
            }
            txtMessage.Text = (string)lstPrompts.SelectedItem;
            tabMain.SelectedTab = tabChat;
        }

        private void lstTools_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstTools.SelectedIndices.Count == 0)
            {
                return;
            }
            SelectedTool = Tools[lstTools.SelectedIndices[0]];
            lblToolDesc.Text = SelectedTool.ToolDesc;
            List<PromptInputModel> inputs = new List<PromptInputModel>();
            string rest = SelectedTool.PromptText;
            string name;
            // The loop ends when no "<...>" pair is left. Each pass skips past the match, assuming
            // it starts at the first '<': for "Say <A> to <B>", name "A" gives 4 + 1 + 2 = 7,
            // leaving " to <B>".
            while ((name = TextMethods.GetBetween(rest, "<", ">")) != "")
            {
                // Repeated placeholders get one row, in first-seen order.
                if (!inputs.Any(i => i.InputName == name))
                {
                    inputs.Add(new PromptInputModel { InputName = name, InputValue = "" });
                }
                rest = rest.Substring(rest.IndexOf('<') + name.Length + 2);
            }
            // Binding generates the InputName and InputValue columns. Grid edits write back into
            // these same objects, which btnStart_Click reads through DataSource.
            dgvInputs.DataSource = inputs;
            dgvInputs.Columns["InputName"].ReadOnly = true;
            dgvInputs.Columns["InputValue"].ReadOnly = false; // Mono binds every column read-only
        }

        internal void btnStart_Click(object sender, EventArgs e)
        {
            if (SelectedTool == null)
            {
                return;
            }
            List<PromptInputModel> inputs = (List<PromptInputModel>)dgvInputs.DataSource;
            if (inputs.Any(i => string.IsNullOrWhiteSpace(i.InputValue)))
            {
                MessageBox.Show("Please fill in every input.", "AI Tools", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Literal backslash-n sequences in the stored prompt become real newlines.
            string prompt = SelectedTool.PromptText.Replace("\\n", "\n");
            foreach (PromptInputModel input in inputs)
            {
                // Replace substitutes every occurrence of the placeholder.
                prompt = prompt.Replace("<" + input.InputName + ">", input.InputValue);
            }
            tabMain.SelectedTab = tabChat;
            SendMessage(prompt);
        }

        internal void btnSave_Click(object sender, EventArgs e)
        {
            // Updates the Settings instance shared with SendMessage, as well as the saved copy.
            Settings.OpenAIApiKey = txtApiKey.Text.Trim();
            Settings.OpenAIModel = txtModel.Text.Trim();
            AppSettings.Save(Settings);
        }
    }
}
