/*
 * Runs a processing agent inside a window. On load, the worker starts a loop that registers with
 * the dispatch service, pulls tasks one at a time, removes each image's background and reports the
 * outcome back. The loop reaches the window only through ReportProgress: an AgentRename retitles
 * the window with the name the service assigned, and every other report is a ProgressReport added
 * to the list. A network failure sends the loop back to a fresh client and a new registration
 * after a pause.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Flash.Processing.Client.AgentService;
using Flash.Processing.Client.DAL.Models;
using Flash.Processing.Shared.Actions;

namespace Flash.Processing.Client.UI.Forms
{
    public class frmMain : Form
    {
        private readonly TaskWorker worker = new TaskWorker { WorkerReportsProgress = true };
        private readonly ListBox lstProgress = new ListBox { Dock = DockStyle.Fill };

        public frmMain()
        {
            this.Text = "Flash Processing Client";
            this.Controls.Add(this.lstProgress);
            this.worker.DoWork += this.WorkerOnDoWork;
            this.worker.ProgressChanged += this.WorkerOnProgressChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The IsBusy check keeps a repeated load from starting a second loop on the same
            // worker.
            if (!this.worker.IsBusy)
                this.worker.RunWorkerAsync();
        }

        private void WorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
            // Pause lengths come from the Client project's settings, while the credentials come
            // from this UI project's settings.
            var sleeps = Client.Properties.Settings.Default;
            var email = Properties.Settings.Default.Email;
            var password = Properties.Settings.Default.Password;
            // Declared outside both loops, so after a reconnect the loop still passes the job of
            // the last finished task.
            int? lastJobId = null;
            while (true)
            {
                var client = new AgentClient();
                try
                {
                    // The returned name, not the machine name, is what every later call passes as
                    // machineName.
                    var name = client.Register(email, password, Environment.MachineName);
                    this.worker.ReportProgress(new AgentRename { Name = name });
                    while (true)
                    {
                        var task = client.GetNextTask(email, password, name, lastJobId);
                        if (task == null)
                        {
                            Thread.Sleep(sleeps.SleepWhenNoWork);
                            continue;
                        }

                        lastJobId = task.JobId;
                        // Stays null on success; any exception from the action becomes its
                        // message, so one bad file never stops the loop.
                        string problem = null;
                        try
                        {
                            RemoveBackgroundAction.Action.Execute(task.FileName, task.OutputFileName);
                        }
                        catch (Exception ex)
                        {
                            problem = ex.Message;
                        }

                        client.ReturnTask(email, password, name, task.JobFileId, problem != null, problem ?? "Done");
                        this.worker.ReportProgress(new ProgressReport { Message = task.FileName + ": " + (problem ?? "Done") });
                        Thread.Sleep(problem == null ? sleeps.SleepAfterDoingWork : sleeps.SleepAfterClientError);
                    }
                }
                catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
                {
                    this.worker.ReportProgress(new ProgressReport { Message = ex.Message });
                    Thread.Sleep(sleeps.SleepAfterNetworkError);
                }
            }
        }

        private void WorkerOnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Anything that is not an AgentRename is cast to ProgressReport, so a report of
            // another type would throw here.
            if (e.UserState is AgentRename rename)
                this.Text = rename.Name;
            else
                this.lstProgress.Items.Add(((ProgressReport)e.UserState).Message);
        }
    }
}
