using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EasyFlux
{
    public partial class ProgressForm : Form
    {
        private ECController ecController;

        /// <summary>
        /// These ids must match the values that InputFiles raises; obs_progressChanged is 5 there
        /// as well.
        /// </summary>
        private const int obs_fileConversionStatus = 4;
        private const int obs_progressChanged = 5;

        public event EventHandler<EventArgs> filePreparationFinished;

        public Boolean workDone = false;

        public ProgressForm(ECController ecc)
        {
            InitializeComponent();
            ecController = ecc;
            ecController.inputFiles.obsNotify += observerNotify;
        }

        /// <summary>
        /// A closed form takes no more progress notifications.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ecController.inputFiles.obsNotify -= observerNotify;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// This runs on the worker thread. ReportProgress hands the value to the UI thread through
        /// ProgressChanged.
        /// </summary>
        private void observerNotify(object sender, aEventArgs e)
        {
            int msgId = e.obsMessage;
            switch (msgId)
            {
                case ProgressForm.obs_fileConversionStatus:
                    break;
                case ProgressForm.obs_progressChanged:
                    // The value is cast straight to int; a value outside 0 to 100 would make
                    // ProgressBar.Value throw.
                    backgroundWorker.ReportProgress((int)ecController.inputFiles.progressPercent);
                    break;

            }
        }

        public void exportFiles()
        {
            ecController.messageLog.LogMessageToFile("progressForm.exportFiles");
            backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            workDone = false;
            ecController.messageLog.LogMessageToFile("backgroundWorker_DoWork");
            // Runs on the BackgroundWorker thread, so ExportFiles must not touch any controls.
            ecController.ExportFiles(ecController.projectFile.data_path);
            // A Cancel click during the export marks it cancelled.
            e.Cancel = backgroundWorker.CancellationPending;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            progressStatusTextBox.Text = e.ProgressPercentage.ToString() + "% Completed";
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            workDone = true;
            // notify main program to continue
            progressBar1.Value = 100;
            // A failed export shows its error, raises nothing and leaves the form open.
            progressStatusTextBox.Text = e.Error == null ? "Finished" : e.Error.Message;
            closeButton.Text = "Close";
            // After a Cancel click, the export is cancelled and CancellationPending may still be
            // set, so filePreparationFinished is not raised here.
            if (!backgroundWorker.CancellationPending && !e.Cancelled)
            {
                backgroundWorker.CancelAsync();
                if (e.Error == null && this.filePreparationFinished != null)
                    filePreparationFinished(this, new EventArgs());
            }
            if (e.Error == null)
                this.Close();
        }


        private void closeButton_Click(object sender, EventArgs e)
        {
            // Clicking Cancel keeps filePreparationFinished from being raised; the export itself
            // runs to its end, since ExportFiles cannot be stopped part way.
            if (!backgroundWorker.CancellationPending)
            {
                backgroundWorker.CancelAsync();
                if (workDone && this.filePreparationFinished != null)
                    filePreparationFinished(this, new EventArgs());

            }

            // While the work is still running, the form stays open, and RunWorkerCompleted closes
            // it later.
            if (workDone)
                this.Close();
        }

    }
}
