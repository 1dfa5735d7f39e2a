namespace Allegra
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.miConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.miConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.miUSBDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.miScript = new System.Windows.Forms.ToolStripMenuItem();
            this.miSendScript = new System.Windows.Forms.ToolStripMenuItem();
            this.miSendWithoutWait = new System.Windows.Forms.ToolStripMenuItem();
            this.miView = new System.Windows.Forms.ToolStripMenuItem();
            this.miSubstitution = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.lbPort = new System.Windows.Forms.ToolStripLabel();
            this.cbPort = new System.Windows.Forms.ToolStripComboBox();
            this.lbBaud = new System.Windows.Forms.ToolStripLabel();
            this.cbBaud = new System.Windows.Forms.ToolStripComboBox();
            this.lbWaitMs = new System.Windows.Forms.ToolStripLabel();
            this.tbWaitMs = new System.Windows.Forms.ToolStripTextBox();
            this.spMain = new System.Windows.Forms.SplitContainer();
            this.scriptEditor = new Allegra.UControls.ucScriptEditor();
            this.rtxtReceive = new System.Windows.Forms.RichTextBox();
            this.cbCommand = new System.Windows.Forms.ComboBox();
            this.tmrReceive = new System.Windows.Forms.Timer(this.components);
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.lbStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.msMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.spMain.Panel1.SuspendLayout();
            this.spMain.Panel2.SuspendLayout();
            this.spMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miConnection,
            this.miScript,
            this.miView,
            this.miHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(684, 24);
            this.msMain.TabIndex = 0;
            // 
            // miConnection
            // 
            this.miConnection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miConnect,
            this.miUSBDevices});
            this.miConnection.Name = "miConnection";
            this.miConnection.Text = "&Connection";
            // 
            // miConnect
            // 
            this.miConnect.Name = "miConnect";
            this.miConnect.Text = "&Connect";
            this.miConnect.Click += new System.EventHandler(this.miConnect_Click);
            // 
            // miUSBDevices
            // 
            this.miUSBDevices.Name = "miUSBDevices";
            this.miUSBDevices.Text = "&USB Devices";
            this.miUSBDevices.Click += new System.EventHandler(this.miUSBDevices_Click);
            // 
            // miScript
            // 
            this.miScript.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSendScript,
            this.miSendWithoutWait});
            this.miScript.Name = "miScript";
            this.miScript.Text = "&Script";
            // 
            // miSendScript
            // 
            this.miSendScript.Name = "miSendScript";
            this.miSendScript.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.miSendScript.Text = "&Send";
            this.miSendScript.Click += new System.EventHandler(this.miSendScript_Click);
            // 
            // miSendWithoutWait
            // 
            this.miSendWithoutWait.CheckOnClick = true;
            this.miSendWithoutWait.Name = "miSendWithoutWait";
            this.miSendWithoutWait.Text = "Send &Without Wait";
            this.miSendWithoutWait.CheckedChanged += new System.EventHandler(this.miSendWithoutWait_CheckedChanged);
            // 
            // miView
            // 
            this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSubstitution});
            this.miView.Name = "miView";
            this.miView.Text = "&View";
            // 
            // miSubstitution
            // 
            this.miSubstitution.CheckOnClick = true;
            this.miSubstitution.Name = "miSubstitution";
            this.miSubstitution.Text = "&Substitution";
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAbout});
            this.miHelp.Name = "miHelp";
            this.miHelp.Text = "&Help";
            // 
            // miAbout
            // 
            this.miAbout.Name = "miAbout";
            this.miAbout.Text = "&About";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbPort,
            this.cbPort,
            this.lbBaud,
            this.cbBaud,
            this.lbWaitMs,
            this.tbWaitMs});
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(684, 25);
            this.tsMain.TabIndex = 1;
            // 
            // lbPort
            // 
            this.lbPort.Name = "lbPort";
            this.lbPort.Text = "Port";
            // 
            // cbPort
            // 
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(140, 25);
            // 
            // lbBaud
            // 
            this.lbBaud.Name = "lbBaud";
            this.lbBaud.Text = "Baud";
            // 
            // cbBaud
            // 
            this.cbBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(80, 25);
            // 
            // lbWaitMs
            // 
            this.lbWaitMs.Name = "lbWaitMs";
            this.lbWaitMs.Text = "Wait (ms)";
            // 
            // tbWaitMs
            // 
            this.tbWaitMs.Name = "tbWaitMs";
            this.tbWaitMs.Size = new System.Drawing.Size(60, 25);
            this.tbWaitMs.TextChanged += new System.EventHandler(this.tbWaitMs_TextChanged);
            // 
            // spMain
            // 
            this.spMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spMain.Location = new System.Drawing.Point(0, 49);
            this.spMain.Name = "spMain";
            this.spMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spMain.Panel1
            // 
            this.spMain.Panel1.Controls.Add(this.scriptEditor);
            // 
            // spMain.Panel2
            // 
            this.spMain.Panel2.Controls.Add(this.rtxtReceive);
            this.spMain.Panel2.Controls.Add(this.cbCommand);
            this.spMain.Size = new System.Drawing.Size(684, 390);
            this.spMain.SplitterDistance = 240;
            this.spMain.TabIndex = 2;
            // 
            // scriptEditor
            // 
            this.scriptEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scriptEditor.IsShowLineIndex = true;
            this.scriptEditor.Name = "scriptEditor";
            this.scriptEditor.TabIndex = 0;
            // 
            // rtxtReceive
            // 
            this.rtxtReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtReceive.Name = "rtxtReceive";
            this.rtxtReceive.ReadOnly = true;
            this.rtxtReceive.TabIndex = 0;
            this.rtxtReceive.Text = "";
            this.rtxtReceive.WordWrap = false;
            // 
            // cbCommand
            // 
            this.cbCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbCommand.Name = "cbCommand";
            this.cbCommand.TabIndex = 1;
            this.cbCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCommand_KeyDown);
            // 
            // tmrReceive
            // 
            this.tmrReceive.Interval = 100;
            this.tmrReceive.Tick += new System.EventHandler(this.tmrReceive_Tick);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbStatus});
            this.ssMain.Location = new System.Drawing.Point(0, 439);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(684, 22);
            this.ssMain.TabIndex = 3;
            // 
            // lbStatus
            // 
            this.lbStatus.Name = "lbStatus";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.spMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "frmMain";
            this.Text = "Allegra";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.spMain.Panel1.ResumeLayout(false);
            this.spMain.Panel2.ResumeLayout(false);
            this.spMain.ResumeLayout(false);
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem miConnection;
        private System.Windows.Forms.ToolStripMenuItem miConnect;
        private System.Windows.Forms.ToolStripMenuItem miUSBDevices;
        private System.Windows.Forms.ToolStripMenuItem miScript;
        private System.Windows.Forms.ToolStripMenuItem miSendScript;
        private System.Windows.Forms.ToolStripMenuItem miSendWithoutWait;
        private System.Windows.Forms.ToolStripMenuItem miView;
        private System.Windows.Forms.ToolStripMenuItem miSubstitution;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripLabel lbPort;
        private System.Windows.Forms.ToolStripComboBox cbPort;
        private System.Windows.Forms.ToolStripLabel lbBaud;
        private System.Windows.Forms.ToolStripComboBox cbBaud;
        private System.Windows.Forms.ToolStripLabel lbWaitMs;
        private System.Windows.Forms.ToolStripTextBox tbWaitMs;
        private System.Windows.Forms.SplitContainer spMain;
        private Allegra.UControls.ucScriptEditor scriptEditor;
        private System.Windows.Forms.RichTextBox rtxtReceive;
        private System.Windows.Forms.ComboBox cbCommand;
        private System.Windows.Forms.Timer tmrReceive;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel lbStatus;
    }
}
