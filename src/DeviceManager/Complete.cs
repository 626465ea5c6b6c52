using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManager
{
    /// <summary>
    /// Complete page: the result of applying the configuration to the recorder.
    /// </summary>
    public partial class Complete : UserControl
    {
        public delegate void BusytHandler(WizardState state, bool isBusy);

        public event BusytHandler Busy;

        public Complete()
        {
            InitializeComponent();
        }

    }
}
