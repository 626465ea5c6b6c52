namespace DeviceManager
{
    partial class StorageCalculatorControl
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelRecorder = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.columnChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.columnCameraName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUsername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnVideoEncoding = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnResolution = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnFrameRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnBitRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnBitRateUsage = new DataGridViewProgressColumn();
            this.columnMotion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDaysToStore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStoragePerDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSubVideoEncoding = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnSubResolution = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnSubFrameRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnSubBitRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panelTotals = new System.Windows.Forms.Panel();
            this.labelTotalStoragePerDay = new System.Windows.Forms.Label();
            this.labelTotalStorageCapacity = new System.Windows.Forms.Label();
            this.labelTotalBandwidth = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelTotals.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelProjectName);
            this.panelTop.Controls.Add(this.textBoxProjectName);
            this.panelTop.Controls.Add(this.labelRecorder);
            this.panelTop.Controls.Add(this.labelMessage);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(900, 40);
            this.panelTop.TabIndex = 0;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Location = new System.Drawing.Point(8, 12);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.TabIndex = 0;
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.textBoxProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProjectName.ForeColor = System.Drawing.Color.White;
            this.textBoxProjectName.Location = new System.Drawing.Point(110, 9);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(200, 20);
            this.textBoxProjectName.TabIndex = 1;
            // 
            // labelRecorder
            // 
            this.labelRecorder.AutoSize = true;
            this.labelRecorder.Location = new System.Drawing.Point(330, 12);
            this.labelRecorder.Name = "labelRecorder";
            this.labelRecorder.TabIndex = 2;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.ForeColor = System.Drawing.Color.Orange;
            this.labelMessage.Location = new System.Drawing.Point(560, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.TabIndex = 3;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataGridView.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnChannel,
            this.columnImage,
            this.columnCameraName,
            this.columnIpAddress,
            this.columnPort,
            this.columnUsername,
            this.columnPassword,
            this.columnVideoEncoding,
            this.columnResolution,
            this.columnFrameRate,
            this.columnBitRate,
            this.columnBitRateUsage,
            this.columnMotion,
            this.columnDaysToStore,
            this.columnStoragePerDay,
            this.columnSubVideoEncoding,
            this.columnSubResolution,
            this.columnSubFrameRate,
            this.columnSubBitRate});
            this.dataGridView.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dataGridView.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridView.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.ForestGreen;
            this.dataGridView.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataGridView.Location = new System.Drawing.Point(0, 40);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 36;
            this.dataGridView.Size = new System.Drawing.Size(900, 430);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DataGridView_CellPainting);
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            this.dataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DataGridView_UserAddedRow);
            // 
            // columnChannel
            // 
            this.columnChannel.Name = "columnChannel";
            this.columnChannel.ReadOnly = true;
            this.columnChannel.Width = 70;
            // 
            // columnImage
            // 
            this.columnImage.DefaultCellStyle.NullValue = null;
            this.columnImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.columnImage.Name = "columnImage";
            this.columnImage.ReadOnly = true;
            this.columnImage.Width = 70;
            // 
            // columnCameraName
            // 
            this.columnCameraName.Name = "columnCameraName";
            this.columnCameraName.Width = 110;
            // 
            // columnIpAddress
            // 
            this.columnIpAddress.Name = "columnIpAddress";
            this.columnIpAddress.Width = 95;
            // 
            // columnPort
            // 
            this.columnPort.Name = "columnPort";
            this.columnPort.ValueType = typeof(int);
            this.columnPort.Width = 45;
            // 
            // columnUsername
            // 
            this.columnUsername.Name = "columnUsername";
            this.columnUsername.Width = 70;
            // 
            // columnPassword
            // 
            this.columnPassword.Name = "columnPassword";
            this.columnPassword.Width = 70;
            // 
            // columnVideoEncoding
            // 
            this.columnVideoEncoding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnVideoEncoding.Name = "columnVideoEncoding";
            this.columnVideoEncoding.Width = 70;
            // 
            // columnResolution
            // 
            this.columnResolution.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnResolution.Name = "columnResolution";
            this.columnResolution.Width = 85;
            // 
            // columnFrameRate
            // 
            this.columnFrameRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnFrameRate.Name = "columnFrameRate";
            this.columnFrameRate.Width = 50;
            // 
            // columnBitRate
            // 
            this.columnBitRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnBitRate.Name = "columnBitRate";
            this.columnBitRate.ValueType = typeof(int);
            this.columnBitRate.Width = 65;
            // 
            // columnBitRateUsage
            // 
            this.columnBitRateUsage.HeaderText = "%";
            this.columnBitRateUsage.Name = "columnBitRateUsage";
            this.columnBitRateUsage.ReadOnly = true;
            this.columnBitRateUsage.Width = 60;
            // 
            // columnMotion
            // 
            this.columnMotion.Name = "columnMotion";
            this.columnMotion.ValueType = typeof(int);
            this.columnMotion.Width = 55;
            // 
            // columnDaysToStore
            // 
            this.columnDaysToStore.Name = "columnDaysToStore";
            this.columnDaysToStore.ValueType = typeof(int);
            this.columnDaysToStore.Width = 55;
            // 
            // columnStoragePerDay
            // 
            this.columnStoragePerDay.DefaultCellStyle.Format = "0.00";
            this.columnStoragePerDay.Name = "columnStoragePerDay";
            this.columnStoragePerDay.ReadOnly = true;
            this.columnStoragePerDay.ValueType = typeof(double);
            this.columnStoragePerDay.Width = 70;
            // 
            // columnSubVideoEncoding
            // 
            this.columnSubVideoEncoding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnSubVideoEncoding.Name = "columnSubVideoEncoding";
            this.columnSubVideoEncoding.Width = 70;
            // 
            // columnSubResolution
            // 
            this.columnSubResolution.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnSubResolution.Name = "columnSubResolution";
            this.columnSubResolution.Width = 85;
            // 
            // columnSubFrameRate
            // 
            this.columnSubFrameRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnSubFrameRate.Name = "columnSubFrameRate";
            this.columnSubFrameRate.Width = 50;
            // 
            // columnSubBitRate
            // 
            this.columnSubBitRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnSubBitRate.Name = "columnSubBitRate";
            this.columnSubBitRate.ValueType = typeof(int);
            this.columnSubBitRate.Width = 65;
            // 
            // panelTotals
            // 
            this.panelTotals.Controls.Add(this.labelTotalStoragePerDay);
            this.panelTotals.Controls.Add(this.labelTotalStorageCapacity);
            this.panelTotals.Controls.Add(this.labelTotalBandwidth);
            this.panelTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTotals.Location = new System.Drawing.Point(0, 470);
            this.panelTotals.Name = "panelTotals";
            this.panelTotals.Size = new System.Drawing.Size(900, 30);
            this.panelTotals.TabIndex = 2;
            // 
            // labelTotalStoragePerDay
            // 
            this.labelTotalStoragePerDay.AutoSize = true;
            this.labelTotalStoragePerDay.Location = new System.Drawing.Point(8, 8);
            this.labelTotalStoragePerDay.Name = "labelTotalStoragePerDay";
            this.labelTotalStoragePerDay.TabIndex = 0;
            // 
            // labelTotalStorageCapacity
            // 
            this.labelTotalStorageCapacity.AutoSize = true;
            this.labelTotalStorageCapacity.Location = new System.Drawing.Point(260, 8);
            this.labelTotalStorageCapacity.Name = "labelTotalStorageCapacity";
            this.labelTotalStorageCapacity.TabIndex = 1;
            // 
            // labelTotalBandwidth
            // 
            this.labelTotalBandwidth.AutoSize = true;
            this.labelTotalBandwidth.Location = new System.Drawing.Point(520, 8);
            this.labelTotalBandwidth.Name = "labelTotalBandwidth";
            this.labelTotalBandwidth.TabIndex = 2;
            // 
            // StorageCalculatorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelTotals);
            this.Controls.Add(this.panelTop);
            this.ForeColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "StorageCalculatorControl";
            this.Size = new System.Drawing.Size(900, 500);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelTotals.ResumeLayout(false);
            this.panelTotals.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelRecorder;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnChannel;
        private System.Windows.Forms.DataGridViewImageColumn columnImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCameraName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnIpAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUsername;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPassword;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnVideoEncoding;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnResolution;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnFrameRate;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnBitRate;
        private DataGridViewProgressColumn columnBitRateUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMotion;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDaysToStore;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStoragePerDay;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnSubVideoEncoding;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnSubResolution;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnSubFrameRate;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnSubBitRate;
        private System.Windows.Forms.Panel panelTotals;
        private System.Windows.Forms.Label labelTotalStoragePerDay;
        private System.Windows.Forms.Label labelTotalStorageCapacity;
        private System.Windows.Forms.Label labelTotalBandwidth;
    }
}
