namespace ImportToEZWS
{
    partial class Form1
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
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileButton = new System.Windows.Forms.Button();
            this.chooseImportTargetButton = new System.Windows.Forms.Button();
            this.goButton = new System.Windows.Forms.Button();
            this.openFileLabel = new System.Windows.Forms.Label();
            this.chooseImportTargetLabel = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.previewDataGridView = new System.Windows.Forms.DataGridView();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.completionButton = new System.Windows.Forms.Button();
            this.progressLabel = new System.Windows.Forms.Label();
            this.form1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.previewDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.form1BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileButton
            // 
            this.openFileButton.Location = new System.Drawing.Point(12, 12);
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.Size = new System.Drawing.Size(75, 23);
            this.openFileButton.TabIndex = 0;
            this.openFileButton.Text = "Open File";
            this.openFileButton.UseVisualStyleBackColor = true;
            this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // chooseImportTargetButton
            // 
            this.chooseImportTargetButton.Enabled = false;
            this.chooseImportTargetButton.Location = new System.Drawing.Point(12, 41);
            this.chooseImportTargetButton.Name = "chooseImportTargetButton";
            this.chooseImportTargetButton.Size = new System.Drawing.Size(129, 23);
            this.chooseImportTargetButton.TabIndex = 1;
            this.chooseImportTargetButton.Text = "Choose Import Target";
            this.chooseImportTargetButton.UseVisualStyleBackColor = true;
            this.chooseImportTargetButton.Click += new System.EventHandler(this.chooseImportTargetButton_Click);
            // 
            // goButton
            // 
            this.goButton.Enabled = false;
            this.goButton.Location = new System.Drawing.Point(12, 70);
            this.goButton.Name = "goButton";
            this.goButton.Size = new System.Drawing.Size(42, 23);
            this.goButton.TabIndex = 2;
            this.goButton.Text = "Go!";
            this.goButton.UseVisualStyleBackColor = true;
            this.goButton.Click += new System.EventHandler(this.goButton_Click);
            // 
            // openFileLabel
            // 
            this.openFileLabel.AutoSize = true;
            this.openFileLabel.Location = new System.Drawing.Point(93, 17);
            this.openFileLabel.Name = "openFileLabel";
            this.openFileLabel.Size = new System.Drawing.Size(84, 13);
            this.openFileLabel.TabIndex = 3;
            this.openFileLabel.Text = "(no file selected)";
            // 
            // chooseImportTargetLabel
            // 
            this.chooseImportTargetLabel.AutoSize = true;
            this.chooseImportTargetLabel.Location = new System.Drawing.Point(147, 46);
            this.chooseImportTargetLabel.Name = "chooseImportTargetLabel";
            this.chooseImportTargetLabel.Size = new System.Drawing.Size(129, 13);
            this.chooseImportTargetLabel.TabIndex = 4;
            this.chooseImportTargetLabel.Text = "(no import target selected)";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // previewDataGridView
            // 
            this.previewDataGridView.AllowUserToAddRows = false;
            this.previewDataGridView.AllowUserToDeleteRows = false;
            this.previewDataGridView.AllowUserToResizeRows = false;
            this.previewDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.previewDataGridView.Location = new System.Drawing.Point(12, 99);
            this.previewDataGridView.Name = "previewDataGridView";
            this.previewDataGridView.ReadOnly = true;
            this.previewDataGridView.Size = new System.Drawing.Size(710, 352);
            this.previewDataGridView.TabIndex = 6;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(74, 70);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(512, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 7;
            this.progressBar1.Visible = false;
            // 
            // completionButton
            // 
            this.completionButton.Location = new System.Drawing.Point(654, 70);
            this.completionButton.Name = "completionButton";
            this.completionButton.Size = new System.Drawing.Size(44, 23);
            this.completionButton.TabIndex = 8;
            this.completionButton.Text = "OK";
            this.completionButton.UseVisualStyleBackColor = true;
            this.completionButton.Visible = false;
            this.completionButton.Click += new System.EventHandler(this.completionButton_Click);
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Location = new System.Drawing.Point(592, 75);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(56, 13);
            this.progressLabel.TabIndex = 9;
            this.progressLabel.Text = "Working...";
            this.progressLabel.Visible = false;
            // 
            // form1BindingSource
            // 
            this.form1BindingSource.DataSource = typeof(ImportToEZWS.Form1);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 462);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.completionButton);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.previewDataGridView);
            this.Controls.Add(this.chooseImportTargetLabel);
            this.Controls.Add(this.openFileLabel);
            this.Controls.Add(this.goButton);
            this.Controls.Add(this.chooseImportTargetButton);
            this.Controls.Add(this.openFileButton);
            this.Name = "Form1";
            this.Text = "Import to EZWS";
            ((System.ComponentModel.ISupportInitialize)(this.previewDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.form1BindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button openFileButton;
        private System.Windows.Forms.Button chooseImportTargetButton;
        private System.Windows.Forms.Button goButton;
        private System.Windows.Forms.Label openFileLabel;
        private System.Windows.Forms.Label chooseImportTargetLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.BindingSource form1BindingSource;
        private System.Windows.Forms.DataGridView previewDataGridView;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button completionButton;
        private System.Windows.Forms.Label progressLabel;
    }
}
