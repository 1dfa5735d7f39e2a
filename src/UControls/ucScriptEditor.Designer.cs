namespace Allegra.UControls
{
    partial class ucScriptEditor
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnLineNum = new System.Windows.Forms.Panel();
            this.rtxtEdit = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // pnLineNum
            // 
            this.pnLineNum.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnLineNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLineNum.Location = new System.Drawing.Point(0, 0);
            this.pnLineNum.Margin = new System.Windows.Forms.Padding(0);
            this.pnLineNum.Name = "pnLineNum";
            this.pnLineNum.Size = new System.Drawing.Size(40, 299);
            this.pnLineNum.TabIndex = 0;
            // 
            // rtxtEdit
            // 
            this.rtxtEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtEdit.Location = new System.Drawing.Point(40, 0);
            this.rtxtEdit.Name = "rtxtEdit";
            this.rtxtEdit.Size = new System.Drawing.Size(452, 299);
            this.rtxtEdit.TabIndex = 1;
            this.rtxtEdit.Text = "";
            this.rtxtEdit.SelectionChanged += new System.EventHandler(this.rtxtEdit_SelectionChanged);
            this.rtxtEdit.VScroll += new System.EventHandler(this.rtxtEdit_VScroll);
            this.rtxtEdit.FontChanged += new System.EventHandler(this.rtxtEdit_FontChanged);
            this.rtxtEdit.SizeChanged += new System.EventHandler(this.rtxtEdit_SizeChanged);
            this.rtxtEdit.TextChanged += new System.EventHandler(this.rtxtEdit_TextChanged);
            // 
            // ucScriptEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.rtxtEdit);
            this.Controls.Add(this.pnLineNum);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucScriptEditor";
            this.Size = new System.Drawing.Size(492, 299);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnLineNum;
        private System.Windows.Forms.RichTextBox rtxtEdit;
    }
}
