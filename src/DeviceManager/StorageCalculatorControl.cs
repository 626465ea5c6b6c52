using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pridevio.Fs.TruNav.Common;

namespace DeviceManager
{
    /// <summary>
    /// Recording-parameters page: each channel's streams, with the storage and bandwidth they need.
    /// Choices come from the data files in the program's Data folder, whose frame rates,
    /// resolutions and bit rates are listed from lowest to highest.
    /// </summary>
    public partial class StorageCalculatorControl : UserControl
    {
        /// <summary>
        /// Where a camera serves its snapshot on its HTTP port.
        /// </summary>
        private const string SnapshotPath = "ISAPI/Streaming/channels/101/picture";

        private const int SnapshotTimeout = 2000;

        private const int DefaultMotion = 50;

        private const int DefaultDaysToStore = 30;

        private RecordersData recordersData;
        private CamerasData camerasData;
        private StorageInfo storageInfo;
        private Device recorder;

        /// <summary>
        /// The recorder's entry in the data and the model for its channel count; null with no
        /// recorder.
        /// </summary>
        private Recorder recorderData;
        private Model recorderModel;

        /// <summary>
        /// Set while the code fills cells, so only the user's edits are handled as edits.
        /// </summary>
        private bool filling;

        public string ProjectName
        {
            get { return this.textBoxProjectName.Text; }
        }

        /// <summary>
        /// The Devices on the rows that hold a camera (an address); a row the user filled in gets
        /// a new Device.
        /// </summary>
        public List<Device> Cameras
        {
            get
            {
                return this.CameraRows().Select(row => row.Tag as Device ?? new Device
                {
                    Title = this.CellText(row, this.columnCameraName),
                    IPAddress = this.CellText(row, this.columnIpAddress),
                    HttpPort = this.CellNumber(row, this.columnPort),
                    Username = this.CellText(row, this.columnUsername),
                    Password = this.CellText(row, this.columnPassword),
                    IsCamera = true
                }).ToList();
            }
        }

        public List<CameraParameter> CameraParameters
        {
            get
            {
                return this.CameraRows().Select(row => new CameraParameter
                {
                    Channel = row.Index + 1,
                    CameraName = this.CellText(row, this.columnCameraName),
                    IPAddress = this.CellText(row, this.columnIpAddress),
                    Port = this.CellNumber(row, this.columnPort),
                    Username = this.CellText(row, this.columnUsername),
                    Password = this.CellText(row, this.columnPassword),
                    VideoEncoding = this.CellText(row, this.columnVideoEncoding),
                    Resolution = this.CellText(row, this.columnResolution),
                    FrameRate = this.CellText(row, this.columnFrameRate),
                    BitRate = this.CellNumber(row, this.columnBitRate),
                    SubVideoEncoding = this.CellText(row, this.columnSubVideoEncoding),
                    SubResolution = this.CellText(row, this.columnSubResolution),
                    SubFrameRate = this.CellText(row, this.columnSubFrameRate),
                    SubBitRate = this.CellNumber(row, this.columnSubBitRate),
                    Motion = this.CellNumber(row, this.columnMotion),
                    DaysToStore = this.CellNumber(row, this.columnDaysToStore),
                    StoragePerDay = (double)row.Cells[this.columnStoragePerDay.Index].Value
                }).ToList();
            }
        }

