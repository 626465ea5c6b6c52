using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManager
{
    /// <summary>
    /// Recording-parameters page: each channel's streams, with the storage and bandwidth they need.
    /// </summary>
    public partial class StorageCalculatorControl : UserControl
    {
        public string ProjectName { get; private set; } = string.Empty;

        public List<Device> Cameras { get; private set; } = new List<Device>();

        public List<CameraParameter> CameraParameters { get; private set; } = new List<CameraParameter>();

        public StorageCalculatorControl()
        {
            InitializeComponent();
        }

        public void LoadData(Device recorder, List<Device> cameras)
        {
        }

        public void LoadData(List<Device> cameras)
        {
        }

        public void LoadThumbnails()
        {
        }

        public string SaveToExcelFile(string path)
        {
            return string.Empty;
        }
    }
}
