/*
 * Shows the wizard's final review: the chosen recorder's details in labels, one grid row per
 * camera parameter set, and the configuration path. The constructor binds the grid to an empty
 * list and sets the static label texts. Assigning Recorder copies its fields into the labels, and
 * assigning CameraParameters rebinds the grid. Each time the page becomes visible the grid
 * re-reads its list, and each finished binding sets the column headers and hides the password
 * column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pridevio.Fs.TruNav.Common;

namespace DeviceManager
{
    /// <summary>
    /// Summary page: the recorder, the camera parameters and the workbook that will be applied.
    /// </summary>
    public partial class SummaryPage : UserControl
    {
        /// <summary>
        /// Grid column headers by CameraParameter property; a property not listed keeps its name.
        /// </summary>
        private static readonly Dictionary<string, TextId> columnTexts = new Dictionary<string, TextId>
        {
            { "Channel", TextId.FormCalculator_ChannelTitle },
            { "CameraName", TextId.FormCalculator_CameraName },
            { "IPAddress", TextId.FormCalculator_IpAddress },
            { "Port", TextId.FormCalculator_Port },
            { "Username", TextId.FormCalculator_Username },
            { "VideoEncoding", TextId.FormCalculator_VideoEncoding },
            { "Resolution", TextId.FormCalculator_Resolution },
            { "FrameRate", TextId.FormCalculator_FrameRate },
            { "BitRate", TextId.FormCalculator_BitRate },
            { "SubVideoEncoding", TextId.FormCalculator_SubVideoEncoding },
            { "SubResolution", TextId.FormCalculator_SubResolution },
            { "SubFrameRate", TextId.FormCalculator_SubFrameRate },
            { "SubBitRate", TextId.FormCalculator_SubBitRate },
            { "Motion", TextId.FormCalculator_Motion },
            { "DaysToStore", TextId.FormCalculator_DaysToStore },
            { "StoragePerDay", TextId.FormCalculator_StoragePerDay },
        };

        /// <summary>
        /// Null until Recorder is assigned; nothing here reads it except the getter.
        /// </summary>
        private Device recorder;

        /// <summary>
        /// Starts as an empty list so the constructor can bind the grid before any caller supplies
        /// cameras.
        /// </summary>
        private List<CameraParameter> cameraParameters = new List<CameraParameter>();

        public Device Recorder
        {
            get { return recorder; }

            set
            {
                recorder = value;
                // The value must not be null: the field is assigned first and this line then
                // throws, so the labels keep showing the previous recorder.
                labelRecorderTitleValue.Text = recorder.Title;
                labelModelValue.Text = recorder.Model;
                labelAddressValue.Text = recorder.IPAddress;
                labelSerialNumberValue.Text = recorder.SerialNumber;
            }
        }

        /// <summary>
        /// Shown in the grid, one row per camera. The grid reads the list again whenever the page
        /// is shown, so a list changed in place (the shell clears it on closing) is shown as it is.
        /// </summary>
        public List<CameraParameter> CameraParameters
        {
            get { return cameraParameters; }

            set
            {
                cameraParameters = value;
                // Rebinding regenerates the grid's columns, which raises DataBindingComplete again
                // and reapplies the headers and the password rule.
                bindingSourceCameras.DataSource = cameraParameters;
            }
        }

        public string CameraConfigPath
        {
            // The path is kept only in the label text, so the getter returns whatever the label
            // currently shows.
            get { return labelConfigPathValue.Text; }
            set { labelConfigPathValue.Text = value; }
        }

        public SummaryPage()
        {
            InitializeComponent();

            bindingSourceCameras.DataSource = cameraParameters;
            LocalizeControls();
        }

        private void LocalizeControls()
        {
            labelTitle.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardSummary);
            labelDescription.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardSummaryDescription);
            labelRecorderTitle.Text = CoordinatorText.GetText(TextId.Common_Title);
            labelModel.Text = CoordinatorText.GetText(TextId.FormDeviceDiscovery_Model);
            labelAddress.Text = CoordinatorText.GetText(TextId.FormCalculator_IpAddress);
            labelSerialNumber.Text = CoordinatorText.GetText(TextId.FormDeviceDiscovery_SerialNumber);
            labelConfigPath.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardConfigPath);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // A plain List<T> raises no change events, so edits made in place (such as
                // clearing it) appear only after this reset; false means the item type is
                // unchanged and only the rows are re-read.
                bindingSourceCameras.ResetBindings(false);
            }
        }

        /// <summary>
        /// Gives the generated columns their texts; camera passwords are not shown.
        /// </summary>
        private void dataGridViewCameras_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in dataGridViewCameras.Columns)
            {
                TextId text;
                // A DataPropertyName missing from columnTexts keeps its generated header, which is
                // the property name.
                if (columnTexts.TryGetValue(column.DataPropertyName, out text))
                {
                    column.HeaderText = CoordinatorText.GetText(text);
                }

                // This runs for every column on every binding pass, so any column other than
                // Password is made visible again even if it was hidden elsewhere.
                column.Visible = column.DataPropertyName != "Password";
            }
        }
    }
}
