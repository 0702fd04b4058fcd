/*
 * Lazily created singleton that opens and closes the shared MNIS controller connection, using the
 * MNIS IP and port from SettingsController. Connect reports failure only through its false return.
 * Disconnect reports failure only through the OnError event.
 */
using System;

using Garlevik.Mnis.Controller;

namespace ConfigAdvisorUI.Controllers {
    public class MnisAdvisorController {

        public delegate void DefaultDelegate(string errorMsg);

        /// <summary>
        /// Raised only when Disconnect throws; RadioController subscribes in its constructor and
        /// forwards the message to its own OnError.
        /// </summary>
        public event DefaultDelegate OnError;

        private static MnisAdvisorController _instance;
        public static MnisAdvisorController Instance {
            get {
                if (_instance == null) {
                    _instance = new MnisAdvisorController();
                }
                return _instance;
            }
        }

        private MnisAdvisorController() { }

        /// <summary>
        /// Returns true when already connected or when the connect call completes; any exception
        /// becomes false and raises no event.
        /// </summary>
        public bool Connect() {
            try {
                if (!MnisController.Instance.IsConnected) {
                    MnisController.Instance.Connect(SettingsController.Instance.MnisIP, SettingsController.Instance.MnisPort);
                }
                return true;
            } catch (Exception) {
                return false;
            }
        }

        public void Disconnect() {
            try {
                if (MnisController.Instance.IsConnected) {
                    MnisController.Instance.Disconnect();
                }
            } catch (Exception) {
                if (OnError != null) {
                    OnError(Properties.Resources.ERROR_MNIS_ADVISOR_CONTROLLER);
                }
            }
        }
    }
}
