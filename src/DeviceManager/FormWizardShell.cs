/*
 * Runs a setup wizard that takes a recorder and cameras chosen on the selection page through
 * activation, credentials, IP change with a reachability check, storage parameters, alarm host and
 * summary, then sends the configuration to the recorder. SetLayout puts one page at a time in the
 * top cell of baseLayout and records currentState, and the Next and Previous handlers switch on
 * that state to call the matching Handle or Load method. The device lists built in
 * HandleDeviceActivate are kept in fields and handed to the later pages. The pages report back
 * through EnableNext and Busy events, which set the Next button and the status line. Closing
 * clears the device state and resets to Start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Pridevio.Fs.TruNav.Common;

namespace DeviceManager
{
  public partial class FormWizardShell : Form
  {
    /// <summary>
    /// Set by SetLayout on every page change. buttonNext_Click, buttonPrevious_Click and
    /// Device_Busy switch on it, and a value of Start makes FormWizardShell_Shown load the
    /// selection page.
    /// </summary>
    private WizardState currentState = WizardState.Start;
    /// <summary>
    /// LoadStorageCalc replaces this with a new instance each time it runs, and disposes the
    /// previous instance first.
    /// </summary>
    private StorageCalculatorControl storageCalc;
    private SummaryPage wizardSummary;
    private SystemBuilder systemBuilder;
    /// <summary>
    /// Filled by HandleDeviceActivate. Devices not yet activated go here, and activated devices
    /// with an empty password go to devicesNeedsCredentials, so a device lands in at most one of
    /// the two lists.
    /// </summary>
    private List<Device> devicesNeedsActivation = new List<Device>();
    private List<Device> devicesNeedsCredentials = new List<Device>();
    private DeviceActivate activateDevice;
    private DeviceChangeIp changeIp;
    private Complete completeScreen;
    private DeviceAlarmHost alarmHost;
    /// <summary>
    /// Next and Previous act only while this is None, and LoadStorageCalc also checks it for
    /// BuildBlankSystem.
    /// </summary>
    private WizardOption currentWizard = WizardOption.None;
    /// <summary>
    /// Taken from systemBuilder when the wizard leaves the selection page. Later steps write its
    /// title and alarm host settings onto it, and HandleSummary sends the configuration to it.
    /// </summary>
    private Device recorder = null;
    private List<Device> cameras = null;
    /// <summary>
    /// Starts unsignalled. Wizard_EnableNext, ActivateDevice_ActivateComplete and
    /// ChangeIp_ChangeIpComplete each call Set, and because this is an AutoResetEvent, each Set
    /// releases one waiter.
    /// </summary>
    private AutoResetEvent waitEvent = null;

    public event DeviceHandler RecorderAdded;
    public delegate void DeviceHandler(Device d);

    /// <summary>
    /// Each page control is created once here and has its events wired before any page is shown,
    /// and only storageCalc is rebuilt later. LoadGraphics and LocalizeControls run after
    /// InitializeComponent, so they replace the designer's images and texts.
    /// </summary>
    public FormWizardShell()
    {
      InitializeComponent();

      this.waitEvent = new AutoResetEvent(false);
      this.cameras = new List<Device>();

      this.storageCalc = new StorageCalculatorControl();
      this.storageCalc.Dock = DockStyle.Fill;

      this.wizardSummary = new SummaryPage();
      this.wizardSummary.Dock = DockStyle.Fill;

      this.systemBuilder = new SystemBuilder();
      this.systemBuilder.Dock = DockStyle.Fill;
      this.systemBuilder.EnableNext += new SystemBuilder.EnableNextHandler(this.Wizard_EnableNext);

      this.changeIp = new DeviceChangeIp();
      this.changeIp.Dock = DockStyle.Fill;
      this.changeIp.ChangeIpComplete += new EventHandler(ChangeIp_ChangeIpComplete);
      this.changeIp.Busy += new DeviceChangeIp.BusytHandler(Device_Busy);
      this.changeIp.EnableNext += new DeviceChangeIp.EnableNextHandler(Wizard_EnableNext);

      this.completeScreen = new Complete();
      this.completeScreen.Dock = DockStyle.Fill;
      this.completeScreen.Busy += new Complete.BusytHandler(Device_Busy);

      this.activateDevice = new DeviceActivate();
      this.activateDevice.Dock = DockStyle.Fill;
      this.activateDevice.ActivateComplete += new EventHandler(ActivateDevice_ActivateComplete);
      this.activateDevice.EnableNext += new DeviceActivate.EnableNextHandler(Wizard_EnableNext);
      this.activateDevice.Busy += new DeviceActivate.BusytHandler(Device_Busy);

      this.alarmHost = new DeviceAlarmHost();
      this.alarmHost.Dock = DockStyle.Fill;
      Builder.CoordinatorDeviceManager.StartListening();
      LoadGraphics();
      LocalizeControls();
    }

    /// <summary>
    /// The isBusy argument alone chooses the branch. When busy ends, the status text comes from
    /// currentState and not from the state argument. A state with no case, such as Start, keeps
    /// whatever text was already shown.
    /// </summary>
    void Device_Busy(WizardState state, bool isBusy)
    {
      if (isBusy)
      {
        this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormWait_LabelMessage);
        this.labelStatusMessage.Visible = true;
        this.Cursor = Cursors.WaitCursor;
      }
      else
      {
        switch (this.currentState)
        {
          case WizardState.DeviceSelection:
            this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSelectionMessage);
            break;
          case WizardState.ActivateDevice:
            this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeivceManager_WizardActivateStatusBarMessage);
            break;
          case WizardState.DeviceCredentials:
            this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardCredentialsStatusBarMessage);
            break;
          case WizardState.ChangeIpDevice:
            this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSelectionCamerasHelpMessage);
            break;
          case WizardState.Summary:
            this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardSummaryStatusMessage);
            break;
          case WizardState.SetupParameters:
          case WizardState.Complete:
          case WizardState.DeviceAlarmHost:
            this.labelStatusMessage.Text = string.Empty;
            break;
        }
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Every page's EnableNext event uses this one handler, so whichever page is showing controls
    /// the Next button.
    /// </summary>
    void Wizard_EnableNext(WizardState state, bool enableNext)
    {
      this.EnableNextButton(enableNext);
      this.waitEvent.Set();
    }

    /// <summary>
    /// The image, the colour and the Enabled flag change together. When enabled, Next gets the
    /// normal background and green; when disabled, it gets the grey background and dark grey.
    /// </summary>
    private void EnableNextButton(bool enable)
    {
      if (enable)
      {
        buttonNext.BackgroundImage = Builder.CoordinatorDeviceManager.GetBitMapImage("ButtonBackground.PNG");
        buttonNext.BackColor = System.Drawing.Color.ForestGreen;
      }
      else
      {
        buttonNext.BackgroundImage = Builder.CoordinatorDeviceManager.GetBitMapImage("ButtonBackgroundGray.PNG");
        buttonNext.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
      }

      buttonNext.Enabled = enable;
    }

    void ActivateDevice_ActivateComplete(object sender, EventArgs e)
    {
      this.waitEvent.Set();
    }

    void ChangeIp_ChangeIpComplete(object sender, EventArgs e)
    {
      this.waitEvent.Set();
    }

    /// <summary>
    /// Hides the form instead of closing it and resets the state to Start, so the next
    /// FormWizardShell_Shown reloads the selection page.
    /// </summary>
    private void DeviceSelection_NavigateHome()
    {
      this.currentState = WizardState.Start;
      this.Visible = false;
    }

    private void LoadGraphics()
    {
      this.Icon = Builder.CoordinatorDeviceManager.GetIcon("Icon.ico");
      this.buttonNext.BackgroundImage = Builder.CoordinatorDeviceManager.GetBitMapImage("ButtonBackgroundGray.PNG");
      this.buttonPrevious.BackgroundImage = Builder.CoordinatorDeviceManager.GetBitMapImage("ButtonBackground.PNG");
    }

    private void LocalizeControls()
    {
      this.Text = CoordinatorText.GetText(TextId.FormApps_ButtonWizard);
      this.buttonNext.Text = CoordinatorText.GetText(TextId.FormFirmwareDowload_ButtonNext);
      this.buttonPrevious.Text = CoordinatorText.GetText(TextId.FormDeviceManagerWizard_Previous);
    }

    /// <summary>
    /// Previous is hidden because no page comes before this one, and Next stays disabled until an
    /// EnableNext event turns it on.
    /// </summary>
    private void LoadSelectRecorder()
    {
      this.EnableNextButton(false);
      this.systemBuilder.LoadDevices();
      this.SetLayout(this.systemBuilder, WizardState.DeviceSelection, false);
      this.buttonPrevious.Visible = false;
      this.buttonNext.Text = CoordinatorText.GetText(TextId.FormFirmwareDowload_ButtonNext);
      this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSelectionMessage);
    }

    /// <summary>
    /// The window is sized after SetLayout has set it to normal. It becomes the page's MinimumSize
    /// plus 20 in width and 80 in height, so a 900 by 500 page gives a 920 by 580 window, and it is
    /// then centred again at that size.
    /// </summary>
    private void LoadChangeIpAddress()
    {
      this.changeIp.Activate = false;
      this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSelectionCamerasHelpMessage);
      this.changeIp.UpdateDeviceList();
      this.SetLayout(this.changeIp, WizardState.ChangeIpDevice, false);
      this.buttonNext.Text = CoordinatorText.GetText(TextId.FormFirmwareDowload_ButtonNext);
      this.Width = this.changeIp.MinimumSize.Width + 20;
      this.Height = this.changeIp.MinimumSize.Height + 80;
      this.changeIp.PingAllDevices();
      this.CenterToScreen();
    }

    /// <summary>
    /// The activation and credentials pages share the activateDevice control. Init(true) here and
    /// Init(false) in LoadDeviceCredentials, together with the different WizardState, decide which
    /// handler Next calls afterwards.
    /// </summary>
    private void LoadActivateDevice()
    {
      this.EnableNextButton(false);
      this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeivceManager_WizardActivateStatusBarMessage);
      this.activateDevice.Init(true);
      this.activateDevice.UpdateDeviceList();
      this.SetLayout(this.activateDevice, WizardState.ActivateDevice, false);
      this.Width = this.activateDevice.MinimumSize.Width + 20;
      this.Height = this.activateDevice.MinimumSize.Height + 80;
    }

    private void LoadDeviceCredentials()
    {
      this.EnableNextButton(false);
      this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardCredentialsStatusBarMessage);
      this.activateDevice.Init(false);
      this.activateDevice.UpdateDeviceList();
      this.SetLayout(this.activateDevice, WizardState.DeviceCredentials, false);
      this.Width = this.activateDevice.MinimumSize.Width + 20;
      this.Height = this.activateDevice.MinimumSize.Height + 80;
    }

    /// <summary>
    /// The storage control is recreated on every visit, including when Previous returns from the
    /// alarm host page. Because of this, its data is reloaded from systemBuilder each time.
    /// </summary>
    private void LoadStorageCalc()
    {
      this.labelStatusMessage.Text = string.Empty;
      this.storageCalc.Dispose();
      this.storageCalc = null;
      this.storageCalc = new StorageCalculatorControl();
      this.storageCalc.Dock = DockStyle.Fill;

      // Recorder and camera data, with thumbnails, are loaded only when a recorder was chosen and
      // the wizard is not BuildBlankSystem. In any other case LoadData receives null.
      if ((this.recorder != null) && (this.currentWizard != WizardOption.BuildBlankSystem))
      {
        this.storageCalc.LoadData(this.systemBuilder.Recorder, this.systemBuilder.SelectedCameras);
        this.storageCalc.LoadThumbnails();
      }
      else
      {
        this.storageCalc.LoadData(null);
      }

      // This is the only page laid out with auto size, so SetLayout maximizes the window for it.
      this.SetLayout(this.storageCalc, WizardState.SetupParameters, true);
      this.Width = this.storageCalc.MinimumSize.Width + 20;
      this.Height = this.storageCalc.MinimumSize.Height + 80;
      this.buttonNext.Text = CoordinatorText.GetText(TextId.FormFirmwareDowload_ButtonNext);
      this.CenterToScreen();
    }

    /// <summary>
    /// Returns the chosen path, or an empty string when the dialog is cancelled. The dialog is
    /// owned by Builder.FormMain and opens in the Personal folder.
    /// </summary>
    private string LoadSelectFileDlg()
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.Title = "Select IP Camera Settings File";
      dialog.Filter = "IPC File | *.xls";
      dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      if (dialog.ShowDialog(Builder.FormMain) == DialogResult.OK)
      {
        return dialog.FileName;
      }

      return string.Empty;
    }

    private void LoadSummary()
    {
      this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardSummaryStatusMessage);
      this.labelStatusMessage.Visible = true;
      this.SetLayout(this.wizardSummary, WizardState.Summary, false);
      this.Width = this.wizardSummary.MinimumSize.Width + 20;
      this.Height = this.wizardSummary.MinimumSize.Height + 80;
      this.buttonNext.Text = CoordinatorText.GetText(TextId.FormFirmwareDowload_ButtonNext);
      this.CenterToScreen();
    }

    private void LoadAlarmHost()
    {
      this.labelStatusMessage.Text = string.Empty;
      this.labelStatusMessage.Visible = true;
      this.alarmHost.LoadData();
      this.SetLayout(this.alarmHost, WizardState.DeviceAlarmHost, false);
      this.Width = this.alarmHost.MinimumSize.Width + 20;
      this.Height = this.alarmHost.MinimumSize.Height + 80;
      this.buttonNext.Text = CoordinatorText.GetText(TextId.FormFirmwareDowload_ButtonNext);
      this.CenterToScreen();
    }

    /// <summary>
    /// Next is hidden here. SetStatusMessageForUploadExcelFile shows it again only after a
    /// successful upload, and a Next click in the Complete state closes the form.
    /// </summary>
    private void LoadComplete()
    {
      this.SetLayout(this.completeScreen, WizardState.Complete, false);
      this.Width = this.completeScreen.MinimumSize.Width + 20;
      this.Height = this.completeScreen.MinimumSize.Height + 80;
      this.buttonNext.Visible = false;
      this.CenterToScreen();
    }

    /// <summary>
    /// Swaps the page in row 0 of baseLayout and leaves the navigation panel in row 1. Every page
    /// Load method passes through here, so currentState follows the page on screen.
    /// </summary>
    private void SetLayout(Control control, WizardState state, bool isAutoSize)
    {
      // Whichever page held cell (0,0) is removed before the new one is added, so only one page
      // sits in the layout at a time.
      this.baseLayout.Controls.Remove(this.baseLayout.GetControlFromPosition(0, 0));
      this.baseLayout.ColumnStyles.Clear();
      this.AutoScroll = isAutoSize;
      this.baseLayout.AutoScroll = isAutoSize;

      // Only the storage page uses auto size. It maximizes the window and sizes the column to the
      // page so its full width can scroll. The form itself is never auto-sized, so the maximized
      // window lays out the page and the navigation row at its own size. Every other page fills
      // one 100 percent column in a normal window.
      if (isAutoSize)
      {
        this.baseLayout.ColumnStyles.Add(new ColumnStyle());
        this.WindowState = FormWindowState.Maximized;
      }
      else
      {
        this.baseLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.WindowState = FormWindowState.Normal;
      }

      this.baseLayout.Controls.Add(control, 0, 0);
      this.currentState = state;
      this.CenterToScreen();
    }

    /// <summary>
    /// The storage page (SetupParameters) goes to HandleAlarmHost, which opens the alarm host page.
    /// The alarm host page (DeviceAlarmHost) goes to HandleSetupParameters, which opens the
    /// summary.
    /// </summary>
    private void buttonNext_Click(object sender, EventArgs e)
    {
      if (this.currentWizard == WizardOption.None)
      {
        switch (this.currentState)
        {
          case WizardState.DeviceSelection:
            this.HandleDeviceActivate();
            break;
          case WizardState.ActivateDevice:
            this.HandleDeviceCredentials();
            break;
          case WizardState.DeviceCredentials:
            this.HandleChangIpAddress();
            break;
          case WizardState.ChangeIpDevice:
            // Every device on the IP page is pinged, and the busy state is shown while the pings
            // run. A single failed ping keeps the wizard on this page with Next disabled and a
            // same-network message.
            bool deviceOnSameNetwork = true;
            this.Device_Busy(WizardState.ChangeIpDevice, true);
            foreach (Device device in this.changeIp.Devices)
            {
              if (!Builder.CoordinatorDeviceManager.TestPing(device, 5000))
                deviceOnSameNetwork = false;
            }

            this.Device_Busy(WizardState.ChangeIpDevice, false);
            if (deviceOnSameNetwork)
              this.LoadStorageCalc();
            else
            {
              this.labelStatusMessage.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSameNetworkMessage);
              this.labelStatusMessage.Visible = true;
              this.EnableNextButton(false);
            }
            break;
          case WizardState.SetupParameters:
            this.HandleAlarmHost();
            break;
          case WizardState.DeviceAlarmHost:
            this.HandleSetupParameters();
            break;
          case WizardState.Summary:
            this.HandleSummary();
            break;
          case WizardState.Complete:
            this.Close();
            break;
        }
      }
    }

    /// <summary>
    /// Nothing happens if the user answers No. Otherwise the alarm host is sent only when AlarmPort
    /// is non-zero, since HandleSetupParameters sets the port to 0 when no alarm host is included.
    /// After that, the camera file saved by HandleAlarmHost is uploaded.
    /// </summary>
    void HandleSummary()
    {
      if (MessageBox.Show(CoordinatorText.GetText(TextId.FormDeviceManager_WizardApplyConfigMessage), CoordinatorText.GetText(TextId.FormDeviceManager_WizardApplyConfig), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return;

      this.Device_Busy(WizardState.Summary, true);
      this.completeScreen.labelWizardTitle.Text = CoordinatorText.GetText(TextId.FormDeivceManager_WizardCompleteApplyChanges);
      bool isPwdEncry = Builder.CoordinatorDeviceManager.UsesPasswordEncryption(this.recorder);

      // Set Alarm Host config
      if (this.recorder.AlarmPort != 0)
        IsApi.AlarmHostUpdate(this.recorder.IPAddress, this.recorder.HttpPort, this.recorder.Username,
          this.recorder.Password, this.recorder.AlarmHost, this.recorder.AlarmPort, isPwdEncry);

      // Start Sync Camera Properties
      bool? uploadResult = Builder.CoordinatorDeviceManager.DeviceUploadIpCameraInfo(this.recorder, wizardSummary.CameraConfigPath, true);
      completeScreen.pictureBox.BackgroundImage = Builder.CoordinatorDeviceManager.GetBitMapImage("sync.png");
      this.LoadComplete();
      // The upload result has three outcomes. Null with the error text "Reboot" shows the reboot
      // message and clears the error. Null otherwise shows an in-progress message. True or false
      // is passed to SetStatusMessageForUploadExcelFile.
      if (!uploadResult.HasValue && Builder.CoordinatorDeviceManager.GetErrorMessage() == "Reboot")
      {
        completeScreen.labelStatus.Text = string.Format(CoordinatorText.GetText(TextId.DeviceManager_MessageIPCameraConfigRebootInProgress), this.recorder.IPAddress);
        Builder.CoordinatorDeviceManager.SetErrorMessage("");
      }
      else if (!uploadResult.HasValue)
      {
        completeScreen.labelStatus.Text = string.Format(CoordinatorText.GetText(TextId.DeviceManager_MessageIPCameraConfigUploadInProgress), this.recorder.IPAddress);
      }
      else
      {
        SetStatusMessageForUploadExcelFile(uploadResult.Value, this.recorder.IPAddress);
      }
      // LoadComplete has already set currentState to Complete, so this call restores the cursor
      // and empties the status line.
      this.Device_Busy(WizardState.Complete, false);

      // Done
      // Once the configuration has been sent, the earlier pages cannot be reopened.
      this.buttonPrevious.Visible = false;

    }

    /// <summary>
    /// Runs when the wizard leaves the alarm host page, and does nothing without a recorder. If the
    /// alarm host is included but not valid, the page stays. If it is included and valid, its host
    /// and port go onto the recorder. If it is excluded, the recorder gets an empty host and port
    /// 0.
    /// </summary>
    void HandleSetupParameters()
    {
      if (this.recorder != null)
      {
        if (alarmHost.IncludeAlarmHost)
        {
          if (!alarmHost.IsValid)
            return;

          this.recorder.AlarmHost = alarmHost.Nics;
          this.recorder.AlarmPort = alarmHost.Port;
        }
        else
        {
          this.recorder.AlarmHost = String.Empty;
          this.recorder.AlarmPort = 0;
        }

        this.wizardSummary.Recorder = this.recorder;
        this.LoadSummary();
      }
    }

    /// <summary>
    /// Runs when the wizard leaves the storage page. The recorder's title comes from the project
    /// name, and falls back to Model, a hyphen and IPAddress when the project name is empty.
    /// </summary>
    void HandleAlarmHost()
    {
      if (this.recorder != null)
      {
        this.recorder.Title = this.storageCalc.ProjectName;

        if (string.IsNullOrEmpty(this.recorder.Title))
          this.recorder.Title = string.Format("{0}-{1}", this.recorder.Model, this.recorder.IPAddress);

        this.wizardSummary.Recorder = this.recorder;
      }

      // Camera parameters are copied to the summary only when the storage page has cameras.
      if (this.storageCalc.Cameras.Count > 0)
      {
        this.wizardSummary.CameraParameters = this.storageCalc.CameraParameters;
      }

      // The sheet is saved in the Personal folder under the serial number, so serial ABC123 gives
      // ABC123.xls. The path that SaveToExcelFile returns becomes the CameraConfigPath that
      // HandleSummary uploads.
      string location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), this.recorder.SerialNumber + ".xls");
      this.wizardSummary.CameraConfigPath = this.storageCalc.SaveToExcelFile(location);
      this.LoadAlarmHost();
    }

    /// <summary>
    /// Runs when the wizard leaves the activation page. If no device needs credentials, it goes
    /// straight to the IP page.
    /// </summary>
    void HandleDeviceCredentials()
    {
      // Device Credentials
      if (this.devicesNeedsCredentials.Count > 0)
      {
        activateDevice.Devices = this.devicesNeedsCredentials;
        LoadDeviceCredentials();
      }
      else
      {
        this.HandleChangIpAddress();
      }
    }

    /// <summary>
    /// Builds the IP page's list from both device lists, with the activation list first. Each
    /// device is selected, and a device whose IPAddress is already taken by an earlier device is
    /// marked IpConflict. For example, if the recorder and a later camera share an address, only
    /// the camera is marked.
    /// </summary>
    void HandleChangIpAddress()
    {
      // Build relevant IP Address asgnSelection
      this.EnableNextButton(false);
      this.changeIp.Devices.Clear();
      List<string> assignedIpAddresses = new List<string>();

      foreach (Device device in this.devicesNeedsActivation)
      {
        device.IsSelected = true;
        if (assignedIpAddresses.Contains(device.IPAddress))
          device.Status = DeviceStatus.IpConflict;
        else
          assignedIpAddresses.Add(device.IPAddress);
      }

      foreach (Device device in this.devicesNeedsCredentials)
      {
        device.IsSelected = true;
        if (assignedIpAddresses.Contains(device.IPAddress))
          device.Status = DeviceStatus.IpConflict;
        else
          assignedIpAddresses.Add(device.IPAddress);
      }

      if (this.devicesNeedsActivation.Count > 0)
        this.changeIp.Devices.AddRange(devicesNeedsActivation);

      if (this.devicesNeedsCredentials.Count > 0)
        this.changeIp.Devices.AddRange(devicesNeedsCredentials);

      this.LoadChangeIpAddress();
    }

    /// <summary>
    /// Runs when the wizard leaves the selection page, and changes nothing if SaveState fails.
    /// Otherwise it rebuilds both lists, gives the recorder and every camera the user name admin,
    /// and checks the number of selected cameras against the channel limit taken from the serial
    /// number.
    /// </summary>
    void HandleDeviceActivate()
    {
      string sSerialNumber = string.Empty, sMaximumNumberVideoInput = string.Empty;

      if (!this.systemBuilder.SaveState())
        return;

      this.EnableNextButton(false);
      this.devicesNeedsActivation.Clear();
      this.devicesNeedsCredentials.Clear();
      this.recorder = this.systemBuilder.Recorder;
      this.recorder.Username = "admin";
      this.recorder.IsSelected = true;

      if (this.recorder != null)
        sSerialNumber = this.recorder.SerialNumber;


      if (!string.IsNullOrEmpty(sSerialNumber) && sSerialNumber.Length > 6)
      {
        // Characters 5 and 6 of the serial number give the recorder's channel limit, and "01"
        // there means 128. For example, "16" allows up to 16 selected cameras and a 17th is
        // refused below. A serial shorter than seven characters sets no limit.
        if (sSerialNumber.Substring(5, 2) == "01")
        {
          sMaximumNumberVideoInput = "128";
        }
        else
        {
          sMaximumNumberVideoInput = sSerialNumber.Substring(5, 2);
        }
      }

      cameras = this.systemBuilder.SelectedCameras;
      // When more cameras are selected than the limit allows, a warning is shown and the wizard
      // stays on the selection page. Next was disabled above, so it stays off until an EnableNext
      // event turns it on.
      if (sMaximumNumberVideoInput.Length > 0 && Convert.ToInt32(sMaximumNumberVideoInput) < this.cameras.Count)
      {
        MessageBox.Show(string.Format(CoordinatorText.GetText(TextId.FormDeviceManager_RecorderExceedsChannelLimit), Convert.ToInt32(sMaximumNumberVideoInput)),
          CoordinatorText.GetText(TextId.Common_Warning));
        return;
      }

      // Device Activation
      if (!this.recorder.Activated)
        this.devicesNeedsActivation.Add(this.recorder);
      else if (string.IsNullOrEmpty(this.recorder.Password))
        this.devicesNeedsCredentials.Add(this.recorder);

      // Cameras follow the same rule as the recorder. A camera that is not activated needs
      // activation, one that is activated with an empty password needs credentials, and any other
      // camera needs neither.
      foreach (Device camera in cameras)
      {
        camera.IsSelected = true;
        camera.Username = "admin";
        if (!camera.Activated)
          this.devicesNeedsActivation.Add(camera);
        else if (string.IsNullOrEmpty(camera.Password))
          this.devicesNeedsCredentials.Add(camera);
      }

      // When nothing needs activation, the credentials page opens directly and the activation page
      // is skipped.
      if (this.devicesNeedsActivation.Count > 0)
      {
        this.activateDevice.Devices = this.devicesNeedsActivation;
        LoadActivateDevice();
      }
      else
      {
        this.activateDevice.Devices = this.devicesNeedsCredentials;
        LoadDeviceCredentials();
      }

      // Previous becomes visible once the wizard has left the selection page.
      this.buttonPrevious.Visible = true;
    }

    /// <summary>
    /// On success, the complete page shows the completion text and image, and Next returns as the
    /// finish button. On failure, the coordinator's last error is compared case-insensitively with
    /// the localized invalid-device and invalid-language codes. Any other error shows a failure
    /// message that includes the IP address.
    /// </summary>
    public void SetStatusMessageForUploadExcelFile(bool response, String IPAddress)
    {
      if (response == true)
      {
        completeScreen.labelWizardTitle.Text = CoordinatorText.GetText(TextId.FormDeviceManager_Complete);
        completeScreen.labelStatus.Text = CoordinatorText.GetText(TextId.FormDeviceManager_CompleteMessage);
        this.buttonNext.Text = CoordinatorText.GetText(TextId.FormDeviceManagerWizard_Complete);
        completeScreen.pictureBox.BackgroundImage = Builder.CoordinatorDeviceManager.GetBitMapImage("complete.png");
        this.buttonNext.Visible = true;
        Device_Busy(WizardState.Complete, false);
        return;
      }

      else if (Builder.CoordinatorDeviceManager.GetErrorMessage().Equals(CoordinatorText.GetText(TextId.DeviceManager_InvalidDeviceErrorCode), StringComparison.InvariantCultureIgnoreCase))
      {
        completeScreen.labelStatus.Text = CoordinatorText.GetText(TextId.DeviceManager_MessageInvalidDeviceType);
        return;
      }

      else if (Builder.CoordinatorDeviceManager.GetErrorMessage().Equals(CoordinatorText.GetText(TextId.DeviceManager_InvalidLanguageErrorCode), StringComparison.InvariantCultureIgnoreCase))
      {
        completeScreen.labelStatus.Text = CoordinatorText.GetText(TextId.DeviceManager_MessageInvalidLanguageCode);
        return;
      }

      else
      {
        completeScreen.labelStatus.Text = string.Format(CoordinatorText.GetText(TextId.DeviceManager_MessageIPCameraConfigUploadFailed), IPAddress);
      }
    }

    /// <summary>
    /// Only the two pages right after selection clear the recorder, the cameras and all device
    /// lists before reloading the selection page. The later pages each step back one page, and
    /// Complete has no way back.
    /// </summary>
    private void buttonPrevious_Click(object sender, EventArgs e)
    {
      if (this.currentWizard == WizardOption.None)
      {
        switch (this.currentState)
        {
          case WizardState.ActivateDevice:
          case WizardState.DeviceCredentials:
            this.recorder = null;
            this.cameras.Clear();
            this.changeIp.Devices.Clear();
            this.activateDevice.Devices.Clear();
            this.devicesNeedsCredentials.Clear();
            this.devicesNeedsActivation.Clear();
            this.LoadSelectRecorder();
            break;
          case WizardState.ChangeIpDevice:
            // LoadDeviceCredentials is used here even when the forward path skipped the
            // credentials page.
            LoadDeviceCredentials();
            break;
          case WizardState.SetupParameters:
            this.LoadChangeIpAddress();
            break;
          case WizardState.DeviceAlarmHost:
            this.LoadStorageCalc();
            break;
          case WizardState.Summary:
            this.LoadAlarmHost();
            break;
          case WizardState.Complete:
            break;
        }
      }
    }

    /// <summary>
    /// Clears every device list and the chosen recorder, disposes the storage control and resets
    /// the state to Start.
    /// </summary>
    private void FormWizardShell_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.cameras.Clear();

      if (this.recorder != null)
      {
        this.recorder = null;
      }

      this.changeIp.Devices.Clear();
      this.activateDevice.Devices.Clear();
      this.devicesNeedsActivation.Clear();
      this.devicesNeedsCredentials.Clear();

      if (this.systemBuilder.Recorder != null)
      {
        this.systemBuilder.Recorder = null;
      }

      this.storageCalc.Cameras.Clear();
      this.wizardSummary.CameraParameters.Clear();
      this.storageCalc.Dispose();
      this.currentState = WizardState.Start;
      this.Visible = false;
    }

    private void FormWizardShell_Shown(object sender, EventArgs e)
    {
      // The selection page is loaded only when the state is Start.
      if (this.currentState == WizardState.Start)
      {
        this.LoadSelectRecorder();
      }
    }

    /// <summary>
    /// Raises RecorderAdded with the given device. If there is no subscriber, nothing happens.
    /// </summary>
    public void FireRecorderAdded(Device d)
    {
      if (RecorderAdded != null)
      {
        this.RecorderAdded(d);
      }
    }
  }
}
