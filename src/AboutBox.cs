/*
 * Shows a fixed-size modal dialog that names the program and its version, both read from the
 * assembly when the form is built. The one OK button is both the accept and the cancel button, so
 * Enter or Escape closes it with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Cyvotra.ShowStrings
{
    public class AboutBox : Form
    {
        /// <summary>
        /// Names the program and gives its version, both read from the assembly.
        /// </summary>
        public AboutBox()
        {
            // This call must come first, because it creates the labels that the next lines write
            // to.
            InitializeComponent();
            Assembly assembly = typeof(AboutBox).Assembly;
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            Text = "About " + product;
            labelProduct.Text = product;
            // The version shown comes from the assembly's own name, so it always matches the
            // running build.
            labelVersion.Text = "Version " + assembly.GetName().Version;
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
            labelProduct = new Label();
            labelVersion = new Label();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // labelProduct
            // 
            labelProduct.Location = new System.Drawing.Point(12, 12);
            labelProduct.Name = "labelProduct";
            labelProduct.Size = new System.Drawing.Size(260, 20);
            labelProduct.TabIndex = 0;
            // 
            // labelVersion
            // 
            labelVersion.Location = new System.Drawing.Point(12, 36);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(260, 20);
            labelVersion.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(209, 64);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(63, 20);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            // 
            // AboutBox
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonOK;
            ClientSize = new System.Drawing.Size(284, 96);
            Controls.Add(labelProduct);
            Controls.Add(labelVersion);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
        #endregion

        private IContainer components;
        private Label labelProduct;
        private Label labelVersion;
        private Button buttonOK;
    }
}
