using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManager
{
    /// <summary>
    /// Summary page: the recorder, the camera parameters and the workbook that will be applied.
    /// </summary>
    public partial class SummaryPage : UserControl
    {
        public Device Recorder { get; set; }

        public List<CameraParameter> CameraParameters { get; set; } = new List<CameraParameter>();

        public string CameraConfigPath { get; set; }

        public SummaryPage()
        {
            InitializeComponent();
        }

    }
}