        public StorageCalculatorControl()
        {
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// One row per channel of the recorder, its cameras in the first rows. A recorder whose
        /// model and channel count are not in the data gets a message and no rows.
        /// </summary>
        public void LoadData(Device recorder, List<Device> cameras)
        {
            this.ReadDataFiles();
            this.recorder = recorder;
            // Characters 6 and 7 of the serial are the channel count, "01" meaning 128. A serial
            // shorter than seven characters gives none, as on the shell's channel limit.
            int channels = 0;
            if (recorder.SerialNumber.Length > 6)
            {
                string count = recorder.SerialNumber.Substring(5, 2);
                channels = count == "01" ? 128 : Convert.ToInt32(count);
            }

            this.recorderData = this.recordersData.Recorders.Find(r => r.Title == recorder.Model);
            this.recorderModel = this.recorderData == null ? null : this.recorderData.Models.Find(m => m.ChannelsCount == channels);
            if (this.recorderModel == null)
            {
                this.recorderData = null;
                this.labelMessage.Text = CoordinatorText.GetText(TextId.FormCalculator_InvalidRecorder);
                return;
            }

            this.labelRecorder.Text = string.Format("{0}: {1}   {2}: {3}", CoordinatorText.GetText(TextId.FormCalculator_Recorder),
                recorder.Model, CoordinatorText.GetText(TextId.FormCalculator_Channels), channels);
            this.SetChoices(this.recorderData.VideoEncodingTypes);
            for (int channel = 0; channel < channels; channel++)
            {
                DataGridViewRow row = this.dataGridView.Rows[this.dataGridView.Rows.Add()];
                this.SetDefaults(row, cameras != null && channel < cameras.Count ? cameras[channel] : null);
            }

            this.UpdateTotals();
        }

        /// <summary>
        /// The grid with no recorder: the user adds the rows, with every recorder's encodings.
        /// </summary>
        public void LoadData(List<Device> cameras)
        {
            this.ReadDataFiles();
            this.SetChoices(this.recordersData.Recorders.SelectMany(r => r.VideoEncodingTypes).Distinct().ToList());
            this.dataGridView.AllowUserToAddRows = true;
            this.UpdateTotals();
        }

        /// <summary>
        /// Shows each camera's snapshot. The cameras are asked all at once and each request gives
        /// up after the timeout, so this waits about that long at most; a camera that does not
        /// answer keeps an empty cell.
        /// </summary>
        public void LoadThumbnails()
        {
            List<DataGridViewRow> rows = this.CameraRows();
            List<Task<Image>> fetches = new List<Task<Image>>();
            foreach (DataGridViewRow row in rows)
            {
                string url = string.Format("http://{0}:{1}/{2}", this.CellText(row, this.columnIpAddress), this.CellNumber(row, this.columnPort), SnapshotPath);
                NetworkCredential credential = new NetworkCredential(this.CellText(row, this.columnUsername), this.CellText(row, this.columnPassword));
                fetches.Add(Task.Run(() => FetchSnapshot(url, credential)));
            }

            Task.WaitAll(fetches.ToArray(), 2 * SnapshotTimeout);
            for (int i = 0; i < rows.Count; i++)
            {
                if (fetches[i].IsCompleted)
                {
                    rows[i].Cells[this.columnImage.Index].Value = fetches[i].Result;
                }
            }
        }

        /// <summary>
        /// Writes the camera-config workbook: sheet "Cameras", row 0 the recorder's model and the
        /// language of the program's texts, row 1 the column titles, then one row per camera
        /// (sub-stream cells left empty when there is none). Returns the path, or an empty string
        /// when the file cannot be written.
        /// </summary>
        public string SaveToExcelFile(string path)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Cameras");
            IRow top = sheet.CreateRow(0);
            top.CreateCell(0).SetCellValue("Model");
            top.CreateCell(1).SetCellValue(this.recorder == null ? string.Empty : this.recorder.Model);
            top.CreateCell(2).SetCellValue("Language");
            top.CreateCell(3).SetCellValue(typeof(StorageCalculatorControl).Assembly.GetCustomAttribute<NeutralResourcesLanguageAttribute>().CultureName);
            TextId[] titles =
            {
                TextId.FormCalculator_ChannelTitle, TextId.FormCalculator_CameraName, TextId.FormCalculator_IpAddress,
                TextId.FormCalculator_Port, TextId.FormCalculator_Username, TextId.FormCalculator_Password,
                TextId.FormCalculator_VideoEncoding, TextId.FormCalculator_Resolution, TextId.FormCalculator_FrameRate,
                TextId.FormCalculator_BitRate, TextId.FormCalculator_SubVideoEncoding, TextId.FormCalculator_SubResolution,
                TextId.FormCalculator_SubFrameRate, TextId.FormCalculator_SubBitRate
            };
            IRow header = sheet.CreateRow(1);
            for (int column = 0; column < titles.Length; column++)
            {
                header.CreateCell(column).SetCellValue(CoordinatorText.GetText(titles[column]));
            }

            foreach (CameraParameter parameter in this.CameraParameters)
            {
                object[] values =
                {
                    parameter.Channel, parameter.CameraName, parameter.IPAddress, parameter.Port, parameter.Username,
                    parameter.Password, parameter.VideoEncoding, parameter.Resolution, parameter.FrameRate, parameter.BitRate,
                    parameter.SubVideoEncoding, parameter.SubResolution, parameter.SubFrameRate,
                    parameter.SubResolution == null ? null : (object)parameter.SubBitRate
                };
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int column = 0; column < values.Length; column++)
                {
                    if (values[column] is int)
                    {
                        row.CreateCell(column).SetCellValue((int)values[column]);
                    }
                    else if (values[column] != null)
                    {
                        row.CreateCell(column).SetCellValue((string)values[column]);
                    }
                }
            }

            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(stream);
                }

