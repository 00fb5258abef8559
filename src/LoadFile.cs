/*
 * Small progress dialog that is shown while a file loads. The caller advances it with Next, or can
 * switch its style, and reads DialogResult to learn whether the user pressed Abort.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cyvotra.ShowStrings
{
    public class LoadFile : Form
    {
        public LoadFile()
        {
            InitializeComponent();
            // Replaces the designer's Marquee style with a 0–100 block bar. With Step 1, each Next
            // call adds one percent, so 100 calls fill the bar.
            progressBarMain.Value   = 0;
            progressBarMain.Minimum = 0;
            progressBarMain.Maximum = 100;
            progressBarMain.Style   = ProgressBarStyle.Blocks;
            // Presets the result to OK. The Abort handler is the code here that changes it.
            DialogResult = DialogResult.OK;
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
            buttonAbort = new Button();
            progressBarMain = new ProgressBar();
            SuspendLayout();
            // 
            // buttonAbort
            // 
            buttonAbort.DialogResult = DialogResult.Abort;
            buttonAbort.Location = new System.Drawing.Point(134, 41);
            buttonAbort.Name = "buttonAbort";
            buttonAbort.Size = new System.Drawing.Size(63, 20);
            buttonAbort.TabIndex = 3;
            buttonAbort.Text = "Abort";
            buttonAbort.Click += new EventHandler(this.buttonAbort_Click);
            // 
            // progressBarMain
            // 
            progressBarMain.Location = new System.Drawing.Point(8, 7);
            progressBarMain.Name = "progressBarMain";
            progressBarMain.Size = new System.Drawing.Size(314, 20);
            progressBarMain.Step = 1;
            progressBarMain.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            progressBarMain.TabIndex = 2;
            // 
            // LoadFile
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonAbort;
            ClientSize = new System.Drawing.Size(330, 68);
            Controls.Add(buttonAbort);
            Controls.Add(progressBarMain);
            Name = "LoadFile";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Loading File...";
            ResumeLayout(false);
        }
        #endregion

        private IContainer components;
        private Button buttonAbort;
        private ProgressBar progressBarMain;

        public void SetProgressBarStyle(ProgressBarStyle style)
        {
            // Marquee style suits loads of unknown length, where the step value isn't drawn.
            progressBarMain.Style = style;
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            // Close also ends a form that isn't shown modally.
            Close();
        }

        public void Next()
        {
            progressBarMain.PerformStep();
        }
    }
}
