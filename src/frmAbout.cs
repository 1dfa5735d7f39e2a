/*
 * Shows an about dialog whose texts come from the executing assembly's attributes. The constructor
 * fills them in after InitializeComponent creates the controls. Each accessor reads the first
 * matching attribute and returns an empty string when there is none; the title falls back to the
 * executable's file name instead. Clicking the link label passes a fixed web address to
 * Process.Start. The OK button closes the dialog through its Cancel result.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace Allegra
{



    internal class frmAbout : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label lbProductDescription;
        private Label labelVersion;
        private Label labelCopyright;
        private Button okButton;
        private Label lbCompany;
        private LinkLabel llbTALRENIX;
        private Label lbBuiltTime;
        private PictureBox picLogo;
        private Label lbContact;

        public frmAbout()
        {
            // Must run first, because the lines below set text on controls it creates, replacing
            // the designer placeholder texts.
            InitializeComponent();

            // Initialize all of the text displayed on the About Box.
            this.Text = String.Format("About {0}", this.AssemblyTitle);
            this.lbProductDescription.Text = this.AssemblyDescription;
            this.labelVersion.Text = String.Format("Version {0}", this.AssemblyVersion);
            this.labelCopyright.Text = String.Format("{0}\r\n{1}", this.AssemblyCopyright, this.AssemblyCompany);
            this.lbCompany.Text = this.AssemblyCompany;
            // The built date comes from a fixed value in AssemblyBuiltDate, not from the build
            // itself.
            this.lbBuiltTime.Text = String.Format("Built Time {0}", this.AssemblyBuiltDate());

            // 將連結事件綁訂
            llbTALRENIX.LinkClicked += llbTALRENIX_LinkClicked;

            this.lbContact.Text = "+1(555)010-0100\r\n+1(555)010-0200";

        }

        void llbTALRENIX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marking the link visited makes it redraw in the visited colour before the address is
            // opened.
            this.llbTALRENIX.LinkVisited = true;
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }



        #region Assembly Attribute Accessors

        public string AssemblyTitle
        {
            get
            {
                // Get all Title attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // If there is at least one Title attribute
                if (attributes.Length > 0)
                {
                    // Select the first one
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // If it is not an empty string, return it
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        private string AssemblyBuiltDate()
        {
            DateTime bd = new DateTime(2018, 7, 22);
            // In a custom format the '/' is replaced by the current culture's date separator, so a
            // culture using '.' gives month.day.year.
            return bd.ToString(@"MM/dd/yyyy");
        }

        /// <summary>
        /// Returns an empty string when the attribute is absent, leaving the description label
        /// blank.
        /// </summary>
        public string AssemblyDescription
        {
            get
            {
                
                // Get all Description attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // If there aren't any Description attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Description attribute, return its value
                
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                // Get all Product attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // If there aren't any Product attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Product attribute, return its value
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                // Get all Copyright attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                // If there aren't any Copyright attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Copyright attribute, return its value
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                // Get all Company attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                // If there aren't any Company attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Company attribute, return its value
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion
        /// <summary>
        /// 清除任何使用中的資源
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call passes disposing as true, so contained components are
            // released on that path and not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            tableLayoutPanel = new TableLayoutPanel();
            lbProductDescription = new Label();
            labelVersion = new Label();
            okButton = new Button();
            lbCompany = new Label();
            lbBuiltTime = new Label();
            picLogo = new PictureBox();
            llbTALRENIX = new LinkLabel();
            labelCopyright = new Label();
            lbContact = new Label();
            tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(lbProductDescription, 1, 1);
            tableLayoutPanel.Controls.Add(labelVersion, 1, 2);
            tableLayoutPanel.Controls.Add(okButton, 1, 6);
            tableLayoutPanel.Controls.Add(lbCompany, 0, 0);
            tableLayoutPanel.Controls.Add(lbBuiltTime, 1, 3);
            tableLayoutPanel.Controls.Add(picLogo, 0, 1);
            tableLayoutPanel.Controls.Add(llbTALRENIX, 0, 4);
            tableLayoutPanel.Controls.Add(labelCopyright, 1, 4);
            tableLayoutPanel.Controls.Add(lbContact, 0, 5);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(9, 9);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 7;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel.Size = new System.Drawing.Size(464, 212);
            tableLayoutPanel.TabIndex = 0;
            // 
            // lbProductDescription
            // 
            lbProductDescription.Dock = DockStyle.Fill;
            lbProductDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbProductDescription.ForeColor = System.Drawing.Color.Blue;
            lbProductDescription.Location = new System.Drawing.Point(206, 31);
            lbProductDescription.Margin = new Padding(6, 0, 3, 0);
            lbProductDescription.Name = "lbProductDescription";
            lbProductDescription.Size = new System.Drawing.Size(255, 27);
            lbProductDescription.TabIndex = 19;
            lbProductDescription.Text = "Product Name";
            lbProductDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            labelVersion.Dock = DockStyle.Fill;
            labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelVersion.Location = new System.Drawing.Point(206, 58);
            labelVersion.Margin = new Padding(6, 0, 3, 0);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(255, 27);
            labelVersion.TabIndex = 0;
            labelVersion.Text = "Version";
            labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Dock = DockStyle.Right;
            okButton.Location = new System.Drawing.Point(386, 181);
            okButton.Margin = new Padding(3, 0, 3, 0);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 31);
            okButton.TabIndex = 24;
            okButton.Text = "&OK";
            // 
            // lbCompany
            // 
            lbCompany.AutoSize = true;
            tableLayoutPanel.SetColumnSpan(lbCompany, 2);
            lbCompany.Dock = DockStyle.Fill;
            lbCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCompany.Location = new System.Drawing.Point(3, 0);
            lbCompany.Name = "lbCompany";
            lbCompany.Size = new System.Drawing.Size(458, 31);
            lbCompany.TabIndex = 25;
            lbCompany.Text = "label1";
            lbCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbBuiltTime
            // 
            lbBuiltTime.AutoSize = true;
            lbBuiltTime.Dock = DockStyle.Fill;
            lbBuiltTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbBuiltTime.Location = new System.Drawing.Point(203, 85);
            lbBuiltTime.Name = "lbBuiltTime";
            lbBuiltTime.Size = new System.Drawing.Size(258, 27);
            lbBuiltTime.TabIndex = 27;
            lbBuiltTime.Text = "Built Date";
            lbBuiltTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLogo
            // 
            picLogo.Dock = DockStyle.Fill;
            picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            picLogo.Location = new System.Drawing.Point(0, 31);
            picLogo.Margin = new Padding(0);
            picLogo.Name = "picLogo";
            tableLayoutPanel.SetRowSpan(picLogo, 3);
            picLogo.Size = new System.Drawing.Size(200, 81);
            picLogo.TabIndex = 28;
            picLogo.TabStop = false;
            // 
            // llbTALRENIX
            // 
            llbTALRENIX.AutoSize = true;
            llbTALRENIX.Dock = DockStyle.Fill;
            llbTALRENIX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            llbTALRENIX.LinkColor = System.Drawing.Color.Blue;
            llbTALRENIX.Location = new System.Drawing.Point(3, 112);
            llbTALRENIX.Name = "llbTALRENIX";
            llbTALRENIX.Size = new System.Drawing.Size(194, 27);
            llbTALRENIX.TabIndex = 26;
            llbTALRENIX.TabStop = true;
            llbTALRENIX.Text = "www.vendor.example";
            llbTALRENIX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCopyright
            // 
            labelCopyright.Dock = DockStyle.Fill;
            labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCopyright.Location = new System.Drawing.Point(206, 112);
            labelCopyright.Margin = new Padding(6, 0, 3, 0);
            labelCopyright.Name = "labelCopyright";
            tableLayoutPanel.SetRowSpan(labelCopyright, 2);
            labelCopyright.Size = new System.Drawing.Size(255, 69);
            labelCopyright.TabIndex = 21;
            labelCopyright.Text = "Copyright";
            labelCopyright.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbContact
            // 
            lbContact.AutoSize = true;
            lbContact.Dock = DockStyle.Fill;
            lbContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbContact.Location = new System.Drawing.Point(3, 139);
            lbContact.Name = "lbContact";
            lbContact.Size = new System.Drawing.Size(194, 42);
            lbContact.TabIndex = 29;
            lbContact.Text = "Contact";
            lbContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmAbout
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(482, 230);
            Controls.Add(tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            Padding = new Padding(9);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmAbout";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            ResumeLayout(false);

        }
    }
}
