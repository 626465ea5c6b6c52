/*
 * Shows a dialog with a device's serial number, model and address, and collects a username and
 * password for that device. Assigning Device fills the fields from the device. The Username,
 * Password, SavePassword and UseSSL properties read the controls' current state. The dialog closes
 * with OK, from the button or the Return key in the password box, only when both trimmed fields
 * are non-empty. Otherwise error markers appear beside each empty box. Holding the mouse on the
 * eye icon shows the password until the button is released.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pridevio.Fs.TruNav.Common;

namespace DeviceManager
{
    public class FormUserCredentials : Form
    {
        /// <summary>
        /// Last device assigned through Device. Edits in the dialog are never written back to it;
        /// they are read through the properties below.
        /// </summary>
        private Device device;
        private IContainer components;
        private Panel panelBottom;
        private Button buttonApply;
        private Button buttonClose;
        private Panel panelTop;
        private Label labelTitle;
        private Panel panelTopBar;
        private Label labelPassword;
        private TextBox textBoxUsername;
        private Label labelUsername;
        private TextBox textBoxPassword;
        private CheckBox checkBoxSavePassword;
        private Label labelAddress;
        private Label labelDeviceModel;
        private Label labelAddressValue;
        private Label labelDeviceValue;
        private ErrorProvider errorProvider;
        private PictureBox pictureBoxShowPassword;
        private ToolTip toolTip;
        private Label labelDeviceSerial;
        private Label labelSerialNumberValue;
        private CheckBox checkBoxUseSsl;

        public Device Device
        {
            get { return device; }

            // Dereferences value at once, so assigning null throws. The SSL checkbox is hidden but
            // still takes the device's UseSSL state, so the UseSSL getter keeps reporting it.
            set
            {
                device = value;
                textBoxUsername.Text = device.Username;
                textBoxPassword.Text = device.Password;
                labelDeviceValue.Text = device.Model;
                labelAddressValue.Text = device.IPAddress;
                labelSerialNumberValue.Text = device.SerialNumber;
                checkBoxUseSsl.Checked = device.UseSSL;
                // Hide the SSL checkbox and use the Device setting
                checkBoxUseSsl.Visible = false;
            }
        }

        public string Username
        {
            // Returns the trimmed text, so " admin " comes back as "admin".
            get { return textBoxUsername.Text.Trim(); }
        }

        public string Password
        {
            // Also trimmed, so leading or trailing spaces in a typed password are dropped from the
            // returned value.
            get { return textBoxPassword.Text.Trim(); }
        }

        public bool SavePassword
        {
            get { return checkBoxSavePassword.Checked; }
        }

        public bool UseSSL
        {
            get { return checkBoxUseSsl.Checked; }
            // Setting this after Device overrides the value copied from the device.
            set { checkBoxUseSsl.Checked = value; }
        }

        public bool EnableSavePassword
        {
            // Only changes visibility. SavePassword still returns the checkbox state, which is
            // false unless the user ticks it.
            set { checkBoxSavePassword.Visible = value; }
        }

        public FormUserCredentials()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it needs the controls to exist and it
            // replaces the designer's default texts.
            LocalizeControls();
            LoadIcons();
        }

        private void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.FormUserCredentials_Title);
            labelTitle.Text = CoordinatorText.GetText(TextId.FormUserCredentials_Title);
            labelDeviceModel.Text = CoordinatorText.GetText(TextId.FormUserCredentials_LabelDeviceType);
            labelAddress.Text = CoordinatorText.GetText(TextId.FormUserCredentials_LabelAddress);
            checkBoxSavePassword.Text = CoordinatorText.GetText(TextId.FormUserCredentials_CheckBoxSavePassword);
            labelUsername.Text = CoordinatorText.GetText(TextId.FormDeviceManager_UserName);
            labelPassword.Text = CoordinatorText.GetText(TextId.FormDeviceManager_Password);
            toolTip.SetToolTip(pictureBoxShowPassword, CoordinatorText.GetText(TextId.FormUserCredentials_CheckBoxShowPassword));
            buttonApply.Text = CoordinatorText.GetText(TextId.FormUserCredentials_ButtonOk);
            buttonClose.Text = CoordinatorText.GetText(TextId.FormUserCredentials_ButtonCancel);
            labelDeviceSerial.Text = CoordinatorText.GetText(TextId.FormPasswordReset_SerialNumber);
            checkBoxUseSsl.Text = CoordinatorText.GetText(TextId.FormServerProperties_LabelSsl);

        }

        private void LoadIcons()
        {
            // The image is stretched to the icon's 18x18 bounds by its BackgroundImageLayout.
            pictureBoxShowPassword.BackgroundImage = Builder.CoordinatorDeviceManager.GetBitMapImage("eye.png");
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (IsValid == false) {
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void textBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the password box submits on Return; pressing Return in the username box does
            // nothing here.
            if (e.KeyCode == Keys.Return)
            {
                if (IsValid == false)
                {
                    return;
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool IsValid
        {
            get
            {
                // Clears markers from a previous attempt before validating again.
                errorProvider.Clear();

                // The two results are added rather than combined with &&, so both validators
                // always run and both markers can appear. For example, both fields empty gives 1 +
                // 1 = 2, which is not 0, so the form is invalid.
                return ValidateUserName() + ValidatePassword() == 0;
            }
        }

        private int ValidateUserName()
        {
            // Whitespace-only input counts as empty.
            if (string.IsNullOrEmpty(textBoxUsername.Text.Trim()))
            {
                errorProvider.SetError(textBoxUsername, CoordinatorText.GetText(TextId.FormLogin_MissingUsername));
                return 1;
            }
            return 0;
        }

        private int ValidatePassword()
        {
            if (string.IsNullOrEmpty(textBoxPassword.Text.Trim()))
            {
                errorProvider.SetError(textBoxPassword, CoordinatorText.GetText(TextId.FormLogin_MissingPassword));
                return 1;
            }
            return 0;
        }

        private void pictureBoxShowPassword_MouseDown(object sender, MouseEventArgs e)
        {
            // The password stays visible only while the mouse button is held on the icon; MouseUp
            // masks it again.
            textBoxPassword.UseSystemPasswordChar = false;
        }

        private void pictureBoxShowPassword_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxPassword.UseSystemPasswordChar = true;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns errorProvider and toolTip, so disposing it releases
            // both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The texts set here are defaults, and LocalizeControls replaces them
        /// after this method returns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormUserCredentials));
            panelBottom = new Panel();
            buttonApply = new Button();
            buttonClose = new Button();
            panelTop = new Panel();
            labelTitle = new Label();
            panelTopBar = new Panel();
            labelPassword = new Label();
            textBoxUsername = new TextBox();
            labelUsername = new Label();
            textBoxPassword = new TextBox();
            checkBoxSavePassword = new CheckBox();
            labelAddress = new Label();
            labelDeviceModel = new Label();
            labelAddressValue = new Label();
            labelDeviceValue = new Label();
            errorProvider = new ErrorProvider(components);
            pictureBoxShowPassword = new PictureBox();
            toolTip = new ToolTip(components);
            labelDeviceSerial = new Label();
            labelSerialNumberValue = new Label();
            checkBoxUseSsl = new CheckBox();
            panelBottom.SuspendLayout();
            panelTop.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            ((ISupportInitialize)pictureBoxShowPassword).BeginInit();
            SuspendLayout();
            //
            // panelBottom
            //
            panelBottom.BackColor = Color.FromArgb(40, 40, 40);
            panelBottom.Controls.Add(buttonApply);
            panelBottom.Controls.Add(buttonClose);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 283);
            panelBottom.Margin = new Padding(4);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(453, 48);
            panelBottom.TabIndex = 38;
            //
            // buttonApply
            //
            buttonApply.Location = new Point(229, 11);
            buttonApply.Margin = new Padding(4);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(99, 28);
            buttonApply.TabIndex = 5;
            buttonApply.Text = "OK";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += new EventHandler(buttonApply_Click);
            //
            // buttonClose
            //
            buttonClose.Location = new Point(336, 11);
            buttonClose.Margin = new Padding(4);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(104, 28);
            buttonClose.TabIndex = 6;
            buttonClose.Text = "Cancel";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new EventHandler(buttonClose_Click);
            //
            // panelTop
            //
            panelTop.BackColor = Color.FromArgb(40, 40, 40);
            panelTop.Controls.Add(labelTitle);
            panelTop.Controls.Add(panelTopBar);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Margin = new Padding(4);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(453, 58);
            panelTop.TabIndex = 37;
            //
            // labelTitle
            //
            labelTitle.AutoSize = true;
            labelTitle.BackColor = Color.Transparent;
            labelTitle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelTitle.ForeColor = Color.White;
            labelTitle.Location = new Point(5, 17);
            labelTitle.Margin = new Padding(4, 0, 4, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(207, 24);
            labelTitle.TabIndex = 1;
            labelTitle.Text = "Credentials Required";
            //
            // panelTopBar
            //
            panelTopBar.BackColor = Color.ForestGreen;
            panelTopBar.Dock = DockStyle.Top;
            panelTopBar.Location = new Point(0, 0);
            panelTopBar.Margin = new Padding(4);
            panelTopBar.Name = "panelTopBar";
            panelTopBar.Size = new Size(453, 7);
            panelTopBar.TabIndex = 0;
            //
            // labelPassword
            //
            labelPassword.AutoEllipsis = true;
            labelPassword.BackColor = Color.Transparent;
            labelPassword.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPassword.ForeColor = Color.White;
            labelPassword.Location = new Point(13, 186);
            labelPassword.Margin = new Padding(4, 0, 4, 0);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new Size(101, 16);
            labelPassword.TabIndex = 36;
            labelPassword.Text = "Password:";
            //
            // textBoxUsername
            //
            textBoxUsername.Location = new Point(122, 156);
            textBoxUsername.Margin = new Padding(4);
            textBoxUsername.Name = "textBoxUsername";
            textBoxUsername.Size = new Size(166, 20);
            textBoxUsername.TabIndex = 1;
            //
            // labelUsername
            //
            labelUsername.AutoEllipsis = true;
            labelUsername.BackColor = Color.Transparent;
            labelUsername.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelUsername.ForeColor = Color.White;
            labelUsername.Location = new Point(13, 158);
            labelUsername.Margin = new Padding(4, 0, 4, 0);
            labelUsername.Name = "labelUsername";
            labelUsername.Size = new Size(101, 16);
            labelUsername.TabIndex = 33;
            labelUsername.Text = "Username:";
            //
            // textBoxPassword
            //
            textBoxPassword.Location = new Point(122, 184);
            textBoxPassword.Margin = new Padding(4);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new Size(166, 20);
            textBoxPassword.TabIndex = 2;
            textBoxPassword.UseSystemPasswordChar = true;
            textBoxPassword.KeyDown += new KeyEventHandler(textBoxPassword_KeyDown);
            //
            // checkBoxSavePassword
            //
            checkBoxSavePassword.AutoSize = true;
            checkBoxSavePassword.BackColor = Color.Transparent;
            checkBoxSavePassword.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBoxSavePassword.ForeColor = Color.White;
            checkBoxSavePassword.Location = new Point(122, 237);
            checkBoxSavePassword.Name = "checkBoxSavePassword";
            checkBoxSavePassword.Size = new Size(158, 20);
            checkBoxSavePassword.TabIndex = 4;
            checkBoxSavePassword.Text = "Remember Password";
            checkBoxSavePassword.UseVisualStyleBackColor = false;
            //
            // labelAddress
            //
            labelAddress.AutoEllipsis = true;
            labelAddress.BackColor = Color.Transparent;
            labelAddress.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelAddress.ForeColor = Color.White;
            labelAddress.Location = new Point(13, 130);
            labelAddress.Margin = new Padding(4, 0, 4, 0);
            labelAddress.Name = "labelAddress";
            labelAddress.Size = new Size(101, 16);
            labelAddress.TabIndex = 41;
            labelAddress.Text = "Address:";
            //
            // labelDeviceModel
            //
            labelDeviceModel.AutoEllipsis = true;
            labelDeviceModel.BackColor = Color.Transparent;
            labelDeviceModel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDeviceModel.ForeColor = Color.White;
            labelDeviceModel.Location = new Point(13, 102);
            labelDeviceModel.Margin = new Padding(4, 0, 4, 0);
            labelDeviceModel.Name = "labelDeviceModel";
            labelDeviceModel.Size = new Size(101, 16);
            labelDeviceModel.TabIndex = 40;
            labelDeviceModel.Text = "Model";
            //
            // labelAddressValue
            //
            labelAddressValue.AutoSize = true;
            labelAddressValue.BackColor = Color.Transparent;
            labelAddressValue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelAddressValue.ForeColor = Color.White;
            labelAddressValue.Location = new Point(119, 127);
            labelAddressValue.Margin = new Padding(4, 0, 4, 0);
            labelAddressValue.Name = "labelAddressValue";
            labelAddressValue.Size = new Size(92, 16);
            labelAddressValue.TabIndex = 43;
            labelAddressValue.Text = "                            ";
            //
            // labelDeviceValue
            //
            labelDeviceValue.AutoSize = true;
            labelDeviceValue.BackColor = Color.Transparent;
            labelDeviceValue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDeviceValue.ForeColor = Color.White;
            labelDeviceValue.Location = new Point(119, 102);
            labelDeviceValue.Margin = new Padding(4, 0, 4, 0);
            labelDeviceValue.Name = "labelDeviceValue";
            labelDeviceValue.Size = new Size(59, 16);
            labelDeviceValue.TabIndex = 42;
            labelDeviceValue.Text = "                 ";
            //
            // errorProvider
            //
            errorProvider.ContainerControl = this;
            //
            // pictureBoxShowPassword
            //
            pictureBoxShowPassword.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBoxShowPassword.Location = new Point(295, 186);
            pictureBoxShowPassword.Name = "pictureBoxShowPassword";
            pictureBoxShowPassword.Size = new Size(18, 18);
            pictureBoxShowPassword.TabIndex = 65;
            pictureBoxShowPassword.TabStop = false;
            pictureBoxShowPassword.MouseDown += new MouseEventHandler(pictureBoxShowPassword_MouseDown);
            pictureBoxShowPassword.MouseUp += new MouseEventHandler(pictureBoxShowPassword_MouseUp);
            //
            // labelDeviceSerial
            //
            labelDeviceSerial.AutoEllipsis = true;
            labelDeviceSerial.BackColor = Color.Transparent;
            labelDeviceSerial.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDeviceSerial.ForeColor = Color.White;
            labelDeviceSerial.Location = new Point(13, 74);
            labelDeviceSerial.Margin = new Padding(4, 0, 4, 0);
            labelDeviceSerial.Name = "labelDeviceSerial";
            labelDeviceSerial.Size = new Size(101, 16);
            labelDeviceSerial.TabIndex = 66;
            labelDeviceSerial.Text = "Serial Number";
            //
            // labelSerialNumberValue
            //
            labelSerialNumberValue.AutoSize = true;
            labelSerialNumberValue.BackColor = Color.Transparent;
            labelSerialNumberValue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelSerialNumberValue.ForeColor = Color.White;
            labelSerialNumberValue.Location = new Point(122, 74);
            labelSerialNumberValue.Margin = new Padding(4, 0, 4, 0);
            labelSerialNumberValue.Name = "labelSerialNumberValue";
            labelSerialNumberValue.Size = new Size(107, 16);
            labelSerialNumberValue.TabIndex = 67;
            labelSerialNumberValue.Text = "                                 ";
            //
            // checkBoxUseSsl
            //
            checkBoxUseSsl.AutoSize = true;
            checkBoxUseSsl.BackColor = Color.Transparent;
            checkBoxUseSsl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBoxUseSsl.ForeColor = Color.White;
            checkBoxUseSsl.Location = new Point(122, 211);
            checkBoxUseSsl.Name = "checkBoxUseSsl";
            checkBoxUseSsl.Size = new Size(80, 20);
            checkBoxUseSsl.TabIndex = 68;
            checkBoxUseSsl.Text = "Use SSL";
            checkBoxUseSsl.UseVisualStyleBackColor = false;
            //
            // FormUserCredentials
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(60, 60, 60);
            ClientSize = new Size(453, 331);
            Controls.Add(checkBoxUseSsl);
            Controls.Add(labelSerialNumberValue);
            Controls.Add(labelDeviceSerial);
            Controls.Add(pictureBoxShowPassword);
            Controls.Add(labelAddressValue);
            Controls.Add(labelDeviceValue);
            Controls.Add(labelAddress);
            Controls.Add(labelDeviceModel);
            Controls.Add(checkBoxSavePassword);
            Controls.Add(panelBottom);
            Controls.Add(panelTop);
            Controls.Add(labelPassword);
            Controls.Add(textBoxUsername);
            Controls.Add(labelUsername);
            Controls.Add(textBoxPassword);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(452, 307);
            Name = "FormUserCredentials";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Credentials Required";
            panelBottom.ResumeLayout(false);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ((ISupportInitialize)pictureBoxShowPassword).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
