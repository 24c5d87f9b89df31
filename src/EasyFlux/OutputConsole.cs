/*
 * Shows engine output in a console window. It subscribes to the controller's obsNotify on
 * creation, appends the data of message 3 to the text box, and unsubscribes when closed.
 */
using System;
using System.Windows.Forms;

namespace EasyFlux
{
    public partial class OutputConsole : Form
    {
        const int obs_dataReceived = 3;

        public delegate void addConsoleTextCallback(String text);

        private ECController ecController;

        public OutputConsole(ECController ecc)
        {
            InitializeComponent();
            ecController = ecc;
            ecController.obsNotify += observerNotify;
        }

        /// <summary>
        /// However the form is closed, it takes no more engine output.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ecController.obsNotify -= observerNotify;
            base.OnFormClosed(e);
        }

        private void observerNotify(object sender, aEventArgs e)
        {
            int msgId = e.obsMessage;
            if (msgId == obs_dataReceived)
            {
                // Invoke runs the append on the text box's thread, whichever thread raised the
                // event; each message ends with a newline.
                this.consoleTextBox.Invoke( new addConsoleTextCallback( consoleTextBox.AppendText ), e.data + "\n" );
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Detached before StopEngine, so output raised while stopping is not appended;
            // removing it again in OnFormClosed has no effect.
            ecController.obsNotify -= observerNotify;
            ecController.StopEngine();
            this.Close();
        }
    }
}
