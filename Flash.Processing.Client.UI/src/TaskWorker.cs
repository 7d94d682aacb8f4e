/*
 * Wraps a BackgroundWorker and re-raises its DoWork, ProgressChanged and RunWorkerCompleted events
 * to its own subscribers. It exposes busy state, the progress switch and typed progress reports.
 */
using Flash.Processing.Client.DAL.Models;
using System.ComponentModel;

namespace Flash.Processing.Client.UI
{
    public class TaskWorker
    {
        private BackgroundWorker worker;

        public event ProgressChangedEventHandler ProgressChanged;
        public event RunWorkerCompletedEventHandler RunWorkerCompleted;
        public event DoWorkEventHandler DoWork;

        /// <summary>
        /// The handlers are attached once here, so callers subscribe to this class's events rather
        /// than to the inner worker.
        /// </summary>
        public TaskWorker()
        {
            worker = new BackgroundWorker();
            worker.ProgressChanged += WorkerOnProgressChanged;
            worker.RunWorkerCompleted += WorkerOnRunWorkerCompleted;
            worker.DoWork += WorkerOnDoWork;
        }
        private void WorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // With no subscriber the event is silently skipped, and DoWork runs on the worker's
            // background thread.
            if (this.DoWork != null)
                this.DoWork(sender, doWorkEventArgs);
        }
        private void WorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            if (this.RunWorkerCompleted != null)
                this.RunWorkerCompleted(sender, runWorkerCompletedEventArgs);
        }
        private void WorkerOnProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            if (this.ProgressChanged != null)
                this.ProgressChanged(sender, progressChangedEventArgs);
        }
        public bool IsBusy
        {
            get { return this.worker.IsBusy; }
        }

        public bool WorkerReportsProgress
        {
            get { return this.worker.WorkerReportsProgress; }
            set { this.worker.WorkerReportsProgress = value; }
        }
        public void ReportProgress(ProgressReport progressReport)
        {
            // Percent is always 0; the payload travels as UserState, so handlers must cast
            // e.UserState, and WorkerReportsProgress must be true or BackgroundWorker throws.
            this.worker.ReportProgress(0, progressReport);
        }
        public void ReportProgress(AgentRename agentRename)
        {
            this.worker.ReportProgress(0, agentRename);
        }
        public void RunWorkerAsync()
        {
            // BackgroundWorker throws if it is already running, so callers should check IsBusy
            // first.
            this.worker.RunWorkerAsync();
        }

    }
}
