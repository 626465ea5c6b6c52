/*
 * Sets up and starts the WinForms application, and supplies a grid column that draws integer
 * percentages as bars. Main turns off DPI scaling on Windows 6.3 and later, sets up visual styles
 * and text rendering, then calls Builder.Build and Builder.Bind before running Builder.FormMain.
 * The progress column gives each of its cells a DataGridViewProgressCell. That cell formats every
 * value as one shared blank bitmap, so the image cell shows nothing of its own, and then paints
 * the bar and the percentage text itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace DeviceManager
{
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            // Each new cell in the column is cloned from this template, so every cell in it is a
            // progress cell.
            CellTemplate = new DataGridViewProgressCell();
        }
    }

    class DataGridViewProgressCell : DataGridViewImageCell
    {
        public static Color LorreriaGreen = Color.FromArgb(122,184,0);
        public static Color LorreriaDarkGreen = Color.FromArgb(77, 153, 0);
        /// <summary>
        /// Made once in the static constructor and shared by all cells; it is the formatted value
        /// of every cell.
        /// </summary>
        static Image emptyImage;
        static DataGridViewProgressCell()
        {
            emptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
        }

        public DataGridViewProgressCell()
          : base()
        {
            // Paint unboxes the value straight to int, so the cell value must be a boxed int.
            this.ValueType = typeof(int);
        }

        protected override object GetFormattedValue(object value,
                    int rowIndex, ref DataGridViewCellStyle cellStyle,
                    TypeConverter valueTypeConverter,
                    TypeConverter formattedValueTypeConverter,
                    DataGridViewDataErrorContexts context)
        {
            return emptyImage;
        }

        protected override void Paint(System.Drawing.Graphics g,
            System.Drawing.Rectangle clipBounds,
            System.Drawing.Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            int progressVal = (int)value;
            float percentage = ((float)progressVal / 100.0f); // Need to convert to float before division; otherwise C# returns int which is 0 for anything but 100%.

            // Call the base class method to paint the default cell appearance.
            base.Paint(g, clipBounds, cellBounds,
                rowIndex, cellState, value, formattedValue,
                errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground); // Setting CONTENT_FOREGROUND means it will include text. Removing it ensures it's only going to show the colored bar.

            // At 0% only the default background and border are painted, with no bar and no text.
            if (percentage == 0.0)
                return;

            using (Brush backColorBrush = new SolidBrush(DataGridViewProgressCell.LorreriaGreen))
            {
                // Bar width is the fraction of the cell width minus 2, starting 1 pixel in; e.g.
                // 50% of a 200-pixel cell gives 0.5 * 200 - 2 = 98 pixels, and its height is the
                // cell height minus 4.
                g.FillRectangle(backColorBrush, cellBounds.X + 1, cellBounds.Y + 1, Convert.ToInt32((percentage * cellBounds.Width - 2.0F)), cellBounds.Height - 4);
            }
            using (Pen pen = new Pen(LorreriaDarkGreen))
            {
                // Outlines the same rectangle as the fill, in the darker green.
                g.DrawRectangle(pen, cellBounds.X + 1, cellBounds.Y + 1, Convert.ToInt32((percentage * cellBounds.Width - 2.0F)), cellBounds.Height - 4);
            }
            using (Brush textBrush = new SolidBrush(cellStyle.ForeColor))
            {
                // ContentForeground was left out of the base paint, so this label, e.g. "50%", is
                // the only text in the cell.
                g.DrawString(progressVal.ToString() + "%", cellStyle.Font, textBrush, cellBounds.X + 1, cellBounds.Y + 3);
            }
        }
    }

    internal static class Program
    {
        /// <summary>
        /// SetProcessDpiAwareness exists in shcore.dll only from Windows 6.3 on, which is why Main
        /// checks the version first.
        /// </summary>
        [DllImport("shcore.dll", CharSet = CharSet.Auto)]
        private static extern int SetProcessDpiAwareness(ProcessDPIAwareness value);

        enum ProcessDPIAwareness
        {
            ProcessDPIUnaware = 0,
            ProcessSystemDPIAware = 1,
            ProcessPerMonitorDPIAware = 2
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Version version = Environment.OSVersion.Version;

            // Accepts 6.3 and later: 6.3 passes the first test, 7.0 and up pass the second, and
            // 6.1 fails both.
            if ((version.Major >= 6 && version.Minor >=3 ) || version.Major > 6)
            {
                // An unaware process gets bitmap-scaled by Windows on high-DPI screens instead of
                // scaling its own layout.
                SetProcessDpiAwareness(ProcessDPIAwareness.ProcessDPIUnaware);
            }
               
            
            Application.EnableVisualStyles();
            // This must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Builder.Build(true);
            Builder.Bind();
            Application.Run(Builder.FormMain);
        }
    }
}
