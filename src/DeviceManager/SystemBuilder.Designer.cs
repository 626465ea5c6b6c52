namespace DeviceManager
{
    partial class SystemBuilder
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
            this.layoutLists = new System.Windows.Forms.TableLayoutPanel();
            this.labelRecorders = new System.Windows.Forms.Label();
            this.listViewRecorders = new System.Windows.Forms.ListView();
            this.recordersColumnModel = new System.Windows.Forms.ColumnHeader();
            this.recordersColumnAddress = new System.Windows.Forms.ColumnHeader();
            this.recordersColumnSerial = new System.Windows.Forms.ColumnHeader();
            this.recordersColumnFirmware = new System.Windows.Forms.ColumnHeader();
            this.recordersColumnManufacturer = new System.Windows.Forms.ColumnHeader();
            this.labelCameras = new System.Windows.Forms.Label();
            this.listViewCameras = new System.Windows.Forms.ListView();
            this.camerasColumnModel = new System.Windows.Forms.ColumnHeader();
            this.camerasColumnAddress = new System.Windows.Forms.ColumnHeader();
            this.camerasColumnSerial = new System.Windows.Forms.ColumnHeader();
            this.camerasColumnFirmware = new System.Windows.Forms.ColumnHeader();
            this.camerasColumnManufacturer = new System.Windows.Forms.ColumnHeader();
            this.labelOther = new System.Windows.Forms.Label();
            this.listViewOther = new System.Windows.Forms.ListView();
            this.otherColumnModel = new System.Windows.Forms.ColumnHeader();
            this.otherColumnAddress = new System.Windows.Forms.ColumnHeader();
            this.otherColumnSerial = new System.Windows.Forms.ColumnHeader();
            this.otherColumnFirmware = new System.Windows.Forms.ColumnHeader();
            this.otherColumnManufacturer = new System.Windows.Forms.ColumnHeader();
            this.layoutLists.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutLists
            // 
            this.layoutLists.ColumnCount = 1;
            this.layoutLists.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutLists.Controls.Add(this.labelRecorders, 0, 0);
            this.layoutLists.Controls.Add(this.listViewRecorders, 0, 1);
            this.layoutLists.Controls.Add(this.labelCameras, 0, 2);
            this.layoutLists.Controls.Add(this.listViewCameras, 0, 3);
            this.layoutLists.Controls.Add(this.labelOther, 0, 4);
            this.layoutLists.Controls.Add(this.listViewOther, 0, 5);
            this.layoutLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutLists.Location = new System.Drawing.Point(0, 0);
            this.layoutLists.Name = "layoutLists";
            this.layoutLists.Padding = new System.Windows.Forms.Padding(10);
            this.layoutLists.RowCount = 6;
            this.layoutLists.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutLists.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.layoutLists.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutLists.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.layoutLists.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutLists.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.layoutLists.Size = new System.Drawing.Size(900, 500);
            this.layoutLists.TabIndex = 0;
            // 
            // labelRecorders
            // 
            this.labelRecorders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRecorders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecorders.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelRecorders.Name = "labelRecorders";
            this.labelRecorders.TabIndex = 0;
            this.labelRecorders.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // listViewRecorders
            // 
            this.listViewRecorders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.listViewRecorders.CheckBoxes = true;
            this.listViewRecorders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.recordersColumnModel,
            this.recordersColumnAddress,
            this.recordersColumnSerial,
            this.recordersColumnFirmware,
            this.recordersColumnManufacturer});
            this.listViewRecorders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRecorders.ForeColor = System.Drawing.Color.White;
            this.listViewRecorders.FullRowSelect = true;
            this.listViewRecorders.HideSelection = false;
            this.listViewRecorders.Name = "listViewRecorders";
            this.listViewRecorders.TabIndex = 1;
            this.listViewRecorders.UseCompatibleStateImageBehavior = false;
            this.listViewRecorders.View = System.Windows.Forms.View.Details;
            this.listViewRecorders.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewRecorders_ItemChecked);
            // 
            // recordersColumnModel
            // 
            this.recordersColumnModel.Width = 200;
            // 
            // recordersColumnAddress
            // 
            this.recordersColumnAddress.Width = 150;
            // 
            // recordersColumnSerial
            // 
            this.recordersColumnSerial.Width = 200;
            // 
            // recordersColumnFirmware
            // 
            this.recordersColumnFirmware.Width = 150;
            // 
            // recordersColumnManufacturer
            // 
            this.recordersColumnManufacturer.Width = 150;
            // 
            // labelCameras
            // 
            this.labelCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCameras.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCameras.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelCameras.Name = "labelCameras";
            this.labelCameras.TabIndex = 2;
            this.labelCameras.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // listViewCameras
            // 
            this.listViewCameras.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.listViewCameras.CheckBoxes = true;
            this.listViewCameras.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.camerasColumnModel,
            this.camerasColumnAddress,
            this.camerasColumnSerial,
            this.camerasColumnFirmware,
            this.camerasColumnManufacturer});
            this.listViewCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCameras.ForeColor = System.Drawing.Color.White;
            this.listViewCameras.FullRowSelect = true;
            this.listViewCameras.HideSelection = false;
            this.listViewCameras.Name = "listViewCameras";
            this.listViewCameras.TabIndex = 3;
            this.listViewCameras.UseCompatibleStateImageBehavior = false;
            this.listViewCameras.View = System.Windows.Forms.View.Details;
            // 
            // camerasColumnModel
            // 
            this.camerasColumnModel.Width = 200;
            // 
            // camerasColumnAddress
            // 
            this.camerasColumnAddress.Width = 150;
            // 
            // camerasColumnSerial
            // 
            this.camerasColumnSerial.Width = 200;
            // 
            // camerasColumnFirmware
            // 
            this.camerasColumnFirmware.Width = 150;
            // 
            // camerasColumnManufacturer
            // 
            this.camerasColumnManufacturer.Width = 150;
            // 
            // labelOther
            // 
            this.labelOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOther.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelOther.Name = "labelOther";
            this.labelOther.TabIndex = 4;
            this.labelOther.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // listViewOther
            // 
            this.listViewOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.listViewOther.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.otherColumnModel,
            this.otherColumnAddress,
            this.otherColumnSerial,
            this.otherColumnFirmware,
            this.otherColumnManufacturer});
            this.listViewOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewOther.ForeColor = System.Drawing.Color.White;
            this.listViewOther.FullRowSelect = true;
            this.listViewOther.HideSelection = false;
            this.listViewOther.Name = "listViewOther";
            this.listViewOther.TabIndex = 5;
            this.listViewOther.UseCompatibleStateImageBehavior = false;
            this.listViewOther.View = System.Windows.Forms.View.Details;
            // 
            // otherColumnModel
            // 
            this.otherColumnModel.Width = 200;
            // 
            // otherColumnAddress
            // 
            this.otherColumnAddress.Width = 150;
            // 
            // otherColumnSerial
            // 
            this.otherColumnSerial.Width = 200;
            // 
            // otherColumnFirmware
            // 
            this.otherColumnFirmware.Width = 150;
            // 
            // otherColumnManufacturer
            // 
            this.otherColumnManufacturer.Width = 150;
            // 
            // SystemBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.layoutLists);
            this.ForeColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "SystemBuilder";
            this.Size = new System.Drawing.Size(900, 500);
            this.layoutLists.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutLists;
        private System.Windows.Forms.Label labelRecorders;
        private System.Windows.Forms.ListView listViewRecorders;
        private System.Windows.Forms.ColumnHeader recordersColumnModel;
        private System.Windows.Forms.ColumnHeader recordersColumnAddress;
        private System.Windows.Forms.ColumnHeader recordersColumnSerial;
        private System.Windows.Forms.ColumnHeader recordersColumnFirmware;
        private System.Windows.Forms.ColumnHeader recordersColumnManufacturer;
        private System.Windows.Forms.Label labelCameras;
        private System.Windows.Forms.ListView listViewCameras;
        private System.Windows.Forms.ColumnHeader camerasColumnModel;
        private System.Windows.Forms.ColumnHeader camerasColumnAddress;
        private System.Windows.Forms.ColumnHeader camerasColumnSerial;
        private System.Windows.Forms.ColumnHeader camerasColumnFirmware;
        private System.Windows.Forms.ColumnHeader camerasColumnManufacturer;
        private System.Windows.Forms.Label labelOther;
        private System.Windows.Forms.ListView listViewOther;
        private System.Windows.Forms.ColumnHeader otherColumnModel;
        private System.Windows.Forms.ColumnHeader otherColumnAddress;
        private System.Windows.Forms.ColumnHeader otherColumnSerial;
        private System.Windows.Forms.ColumnHeader otherColumnFirmware;
        private System.Windows.Forms.ColumnHeader otherColumnManufacturer;
    }
}
