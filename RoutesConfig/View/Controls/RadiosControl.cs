using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Garlevik;
using RoutesConfig.Controller;

namespace RoutesConfig.View.Controls
{
    /// <summary>
    /// The list of the radios connected to this PC. DetectRadios reads them on a thread of its
    /// own; the list is filled on the UI thread once this control has its window.
    /// </summary>
    public class RadiosControl : UserControl
    {
        public delegate void SelectionDelegate();
        public delegate void DefaultDelegate();

        /// <summary>
        /// Raised on the UI thread when the selected radio changes, also when the list is emptied.
        /// </summary>
        public event SelectionDelegate OnSelectionChanged;

        /// <summary>
        /// Raised on the detection thread after the list was filled, also when detection failed.
        /// </summary>
        public event DefaultDelegate OnRadiosUpdated;

        private ListBox _list;
        private List<Thread> _threads = new List<Thread>();
        private ManualResetEvent _handleCreated = new ManualResetEvent(false);

        public RadiosControl()
        {
            _list = new ListBox();
            _list.Dock = DockStyle.Fill;
            _list.DisplayMember = "DeviceName";
            _list.SelectedIndexChanged += delegate (object sender, EventArgs e)
            {
                if (OnSelectionChanged != null)
                {
                    OnSelectionChanged();
                }
            };
            Controls.Add(_list);
        }

        /// <summary>
        /// The selected radio, null when none is selected.
        /// </summary>
        public RadioInfo SelectedRadio
        {
            get { return _list.SelectedItem as RadioInfo; }
        }

        public void DetectRadios()
        {
            Thread thread = new Thread(() =>
            {
                ICollection<RadioInfo> radios;
                try
                {
                    radios = XcmpController.Instance.GetRadiosInfo();
                }
                catch (Exception)
                {
                    // Detection failed (it needs WMI): the list is emptied.
                    radios = new List<RadioInfo>();
                }

                _handleCreated.WaitOne();
                Invoke(new MethodInvoker(delegate ()
                {
                    _list.Items.Clear();
                    foreach (RadioInfo radio in radios)
                    {
                        _list.Items.Add(radio);
                    }
                }));

                if (OnRadiosUpdated != null)
                {
                    OnRadiosUpdated();
                }
            });
            thread.IsBackground = true;
            lock (_threads)
            {
                _threads.Add(thread);
            }
            thread.Start();
        }

        /// <summary>
        /// Stops the detections still running.
        /// </summary>
        public void CloseAllThreads()
        {
            lock (_threads)
            {
                foreach (Thread thread in _threads)
                {
                    if (thread.IsAlive)
                    {
                        thread.Abort();
                    }
                }
                _threads.Clear();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _handleCreated.Set();
        }
    }
}
