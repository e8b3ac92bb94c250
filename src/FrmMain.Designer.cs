namespace ChatGPTPrompts
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabChat = new System.Windows.Forms.TabPage();
            this.txtTranscript = new System.Windows.Forms.TextBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.tabPrompts = new System.Windows.Forms.TabPage();
            this.lstPrompts = new System.Windows.Forms.ListBox();
            this.btnUsePrompt = new System.Windows.Forms.Button();
            this.lstCategories = new System.Windows.Forms.ListBox();
            this.tabTools = new System.Windows.Forms.TabPage();
            this.dgvInputs = new System.Windows.Forms.DataGridView();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblToolDesc = new System.Windows.Forms.Label();
            this.lstTools = new System.Windows.Forms.ListView();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.lblApiKey = new System.Windows.Forms.Label();
            this.txtApiKey = new System.Windows.Forms.TextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlActivation = new System.Windows.Forms.Panel();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.tabMain.SuspendLayout();
            this.tabChat.SuspendLayout();
            this.tabPrompts.SuspendLayout();
            this.tabTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInputs)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.pnlActivation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabChat);
            this.tabMain.Controls.Add(this.tabPrompts);
            this.tabMain.Controls.Add(this.tabTools);
            this.tabMain.Controls.Add(this.tabSettings);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            this.tabMain.TabIndex = 0;
            // 
            // tabChat
            // 
            this.tabChat.Controls.Add(this.txtTranscript);
            this.tabChat.Controls.Add(this.txtMessage);
            this.tabChat.Controls.Add(this.btnSend);
            this.tabChat.Name = "tabChat";
            this.tabChat.Padding = new System.Windows.Forms.Padding(6);
            this.tabChat.Text = "AI Chat";
            // 
            // txtTranscript
            // 
            this.txtTranscript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTranscript.Multiline = true;
            this.txtTranscript.Name = "txtTranscript";
            this.txtTranscript.ReadOnly = true;
            this.txtTranscript.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTranscript.TabIndex = 2;
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(772, 80);
            this.txtMessage.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSend.Image = global::ChatGPTPrompts.Properties.Resources.send;
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(772, 34);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // tabPrompts
            // 
            this.tabPrompts.Controls.Add(this.lstPrompts);
            this.tabPrompts.Controls.Add(this.btnUsePrompt);
            this.tabPrompts.Controls.Add(this.lstCategories);
            this.tabPrompts.Name = "tabPrompts";
            this.tabPrompts.Padding = new System.Windows.Forms.Padding(6);
            this.tabPrompts.Text = "AI Prompts";
            // 
            // lstPrompts
            // 
            this.lstPrompts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPrompts.HorizontalScrollbar = true;
            this.lstPrompts.Name = "lstPrompts";
            this.lstPrompts.TabIndex = 1;
            this.lstPrompts.DoubleClick += new System.EventHandler(this.btnUsePrompt_Click);
            // 
            // btnUsePrompt
            // 
            this.btnUsePrompt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnUsePrompt.Name = "btnUsePrompt";
            this.btnUsePrompt.Size = new System.Drawing.Size(592, 34);
            this.btnUsePrompt.TabIndex = 2;
            this.btnUsePrompt.Text = "Use Prompt";
            this.btnUsePrompt.Click += new System.EventHandler(this.btnUsePrompt_Click);
            // 
            // lstCategories
            // 
            this.lstCategories.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstCategories.Name = "lstCategories";
            this.lstCategories.Size = new System.Drawing.Size(180, 500);
            this.lstCategories.TabIndex = 0;
            this.lstCategories.SelectedIndexChanged += new System.EventHandler(this.lstCategories_SelectedIndexChanged);
            // 
            // tabTools
            // 
            this.tabTools.Controls.Add(this.dgvInputs);
            this.tabTools.Controls.Add(this.btnStart);
            this.tabTools.Controls.Add(this.lblToolDesc);
            this.tabTools.Controls.Add(this.lstTools);
            this.tabTools.Name = "tabTools";
            this.tabTools.Padding = new System.Windows.Forms.Padding(6);
            this.tabTools.Text = "AI Tools";
            // 
            // dgvInputs
            // 
            this.dgvInputs.AllowUserToAddRows = false;
            this.dgvInputs.AllowUserToDeleteRows = false;
            this.dgvInputs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInputs.Name = "dgvInputs";
            this.dgvInputs.RowHeadersVisible = false;
            this.dgvInputs.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnStart.Image = global::ChatGPTPrompts.Properties.Resources.start24;
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(532, 34);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblToolDesc
            // 
            this.lblToolDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblToolDesc.Name = "lblToolDesc";
            this.lblToolDesc.Size = new System.Drawing.Size(532, 40);
            // 
            // lstTools
            // 
            this.lstTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstTools.HideSelection = false;
            this.lstTools.MultiSelect = false;
            this.lstTools.Name = "lstTools";
            this.lstTools.Size = new System.Drawing.Size(240, 500);
            this.lstTools.TabIndex = 0;
            this.lstTools.View = System.Windows.Forms.View.List;
            this.lstTools.SelectedIndexChanged += new System.EventHandler(this.lstTools_SelectedIndexChanged);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.lblApiKey);
            this.tabSettings.Controls.Add(this.txtApiKey);
            this.tabSettings.Controls.Add(this.lblModel);
            this.tabSettings.Controls.Add(this.txtModel);
            this.tabSettings.Controls.Add(this.btnSave);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Text = "Settings";
            // 
            // lblApiKey
            // 
            this.lblApiKey.AutoSize = true;
            this.lblApiKey.Location = new System.Drawing.Point(12, 18);
            this.lblApiKey.Name = "lblApiKey";
            this.lblApiKey.Text = "OpenAI API Key:";
            // 
            // txtApiKey
            // 
            this.txtApiKey.Location = new System.Drawing.Point(130, 15);
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Size = new System.Drawing.Size(400, 20);
            this.txtApiKey.TabIndex = 0;
            this.txtApiKey.UseSystemPasswordChar = true;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(12, 48);
            this.lblModel.Name = "lblModel";
            this.lblModel.Text = "Model:";
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(130, 45);
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(200, 20);
            this.txtModel.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ChatGPTPrompts.Properties.Resources.save24;
            this.btnSave.Location = new System.Drawing.Point(130, 78);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlActivation
            // 
            this.pnlActivation.Controls.Add(this.lblLicenseKey);
            this.pnlActivation.Controls.Add(this.txtLicenseKey);
            this.pnlActivation.Controls.Add(this.btnActivate);
            this.pnlActivation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActivation.Name = "pnlActivation";
            this.pnlActivation.TabIndex = 1;
            this.pnlActivation.Visible = false;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new System.Drawing.Point(12, 18);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Text = "License Key:";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new System.Drawing.Point(130, 15);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(400, 20);
            this.txtLicenseKey.TabIndex = 0;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(130, 45);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(100, 30);
            this.btnActivate.TabIndex = 1;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlActivation);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ChatGPTPrompts";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.tabMain.ResumeLayout(false);
            this.tabChat.ResumeLayout(false);
            this.tabChat.PerformLayout();
            this.tabPrompts.ResumeLayout(false);
            this.tabTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInputs)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.pnlActivation.ResumeLayout(false);
            this.pnlActivation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.TabControl tabMain;
        internal System.Windows.Forms.TabPage tabChat;
        internal System.Windows.Forms.TextBox txtTranscript;
        internal System.Windows.Forms.TextBox txtMessage;
        internal System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TabPage tabPrompts;
        internal System.Windows.Forms.ListBox lstPrompts;
        private System.Windows.Forms.Button btnUsePrompt;
        internal System.Windows.Forms.ListBox lstCategories;
        private System.Windows.Forms.TabPage tabTools;
        internal System.Windows.Forms.DataGridView dgvInputs;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblToolDesc;
        internal System.Windows.Forms.ListView lstTools;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.Label lblApiKey;
        internal System.Windows.Forms.TextBox txtApiKey;
        private System.Windows.Forms.Label lblModel;
        internal System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Panel pnlActivation;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Button btnActivate;
    }
}
