/*
 * Guides the user through three steps. First a comma-separated file is parsed into registrations
 * and shown in a read-only grid. Next a target database file is picked, and then the import
 * inserts each complete registration while the progress bar advances. Buttons are enabled in that
 * order, so Go is reachable only after both choices. The registrations list carries the parsed
 * rows from the open step to the import step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using ImportToEZWS.Properties;

namespace ImportToEZWS
{
    public partial class Form1 : Form
    {
        private List<RegistrationVO> registrations = new List<RegistrationVO>();

        public Form1()
        {
            InitializeComponent();
            // The saved base path defaults to empty, so on first start it is read from the
            // registry and saved. If the registry value is missing the setting stays null, and the
            // lookup runs again on the next start.
            if (string.IsNullOrEmpty(Settings.Default.baseEZWSPath))
            {
                Settings.Default.baseEZWSPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\USPSA\EzWinScore\Location", "Path", null);
                Settings.Default.Save();
            }
        }

        private void openFileButton_Click(object sender, EventArgs e)
        {
            String selectedFile = "";
            // Seeds the starting folder only once; later opens keep whatever directory the dialog
            // already holds.
            if (string.IsNullOrEmpty(openFileDialog1.InitialDirectory))
            {
                openFileDialog1.InitialDirectory = Settings.Default.baseEZWSPath;
            }
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                selectedFile = openFileDialog1.FileName;
                // Lines that failed to parse are still in the list, flagged incomplete, so the
                // grid shows them too.
                registrations = RegistrationDAO.readFileIntoRegistrationVOList(selectedFile);
                previewDataGridView.AutoGenerateColumns = true;
                previewDataGridView.DataSource = registrations;
                previewDataGridView.Refresh();
                openFileLabel.Text = selectedFile;
                chooseImportTargetButton.Enabled = true;
            }
        }

        private void chooseImportTargetButton_Click(object sender, EventArgs e)
        {
            String importTarget = "";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                importTarget = openFileDialog1.FileName;
                // The label is the only place the target path is stored; goButton_Click reads it
                // back as the database file name.
                chooseImportTargetLabel.Text = importTarget;
                goButton.Enabled = true;
            }
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            openFileButton.Enabled = false;
            chooseImportTargetButton.Enabled = false;
            goButton.Enabled = false;
            progressLabel.Visible = true;
            progressBar1.Visible = true;
            progressBar1.Value = 0;
            // Step is 1 and the callback fires once per registration, incomplete ones included, so
            // the bar ends exactly full: 3 rows with one bad row still give 3 steps to Maximum 3.
            progressBar1.Maximum = registrations.Count;
            // The call blocks until every row is processed, so the "Done!" text and OK button
            // appear only afterwards.
            RegistrationDAO.importWithProgress(registrations, chooseImportTargetLabel.Text, progressBar1.PerformStep);
            progressLabel.Text = "Done!";
            completionButton.Visible = true;
        }

        /// <summary>
        /// Keeps the loaded registrations and target label, so Go can run the same import again.
        /// </summary>
        private void completionButton_Click(object sender, EventArgs e)
        {
            completionButton.Visible = false;
            progressBar1.Visible = false;
            progressLabel.Visible = false;
            progressLabel.Text = "Working...";
            goButton.Enabled = true;
            chooseImportTargetButton.Enabled = true;
            openFileButton.Enabled = true;
        }
    }
}
