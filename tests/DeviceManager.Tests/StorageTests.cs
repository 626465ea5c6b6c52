/*
 * Tests the storage calculator page and its progress column. LoadData fills one grid row per
 * recorder channel from the recorder and its camera list, with defaults taken from the camera and
 * storage data. Editing grid cells recomputes per-day storage and the total, capacity and
 * bandwidth labels. LoadThumbnails fetches images from cameras that answer, and SaveToExcelFile
 * writes the grid to an .xls workbook, which is read back here with NPOI. Further tests cover
 * recorders absent from the data, the sub-stream rules and the drawing of a progress cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DeviceStandIn;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pridevio.Fs.TruNav.Common;
using Xunit;
using static DeviceManager.Tests.Ui;

namespace DeviceManager.Tests
{
    public class StorageTests
    {
        private const int Port = 18600;

        private static DataGridView Grid(StorageCalculatorControl page)
        {
            return Find<DataGridView>(page, "dataGridView");
        }

        private static object Value(DataGridView grid, int row, string column)
        {
            // Cells are named column followed by the column's key, for example columnBitRate.
            return grid.Rows[row].Cells["column" + column].Value;
        }

        [Fact]
        public void LoadDataFillsTheChannelsComputesStorageLoadsThumbnailsAndSavesTheWorkbook()
        {
            RecorderStandIn standIn = new RecorderStandIn(new RecorderOptions { HttpPort = Port });
            standIn.Start();
            string path = Path.Combine(Path.GetTempPath(), "wt6-storage-test.xls");
            StorageCalculatorControl page = new StorageCalculatorControl();
            try
            {
                // Model and serial decide which recorder entry the page uses; this one yields the
                // 16 rows checked below.
                Device recorder = new Device { Model = "VRx", SerialNumber = standIn.Options.Serial, IsRecorder = true };
                Device gate = new Device { Model = "IPC-B4", Title = "Gate", IPAddress = "127.0.0.1", HttpPort = Port, Username = "admin", Password = "admin" };
                // Nothing answers on this port.
                Device yard = new Device { Model = "CAM-X", IPAddress = "127.0.0.1", HttpPort = Port + 1, Username = "admin", Password = "admin" };
                page.LoadData(recorder, new List<Device> { gate, yard });
                DataGridView grid = Grid(page);

                // There is one row per channel whether or not a camera is assigned, and cameras
                // fill the rows from the first one.
                Assert.Equal(16, grid.Rows.Count);
                Assert.Equal("Channel 16", Value(grid, 15, "Channel"));
                // Gate shows its Title, the untitled camera falls back to its model, and the third
                // channel has no camera.
                Assert.Equal(new object[] { "Gate", "CAM-X", null }, Enumerable.Range(0, 3).Select(i => Value(grid, i, "CameraName")));
                Assert.Equal(new List<Device> { gate, yard }, page.Cameras);
                // The camera data gives IPC-B4 2560x1440 at 25; an unknown model gets the highest
                // the storage data lists. Bit rates default to the resolution's highest.
                Assert.Equal(new object[] { "2560x1440", "25", 10240 }, new[] { Value(grid, 0, "Resolution"), Value(grid, 0, "FrameRate"), Value(grid, 0, "BitRate") });
                Assert.Equal(new object[] { "3840x2160", "30", 16384 }, new[] { Value(grid, 1, "Resolution"), Value(grid, 1, "FrameRate"), Value(grid, 1, "BitRate") });
                Assert.Equal(new object[] { "H.264", "352x240", "25", 512 },
                    new[] { Value(grid, 0, "SubVideoEncoding"), Value(grid, 0, "SubResolution"), Value(grid, 0, "SubFrameRate"), Value(grid, 0, "SubBitRate") });
                Assert.Equal(new[] { "H.264", "H.265" }, ((DataGridViewComboBoxColumn)grid.Columns["columnVideoEncoding"]).Items.Cast<string>());

                // Editing cells recomputes the row and the totals straight away, so the values
                // below already reflect 4096 Kbps and 25% motion.
                grid.Rows[0].Cells["columnBitRate"].Value = 4096;
                grid.Rows[0].Cells["columnMotion"].Value = 25;

                // 4096 Kbps is 512000 bytes a second; for a quarter of 86400 s that is 11.0592 GB.
                Assert.Equal(11.0592, (double)Value(grid, 0, "StoragePerDay"), 4);
                Assert.Equal(25, Value(grid, 0, "BitRateUsage"));
                // The 4K camera at 16384 Kbps and 50% adds 88.4736 GB; empty channels add nothing.
                Assert.Equal(string.Format("Total storage per day: {0:0.00} GB", 99.5328), Find<Control>(page, "labelTotalStoragePerDay").Text);
                // Capacity equals 30 times the daily 99.5328 GB, which is 2985.984 GB.
                Assert.Equal(string.Format("Total storage capacity: {0:0.00} TB", 2.985984), Find<Control>(page, "labelTotalStorageCapacity").Text);
                // The expected text uses the same one-decimal format as the page, so the check
                // holds under any current number format.
                Assert.Equal(string.Format("Total bandwidth usage: {0} of 160 Mbps", 20.5.ToString("0.0")), Find<Control>(page, "labelTotalBandwidth").Text);

                // Only Gate's address answers, so only its row gets an image and the second row's
                // image stays null.
                page.LoadThumbnails();
                Assert.IsAssignableFrom<Image>(Value(grid, 0, "Image"));
                Assert.Null(Value(grid, 1, "Image"));

                // On success SaveToExcelFile returns the path it wrote.
                Assert.Equal(path, page.SaveToExcelFile(path));
                using (FileStream stream = File.OpenRead(path))
                {
                    // Row 0 carries the recorder model and the language, row 1 the headers, and
                    // rows 2 and 3 the two cameras, hence LastRowNum 3.
                    ISheet sheet = new HSSFWorkbook(stream).GetSheet("Cameras");
                    Assert.Equal(new[] { "Model", "VRx", "Language", "en" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                    Assert.Equal("Camera name", sheet.GetRow(1).GetCell(1).StringCellValue);
                    Assert.Equal(3, sheet.LastRowNum);
                    IRow row = sheet.GetRow(2);
                    // Numeric cells come back as doubles: the channel number 1, the port and both
                    // bit rates, where the main bit rate is the 4096 entered above.
                    Assert.Equal(new object[] { 1.0, "Gate", "127.0.0.1", (double)Port, "admin", "admin", "H.264", "2560x1440", "25", 4096.0, "H.264", "352x240", "25", 512.0 },
                        row.Cells.Select(c => c.CellType == CellType.Numeric ? (object)c.NumericCellValue : c.StringCellValue));
                }

                // A path beneath a file cannot be created, and the failure comes back as an empty
                // string rather than an exception.
                Assert.Equal(string.Empty, page.SaveToExcelFile(Path.Combine(path, "cannot.xls")));
            }
            finally
            {
                page.Dispose();
                standIn.Stop();
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData("NX-9", "S2NX916A0001")]
        [InlineData("VRx", "S2VRX24A0001")]
        [InlineData("VRx", "W0801")]
        public void ARecorderNotInTheDataIsRefused(string model, string serial)
        {
            using (StorageCalculatorControl page = new StorageCalculatorControl())
            {
                // None of these model and serial pairs is in the storage data. LoadData therefore
                // leaves the grid empty, shows the invalid-recorder message and keeps no camera
                // parameters.
                page.LoadData(new Device { Model = model, SerialNumber = serial }, new List<Device> { new Device { Model = "IPC-B2", IPAddress = "127.0.0.1" } });

                Assert.Equal(0, Grid(page).Rows.Count);
                Assert.Equal(CoordinatorText.GetText(TextId.FormCalculator_InvalidRecorder), Find<Control>(page, "labelMessage").Text);
                Assert.Empty(page.CameraParameters);
            }
        }

        [Fact]
        public void ASubStreamNeedsARecorderAndAResolutionThatCarryOne()
        {
            // Reads Data/Storage.xml from beside the test binaries to pin the list of resolutions
            // that allow a sub stream.
            using (FileStream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Storage.xml")))
            {
                StorageInfo storage = (StorageInfo)new XmlSerializer(typeof(StorageInfo)).Deserialize(stream);
                Assert.Equal(new[] { "1280x720", "1920x1080", "2560x1440", "3840x2160" }, storage.SupportedSubStreams.Select(m => m.Resolution));
            }

            Device camera = new Device { Model = "IPC-B2", IPAddress = "127.0.0.1" };
            using (StorageCalculatorControl page = new StorageCalculatorControl())
            {
                // With this recorder the default sub stream for IPC-B2 is 352x240.
                page.LoadData(new Device { Model = "VRx", SerialNumber = "S2VRX08A0001" }, new List<Device> { camera });
                DataGridView grid = Grid(page);
                Assert.Equal("352x240", Value(grid, 0, "SubResolution"));

                // 704x480 is not among the sub-stream resolutions. The bit rate resets to that
                // resolution's highest, 1024, the sub resolution is cleared and its bit-rate cell
                // turns read-only. The camera parameters follow the grid.
                grid.Rows[0].Cells["columnResolution"].Value = "704x480";
                Assert.Equal(1024, Value(grid, 0, "BitRate"));
                Assert.Null(Value(grid, 0, "SubResolution"));
                Assert.True(grid.Rows[0].Cells["columnSubBitRate"].ReadOnly);
                Assert.Null(page.CameraParameters[0].SubResolution);
            }

            using (StorageCalculatorControl page = new StorageCalculatorControl())
            {
                // A sub-stream resolution is not enough on its own: with this recorder model the
                // sub resolution stays empty even at 1920x1080.
                page.LoadData(new Device { Model = "HDR-400", SerialNumber = "S2HDR16A0001" }, new List<Device> { camera });
                Assert.Equal("1920x1080", Value(Grid(page), 0, "Resolution"));
                Assert.Null(Value(Grid(page), 0, "SubResolution"));
            }
        }

        [Fact]
        public void AProgressCellDrawsItsPercentageAsABarWithALabel()
        {
            // No row headers and no new-row line, so cell 0,0 starts at the grid's left edge and
            // only the two added rows exist.
            using (DataGridView grid = new DataGridView { Size = new Size(300, 100), RowHeadersVisible = false, AllowUserToAddRows = false })
            {
                grid.Columns.Add(new DataGridViewProgressColumn { Width = 200 });
                grid.DefaultCellStyle.BackColor = Color.White;
                grid.DefaultCellStyle.ForeColor = Color.Black;
                // Selection colours match the normal ones, so the selected first cell is drawn the
                // same way as the second.
                grid.DefaultCellStyle.SelectionBackColor = Color.White;
                grid.DefaultCellStyle.SelectionForeColor = Color.Black;
                // Values are cast to object so Rows.Add takes them as cell values; a bare int
                // would pick the overload that adds that many rows.
                grid.Rows.Add((object)50);
                grid.Rows.Add((object)0);
                using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                    Rectangle half = grid.GetCellDisplayRectangle(0, 0, false);
                    Rectangle none = grid.GetCellDisplayRectangle(0, 1, false);
                    Func<Rectangle, int, int> greenAcross = (cell, y) => Enumerable.Range(cell.Left, cell.Width)
                        .Count(x => bitmap.GetPixel(x, y).ToArgb() == Color.FromArgb(122, 184, 0).ToArgb());
                    // Looks for any pixel with a green channel below 100, skipping the cell's 1 px
                    // sides and 2 px top and bottom to stay off the grid lines. The white
                    // background and the bar's green are both above that threshold.
                    Func<Rectangle, bool> hasDarkText = cell => Enumerable.Range(cell.Left + 1, cell.Width - 2)
                        .Any(x => Enumerable.Range(cell.Top + 2, cell.Height - 4).Any(y => bitmap.GetPixel(x, y).G < 100));

                    // At 50% the bar covers about half the cell: between half the width minus 5 px
                    // and exactly half.
                    Assert.InRange(greenAcross(half, half.Bottom - 5), half.Width / 2 - 5, half.Width / 2);
                    Assert.True(hasDarkText(half));
                    // At 0 nothing is drawn, neither bar nor label.
                    Assert.Equal(0, greenAcross(none, none.Bottom - 5));
                    Assert.False(hasDarkText(none));
                }
            }
        }
    }
}
