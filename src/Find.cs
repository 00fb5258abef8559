/*
 * Modal dialog that collects a search string and a match-case flag. The caller sets FindString and
 * MatchCase, shows the form and reads both back afterwards. Enter triggers Find, which returns OK,
 * and Esc triggers Close, which returns Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cyvotra.ShowStrings
{
    public class Find : Form
    {
        public Find()
        {
            InitializeComponent();
        }

        private void checkBoxCase_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the box into MatchCase on each toggle, so MatchCase holds the last state even
            // when the dialog is cancelled.
            MatchCase = checkBoxCase.Checked;
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated methods

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            textBoxSearch = new TextBox();
            checkBoxCase = new CheckBox();
            buttonFind = new Button();
            buttonClose = new Button();
            labelFind = new Label();
            SuspendLayout();
            // 
            // textBoxSearch
            // 
            textBoxSearch.Location = new System.Drawing.Point(137, 17);
            textBoxSearch.Name = "textBoxSearch";
            textBoxSearch.Size = new System.Drawing.Size(206, 20);
            textBoxSearch.TabIndex = 8;
            // 
            // checkBoxCase
            // 
            checkBoxCase.Location = new System.Drawing.Point(41, 51);
            checkBoxCase.Name = "checkBoxCase";
            checkBoxCase.Size = new System.Drawing.Size(86, 21);
            checkBoxCase.TabIndex = 9;
            checkBoxCase.Text = "Match case";
            checkBoxCase.CheckedChanged += new EventHandler(this.checkBoxCase_CheckedChanged);
            // 
            // buttonFind
            // 
            buttonFind.DialogResult = DialogResult.OK;
            buttonFind.Location = new System.Drawing.Point(203, 52);
            buttonFind.Name = "buttonFind";
            buttonFind.Size = new System.Drawing.Size(63, 20);
            buttonFind.TabIndex = 11;
            buttonFind.Text = "Find";
            // 
            // buttonClose
            // 
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new System.Drawing.Point(281, 52);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(62, 20);
            buttonClose.TabIndex = 10;
            buttonClose.Text = "Close";
            // 
            // labelFind
            // 
            labelFind.Location = new System.Drawing.Point(41, 17);
            labelFind.Name = "labelFind";
            labelFind.Size = new System.Drawing.Size(83, 20);
            labelFind.TabIndex = 7;
            labelFind.Text = "Find What:";
            labelFind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Find
            // 
            AcceptButton = buttonFind;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(384, 88);
            Controls.Add(textBoxSearch);
            Controls.Add(checkBoxCase);
            Controls.Add(buttonFind);
            Controls.Add(buttonClose);
            Controls.Add(labelFind);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Find";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Find";
            Load += new System.EventHandler(Find_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private IContainer components;
        private TextBox textBoxSearch;
        private CheckBox checkBoxCase;
        private Button buttonFind;
        private Button buttonClose;
        private Label labelFind;

        public string FindString
        {
            // Has no separate field, because the text lives in the box itself.
            get { return textBoxSearch.Text; }
            set { textBoxSearch.Text = value; }
        }

        /// <summary>
        /// Kept apart from the checkbox, which reads it only at Load, so later changes don't reach
        /// the box.
        /// </summary>
        public bool MatchCase { get; set; }

        private void Find_Load(object sender, EventArgs e)
        {
            checkBoxCase.Checked = MatchCase;
            textBoxSearch.Text = FindString;
        }
    }
}
