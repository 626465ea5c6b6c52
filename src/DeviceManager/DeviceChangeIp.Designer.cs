namespace DeviceManager
{
    partial class DeviceChangeIp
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
            this.dataGridViewDevices = new System.Windows.Forms.DataGridView();
            this.columnIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNewIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSubnet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnGateway = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonApply = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevices)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewDevices
            // 
            this.dataGridViewDevices.AllowUserToAddRows = false;
            this.dataGridViewDevices.AllowUserToDeleteRows = false;
            this.dataGridViewDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDevices.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dataGridViewDevices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnIpAddress,
            this.columnNewIp,
            this.columnSubnet,
            this.columnGateway,
            this.columnStatus});
            this.dataGridViewDevices.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataGridViewDevices.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridViewDevices.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.ForestGreen;
            this.dataGridViewDevices.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDevices.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dataGridViewDevices.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDevices.Name = "dataGridViewDevices";
            this.dataGridViewDevices.Size = new System.Drawing.Size(900, 455);
            this.dataGridViewDevices.TabIndex = 0;
            // 
            // columnIpAddress
            // 
            this.columnIpAddress.HeaderText = "IP address";
            this.columnIpAddress.Name = "columnIpAddress";
            this.columnIpAddress.ReadOnly = true;
            // 
            // columnNewIp
            // 
            this.columnNewIp.HeaderText = "New IP address";
            this.columnNewIp.Name = "columnNewIp";
            // 
            // columnSubnet
            // 
            this.columnSubnet.HeaderText = "Subnet mask";
            this.columnSubnet.Name = "columnSubnet";
            // 
            // columnGateway
            // 
            this.columnGateway.HeaderText = "Gateway";
            this.columnGateway.Name = "columnGateway";
            // 
            // columnStatus
            // 
            this.columnStatus.FillWeight = 200F;
            this.columnStatus.HeaderText = "Status";
            this.columnStatus.Name = "columnStatus";
            this.columnStatus.ReadOnly = true;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.panelBottom.Controls.Add(this.buttonApply);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 455);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(900, 45);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonApply.BackColor = System.Drawing.Color.ForestGreen;
            this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonApply.ForeColor = System.Drawing.Color.White;
            this.buttonApply.Location = new System.Drawing.Point(771, 5);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(124, 35);
            this.buttonApply.TabIndex = 0;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // DeviceChangeIp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.dataGridViewDevices);
            this.Controls.Add(this.panelBottom);
            this.ForeColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "DeviceChangeIp";
            this.Size = new System.Drawing.Size(900, 500);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevices)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewDevices;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnIpAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNewIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSubnet;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnGateway;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStatus;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonApply;
    }
}
