namespace DeviceManager
{
    partial class SummaryPage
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
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.panelTitleBar = new System.Windows.Forms.Panel();
            this.labelRecorderTitle = new System.Windows.Forms.Label();
            this.labelRecorderTitleValue = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelModelValue = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelAddressValue = new System.Windows.Forms.Label();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelSerialNumberValue = new System.Windows.Forms.Label();
            this.labelConfigPath = new System.Windows.Forms.Label();
            this.labelConfigPathValue = new System.Windows.Forms.Label();
            this.dataGridViewCameras = new System.Windows.Forms.DataGridView();
            this.bindingSourceCameras = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCameras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCameras)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(20, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(110, 24);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Summary";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescription.Location = new System.Drawing.Point(22, 52);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(300, 16);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Text = "Description";
            // 
            // panelTitleBar
            // 
            this.panelTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitleBar.BackColor = System.Drawing.Color.ForestGreen;
            this.panelTitleBar.Location = new System.Drawing.Point(20, 80);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new System.Drawing.Size(860, 3);
            this.panelTitleBar.TabIndex = 2;
            // 
            // labelRecorderTitle
            // 
            this.labelRecorderTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecorderTitle.Location = new System.Drawing.Point(22, 95);
            this.labelRecorderTitle.Name = "labelRecorderTitle";
            this.labelRecorderTitle.Size = new System.Drawing.Size(200, 20);
            this.labelRecorderTitle.TabIndex = 3;
            this.labelRecorderTitle.Text = "Title";
            // 
            // labelRecorderTitleValue
            // 
            this.labelRecorderTitleValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRecorderTitleValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecorderTitleValue.Location = new System.Drawing.Point(230, 95);
            this.labelRecorderTitleValue.Name = "labelRecorderTitleValue";
            this.labelRecorderTitleValue.Size = new System.Drawing.Size(650, 20);
            this.labelRecorderTitleValue.TabIndex = 4;
            this.labelRecorderTitleValue.Text = "";
            // 
            // labelModel
            // 
            this.labelModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModel.Location = new System.Drawing.Point(22, 119);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(200, 20);
            this.labelModel.TabIndex = 5;
            this.labelModel.Text = "Model";
            // 
            // labelModelValue
            // 
            this.labelModelValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelModelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModelValue.Location = new System.Drawing.Point(230, 119);
            this.labelModelValue.Name = "labelModelValue";
            this.labelModelValue.Size = new System.Drawing.Size(650, 20);
            this.labelModelValue.TabIndex = 6;
            this.labelModelValue.Text = "";
            // 
            // labelAddress
            // 
            this.labelAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddress.Location = new System.Drawing.Point(22, 143);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(200, 20);
            this.labelAddress.TabIndex = 7;
            this.labelAddress.Text = "IP address";
            // 
            // labelAddressValue
            // 
            this.labelAddressValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAddressValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddressValue.Location = new System.Drawing.Point(230, 143);
            this.labelAddressValue.Name = "labelAddressValue";
            this.labelAddressValue.Size = new System.Drawing.Size(650, 20);
            this.labelAddressValue.TabIndex = 8;
            this.labelAddressValue.Text = "";
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSerialNumber.Location = new System.Drawing.Point(22, 167);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(200, 20);
            this.labelSerialNumber.TabIndex = 9;
            this.labelSerialNumber.Text = "Serial number";
            // 
            // labelSerialNumberValue
            // 
            this.labelSerialNumberValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSerialNumberValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSerialNumberValue.Location = new System.Drawing.Point(230, 167);
            this.labelSerialNumberValue.Name = "labelSerialNumberValue";
            this.labelSerialNumberValue.Size = new System.Drawing.Size(650, 20);
            this.labelSerialNumberValue.TabIndex = 10;
            this.labelSerialNumberValue.Text = "";
            // 
            // labelConfigPath
            // 
            this.labelConfigPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConfigPath.Location = new System.Drawing.Point(22, 191);
            this.labelConfigPath.Name = "labelConfigPath";
            this.labelConfigPath.Size = new System.Drawing.Size(200, 20);
            this.labelConfigPath.TabIndex = 11;
            this.labelConfigPath.Text = "Camera configuration file:";
            // 
            // labelConfigPathValue
            // 
            this.labelConfigPathValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelConfigPathValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConfigPathValue.Location = new System.Drawing.Point(230, 191);
            this.labelConfigPathValue.Name = "labelConfigPathValue";
            this.labelConfigPathValue.Size = new System.Drawing.Size(650, 20);
            this.labelConfigPathValue.TabIndex = 12;
            this.labelConfigPathValue.Text = "";
            // 
            // dataGridViewCameras
            // 
            this.dataGridViewCameras.AllowUserToAddRows = false;
            this.dataGridViewCameras.AllowUserToDeleteRows = false;
            this.dataGridViewCameras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCameras.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewCameras.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dataGridViewCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewCameras.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataGridViewCameras.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewCameras.DataSource = this.bindingSourceCameras;
            this.dataGridViewCameras.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataGridViewCameras.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewCameras.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.ForestGreen;
            this.dataGridViewCameras.EnableHeadersVisualStyles = false;
            this.dataGridViewCameras.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dataGridViewCameras.Location = new System.Drawing.Point(20, 220);
            this.dataGridViewCameras.Name = "dataGridViewCameras";
            this.dataGridViewCameras.ReadOnly = true;
            this.dataGridViewCameras.RowHeadersVisible = false;
            this.dataGridViewCameras.Size = new System.Drawing.Size(860, 265);
            this.dataGridViewCameras.TabIndex = 13;
            this.dataGridViewCameras.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewCameras_DataBindingComplete);
            // 
            // SummaryPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.labelRecorderTitle);
            this.Controls.Add(this.labelRecorderTitleValue);
            this.Controls.Add(this.labelModel);
            this.Controls.Add(this.labelModelValue);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelAddressValue);
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.labelSerialNumberValue);
            this.Controls.Add(this.labelConfigPath);
            this.Controls.Add(this.labelConfigPathValue);
            this.Controls.Add(this.dataGridViewCameras);
            this.ForeColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "SummaryPage";
            this.Size = new System.Drawing.Size(900, 500);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCameras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCameras)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Panel panelTitleBar;
        private System.Windows.Forms.Label labelRecorderTitle;
        private System.Windows.Forms.Label labelRecorderTitleValue;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.Label labelModelValue;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelAddressValue;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.Label labelSerialNumberValue;
        private System.Windows.Forms.Label labelConfigPath;
        private System.Windows.Forms.Label labelConfigPathValue;
        private System.Windows.Forms.DataGridView dataGridViewCameras;
        private System.Windows.Forms.BindingSource bindingSourceCameras;
    }
}