                return path;
            }
            catch (IOException)
            {
                return string.Empty;
            }
            catch (UnauthorizedAccessException)
            {
                return string.Empty;
            }
        }

        private void LocalizeControls()
        {
            this.labelProjectName.Text = CoordinatorText.GetText(TextId.FormCalculator_ProjectName);
            this.columnChannel.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_ChannelTitle);
            this.columnImage.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_Image);
            this.columnCameraName.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_CameraName);
            this.columnIpAddress.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_IpAddress);
            this.columnPort.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_Port);
            this.columnUsername.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_Username);
            this.columnPassword.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_Password);
            this.columnVideoEncoding.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_VideoEncoding);
            this.columnResolution.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_Resolution);
            this.columnFrameRate.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_FrameRate);
            this.columnBitRate.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_BitRate);
            this.columnMotion.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_Motion);
            this.columnDaysToStore.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_DaysToStore);
            this.columnStoragePerDay.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_StoragePerDay);
            this.columnSubVideoEncoding.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_SubVideoEncoding);
            this.columnSubResolution.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_SubResolution);
            this.columnSubFrameRate.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_SubFrameRate);
            this.columnSubBitRate.HeaderText = CoordinatorText.GetText(TextId.FormCalculator_SubBitRate);
        }

        private void ReadDataFiles()
        {
            this.recordersData = ReadDataFile<RecordersData>("Recorders.xml");
            this.camerasData = ReadDataFile<CamerasData>("Cameras.xml");
            this.storageInfo = ReadDataFile<StorageInfo>("Storage.xml");
        }

        private static T ReadDataFile<T>(string name)
        {
            using (FileStream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        private void SetChoices(List<string> videoEncodings)
        {
            string[] resolutions = this.storageInfo.ResolutionMaps.Select(m => m.Resolution).ToArray();
            this.columnVideoEncoding.Items.AddRange(videoEncodings.ToArray());
            this.columnSubVideoEncoding.Items.AddRange(videoEncodings.ToArray());
            this.columnResolution.Items.AddRange(resolutions);
            this.columnSubResolution.Items.AddRange(resolutions);
            this.columnFrameRate.Items.AddRange(this.storageInfo.FrameRates.ToArray());
            this.columnSubFrameRate.Items.AddRange(this.storageInfo.FrameRates.ToArray());
        }

        /// <summary>
        /// Fills a row for a channel, keeping what the user already set in it. A camera's row, or a
        /// row the user adds with no recorder, gets streams at the camera model's maximum
        /// resolution and frame rate, or the highest the data lists; a channel with no camera is
        /// left for the user to fill in.
        /// </summary>
        private void SetDefaults(DataGridViewRow row, Device camera)
        {
            this.filling = true;
            row.Cells[this.columnChannel.Index].Value = string.Format(CoordinatorText.GetText(TextId.FormCalculator_InputChannel), row.Index + 1);
            row.Cells[this.columnMotion.Index].Value = row.Cells[this.columnMotion.Index].Value ?? DefaultMotion;
            row.Cells[this.columnDaysToStore.Index].Value = row.Cells[this.columnDaysToStore.Index].Value ?? DefaultDaysToStore;
            if (camera != null)
            {
                row.Tag = camera;
                row.Cells[this.columnCameraName.Index].Value = string.IsNullOrEmpty(camera.Title) ? camera.Model : camera.Title;
                row.Cells[this.columnIpAddress.Index].Value = camera.IPAddress;
                row.Cells[this.columnPort.Index].Value = camera.HttpPort;
                row.Cells[this.columnUsername.Index].Value = camera.Username;
                row.Cells[this.columnPassword.Index].Value = camera.Password;
            }

            if (camera != null || this.recorder == null)
            {
                Camera model = camera == null ? null : this.camerasData.Cameras.Find(c => c.Model.Contains(camera.Model));
                string resolution = this.storageInfo.ResolutionMaps.Last().Resolution;
                string frameRate = this.storageInfo.FrameRates.Last();
                if (model != null && this.storageInfo.ResolutionMaps.Exists(m => m.Resolution == model.MaxResolution))
                {
                    resolution = model.MaxResolution;
                }

                if (model != null && this.storageInfo.FrameRates.Contains(model.MaxFrameRate))
                {
                    frameRate = model.MaxFrameRate;
                }

                row.Cells[this.columnVideoEncoding.Index].Value = row.Cells[this.columnVideoEncoding.Index].Value ?? this.columnVideoEncoding.Items[0];
                row.Cells[this.columnResolution.Index].Value = row.Cells[this.columnResolution.Index].Value ?? resolution;
                row.Cells[this.columnFrameRate.Index].Value = row.Cells[this.columnFrameRate.Index].Value ?? frameRate;
            }

            this.SetResolution(row);
            this.UpdateRow(row);
            this.filling = false;
        }

        /// <summary>
        /// Gives the row the bit rates of its resolution, the highest chosen, and a sub-stream at
        /// the lowest resolution when the recorder and the resolution carry one.
        /// </summary>
        private void SetResolution(DataGridViewRow row)
        {
            ResolutionMap map = this.storageInfo.ResolutionMaps.Find(m => m.Resolution == this.CellText(row, this.columnResolution));
            this.SetBitRates(row.Cells[this.columnBitRate.Index], map);
            bool subStream = (this.recorderData == null || this.recorderData.SupportsSubStream) && this.storageInfo.SupportedSubStreams.Contains(map);
            foreach (DataGridViewColumn column in new DataGridViewColumn[] { this.columnSubVideoEncoding, this.columnSubResolution, this.columnSubFrameRate, this.columnSubBitRate })
            {
                row.Cells[column.Index].Value = null;
                row.Cells[column.Index].ReadOnly = !subStream;
                row.Cells[column.Index].Style.BackColor = subStream ? Color.Empty : this.dataGridView.BackgroundColor;
            }

            this.SetBitRates(row.Cells[this.columnSubBitRate.Index], null);
            if (subStream)
            {
                row.Cells[this.columnSubVideoEncoding.Index].Value = row.Cells[this.columnVideoEncoding.Index].Value;
                row.Cells[this.columnSubResolution.Index].Value = this.storageInfo.ResolutionMaps[0].Resolution;
                row.Cells[this.columnSubFrameRate.Index].Value = row.Cells[this.columnFrameRate.Index].Value;
                this.SetBitRates(row.Cells[this.columnSubBitRate.Index], this.storageInfo.ResolutionMaps[0]);
            }

        }

        /// <summary>
        /// The cell's choices are the resolution's bit rates, the highest chosen; none with no
        /// resolution.
        /// </summary>
        private void SetBitRates(DataGridViewCell cell, ResolutionMap map)
        {
            DataGridViewComboBoxCell comboBox = (DataGridViewComboBoxCell)cell;
            comboBox.Items.Clear();
            comboBox.Value = null;
            if (map != null)
            {
                comboBox.Items.AddRange(map.BitRates.Cast<object>().ToArray());
                comboBox.Value = map.BitRates.Last();
            }
        }

        /// <summary>
        /// A row's storage per day and its bit rate as a share of the recorder's per-channel limit.
        /// </summary>
        private void UpdateRow(DataGridViewRow row)
        {
            int bitRate = this.CellNumber(row, this.columnBitRate);
            // Kbps * 1000 / 8 bytes a second, for the 86400 seconds of a day, recorded for the
            // motion percentage of it; 10^9 bytes a GB.
            row.Cells[this.columnStoragePerDay.Index].Value = bitRate * 1000.0 / 8 * 86400 * this.CellNumber(row, this.columnMotion) / 100 / 1e9;
            int maxKbps = this.recorderData == null ? 0 : this.recorderData.MaxMbpsPerChannel * 1000;
            row.Cells[this.columnBitRateUsage.Index].Value = maxKbps == 0 ? 0 : Math.Min(100, bitRate * 100 / maxKbps);
        }

        /// <summary>
        /// Totals over the rows: storage per day (GB), capacity for each row's days to store (TB),
        /// and the main streams' bandwidth against the recorder's maximum (Mbps).
        /// </summary>
        private void UpdateTotals()
        {
            double perDay = 0, capacity = 0;
            int bitRates = 0;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    double rowPerDay = (double)row.Cells[this.columnStoragePerDay.Index].Value;
                    perDay += rowPerDay;
                    capacity += rowPerDay * this.CellNumber(row, this.columnDaysToStore) / 1000;
                    bitRates += this.CellNumber(row, this.columnBitRate);
                }
            }

            this.labelTotalStoragePerDay.Text = string.Format("{0}: {1:0.00} {2}", CoordinatorText.GetText(TextId.FormCalculator_TotalStoragePerDay),
                perDay, CoordinatorText.GetText(TextId.FormCalculator_TotalStoragePerDayUnits));
            this.labelTotalStorageCapacity.Text = string.Format("{0}: {1:0.00} {2}", CoordinatorText.GetText(TextId.FormCalculator_TotalStorageCapacity),
                capacity, CoordinatorText.GetText(TextId.FormCalculator_TotalStorageCapacityUnits));
            this.labelTotalBandwidth.Text = string.Format(CoordinatorText.GetText(TextId.FormCalculator_TotalBandwidthUsage),
                (bitRates / 1000.0).ToString("0.0"), this.recorderModel == null ? "-" : this.recorderModel.MaxMbpsSupported.ToString());
            this.labelTotalBandwidth.ForeColor = this.recorderModel != null && bitRates > this.recorderModel.MaxMbpsSupported * 1000 ? Color.OrangeRed : Color.White;
        }

        private List<DataGridViewRow> CameraRows()
        {
            return this.dataGridView.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow && !string.IsNullOrEmpty(this.CellText(row, this.columnIpAddress))).ToList();
        }

        private string CellText(DataGridViewRow row, DataGridViewColumn column)
        {
            object value = row.Cells[column.Index].Value;
            return value == null ? null : value.ToString();
        }

        private int CellNumber(DataGridViewRow row, DataGridViewColumn column)
        {
            object value = row.Cells[column.Index].Value;
            return value == null ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// The camera's snapshot, or null when it does not answer with one in time.
        /// </summary>
        private static Image FetchSnapshot(string url, NetworkCredential credential)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Credentials = credential;
                request.Timeout = SnapshotTimeout;
                request.ReadWriteTimeout = SnapshotTimeout;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    MemoryStream image = new MemoryStream();
                    stream.CopyTo(image);
                    return Image.FromStream(image);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The row for a new entry reads back no values until it is a row of its own.
            if (this.filling || e.RowIndex < 0 || this.dataGridView.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }

            this.filling = true;
            DataGridViewRow row = this.dataGridView.Rows[e.RowIndex];
            if (e.ColumnIndex == this.columnResolution.Index)
            {
                this.SetResolution(row);
            }
            else if (e.ColumnIndex == this.columnSubResolution.Index)
            {
                this.SetBitRates(row.Cells[this.columnSubBitRate.Index], this.storageInfo.ResolutionMaps.Find(m => m.Resolution == this.CellText(row, this.columnSubResolution)));
            }

            this.UpdateRow(row);
            this.filling = false;
            this.UpdateTotals();
        }

        /// <summary>
        /// A choice in a drop-down counts as soon as it is made, not when the cell is left.
        /// </summary>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox comboBox = e.Control as ComboBox;
            if (comboBox != null)
            {
                comboBox.SelectionChangeCommitted -= this.ComboBox_SelectionChangeCommitted;
                comboBox.SelectionChangeCommitted += this.ComboBox_SelectionChangeCommitted;
            }
        }

        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.dataGridView.EndEdit();
        }

        /// <summary>
        /// A value typed that is not a number is refused and the cell keeps its value.
        /// </summary>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// A row the user adds gets its defaults once it is a row of its own, before the row for
        /// the next new entry.
        /// </summary>
        private void DataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            for (int index = 0; index < this.dataGridView.Rows.Count; index++)
            {
                DataGridViewRow row = this.dataGridView.Rows[index];
                if (!row.IsNewRow && row.Cells[this.columnChannel.Index].Value == null)
                {
                    this.SetDefaults(row, null);
                }
            }

            this.UpdateTotals();
        }

        /// <summary>
        /// The row for a new entry has no percentage yet, which the progress cell cannot paint, and
        /// an image cell with no snapshot, or in that row, is left empty rather than showing an
        /// error image.
        /// </summary>
        private void DataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && ((e.ColumnIndex == this.columnBitRateUsage.Index && !(e.Value is int)) || (e.ColumnIndex == this.columnImage.Index && (e.Value == null || this.dataGridView.Rows[e.RowIndex].IsNewRow))))
            {
                using (Brush background = new SolidBrush(e.CellStyle.BackColor))
                using (Pen gridLine = new Pen(this.dataGridView.GridColor))
                {
                    e.Graphics.FillRectangle(background, e.CellBounds);
                    e.Graphics.DrawLine(gridLine, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    e.Graphics.DrawLine(gridLine, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                }

                e.Handled = true;
            }
        }
    }
}
