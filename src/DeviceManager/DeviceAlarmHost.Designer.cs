namespace DeviceManager
{
    partial class DeviceAlarmHost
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
            this.checkBoxEnableAlarmHost = new System.Windows.Forms.CheckBox();
            this.labelAlarmHostIP = new System.Windows.Forms.Label();
            this.comboBoxNics = new System.Windows.Forms.ComboBox();
            this.labelAlarmHostPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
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
            this.labelTitle.Text = "Alarm host";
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
            // checkBoxEnableAlarmHost
            // 
            this.checkBoxEnableAlarmHost.AutoSize = true;
            this.checkBoxEnableAlarmHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableAlarmHost.Location = new System.Drawing.Point(24, 105);
            this.checkBoxEnableAlarmHost.Name = "checkBoxEnableAlarmHost";
            this.checkBoxEnableAlarmHost.Size = new System.Drawing.Size(250, 20);
            this.checkBoxEnableAlarmHost.TabIndex = 3;
            this.checkBoxEnableAlarmHost.Text = "Enable alarm host";
            this.checkBoxEnableAlarmHost.UseVisualStyleBackColor = false;
            this.checkBoxEnableAlarmHost.CheckedChanged += new System.EventHandler(this.checkBoxEnableAlarmHost_CheckedChanged);
            // 
            // labelAlarmHostIP
            // 
            this.labelAlarmHostIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlarmHostIP.Location = new System.Drawing.Point(22, 145);
            this.labelAlarmHostIP.Name = "labelAlarmHostIP";
            this.labelAlarmHostIP.Size = new System.Drawing.Size(180, 20);
            this.labelAlarmHostIP.TabIndex = 4;
            this.labelAlarmHostIP.Text = "Alarm host address";
            this.labelAlarmHostIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxNics
            // 
            this.comboBoxNics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.comboBoxNics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNics.Enabled = false;
            this.comboBoxNics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxNics.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxNics.ForeColor = System.Drawing.Color.White;
            this.comboBoxNics.Location = new System.Drawing.Point(210, 144);
            this.comboBoxNics.Name = "comboBoxNics";
            this.comboBoxNics.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNics.TabIndex = 5;
            // 
            // labelAlarmHostPort
            // 
            this.labelAlarmHostPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlarmHostPort.Location = new System.Drawing.Point(22, 185);
            this.labelAlarmHostPort.Name = "labelAlarmHostPort";
            this.labelAlarmHostPort.Size = new System.Drawing.Size(180, 20);
            this.labelAlarmHostPort.TabIndex = 6;
            this.labelAlarmHostPort.Text = "Alarm host port";
            this.labelAlarmHostPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPort
            // 
            this.textBoxPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.textBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPort.Enabled = false;
            this.textBoxPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPort.ForeColor = System.Drawing.Color.White;
            this.textBoxPort.Location = new System.Drawing.Point(210, 184);
            this.textBoxPort.MaxLength = 5;
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(100, 22);
            this.textBoxPort.TabIndex = 7;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // DeviceAlarmHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.checkBoxEnableAlarmHost);
            this.Controls.Add(this.labelAlarmHostIP);
            this.Controls.Add(this.comboBoxNics);
            this.Controls.Add(this.labelAlarmHostPort);
            this.Controls.Add(this.textBoxPort);
            this.ForeColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "DeviceAlarmHost";
            this.Size = new System.Drawing.Size(900, 500);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Panel panelTitleBar;
        private System.Windows.Forms.CheckBox checkBoxEnableAlarmHost;
        private System.Windows.Forms.Label labelAlarmHostIP;
        private System.Windows.Forms.ComboBox comboBoxNics;
        private System.Windows.Forms.Label labelAlarmHostPort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
