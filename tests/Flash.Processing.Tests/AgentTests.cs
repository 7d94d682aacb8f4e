/*
 * Integration tests that host the in-memory AgentService and its removal API, then drive them
 * through the AgentClient proxy. The first runs the client program on its own thread, waits until
 * every task of a submitted job has a message, and checks the window title, the action's key, the
 * settings flags and the output images. The second calls the contract directly and checks that an
 * expanded return adds a task to the same job.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AgentServer;
using Flash.Processing.Client.AgentService;
using Flash.Processing.Client.UI;
using Flash.Processing.Shared;
using Flash.Processing.Shared.Actions;
using Xunit;

namespace Flash.Processing.Tests
{
    public class AgentTests
    {
        [Fact]
        public void ProgramRunsTheAgentInItsWindow()
        {
            var client = new AgentClient();
            // The service is hosted at the address the client's configured endpoint already uses,
            // so both sides meet without extra setup.
            AgentService.Host(client.Endpoint.Address.Uri.ToString());
            AgentService.StartRemovalApi(Shared.Properties.Settings.Default.BackgroundRemovalApiUrl);
            var settings = Client.UI.Properties.Settings.Default;
            settings.BackgroundRemovalApiKey = "test-key";
            settings.Save();
            var job = new DispatchJob { Tasks = new[] { NewImage(), NewImage() }.Select(AgentService.NewTask).ToArray() };
            var jobId = client.SubmitJob(null, null, job);

            // WinForms needs the window's thread in a single-threaded apartment, and that must be
            // set before Start.
            var program = new Thread(Program.Main);
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            // A task's Message is set only when the task is returned, so this waits until both
            // tasks are done.
            WaitUntil(() => client.GetJobById(null, null, jobId).Tasks.All(t => t.Message != null));
            var form = Application.OpenForms[0];
            Assert.Equal(client.ListAgents(null, null, null)[0].Name, form.Text);
            Assert.Equal("test-key", RemoveBackgroundAction.Action.BackgroundRemovalApiKey);
            Assert.True(settings.SettingsUpdated && Shared.Properties.Settings.Default.SettingsUpdated);
            Assert.All(client.GetJobById(null, null, jobId).Tasks, t => Assert.False(t.Problem));
            foreach (var task in job.Tasks)
            {
                using (var bitmap = new Bitmap(task.OutputFileName))
                {
                    Assert.Equal(ImageFormat.Png, bitmap.RawFormat);
                    // The input's top-left pixel is white and the pixel to its right is red. The
                    // removal API keys out the top-left colour, so only the first pixel turns
                    // transparent.
                    Assert.Equal(0, bitmap.GetPixel(0, 0).A);
                    Assert.Equal(255, bitmap.GetPixel(1, 0).A);
                }
            }

            // Close goes through Invoke because the form belongs to the program thread, which is
            // joined afterwards.
            form.Invoke(new Action(form.Close));
            program.Join();
        }

        [Fact]
        public void AgentClientTalksToTheDispatchService()
        {
            var client = new AgentClient("*", "http://localhost:8735/Agent");
            AgentService.Host(client.Endpoint.Address.Uri.ToString());
            var jobId = client.SubmitJob(null, null, new DispatchJob { Tasks = new[] { new DispatchTask(), new DispatchTask() } });
            var name = client.Register(null, null, "m");
            var task = client.GetNextTask(null, null, name, null);
            // With lastJobId null, no task matches it, so the first waiting task comes back. That
            // is the task checked as index 0 below.
            client.ReturnTaskWithExpansion(null, null, name, task.JobFileId, true, "split", new[] { "c.png" });

            var job = client.GetJobById(null, null, jobId);
            // Two submitted tasks plus the one file from the expansion make three.
            Assert.Equal(3, job.Tasks.Length);
            Assert.True(job.Tasks[0].Problem);
            Assert.Equal("split", job.Tasks[0].Message);
            Assert.Equal(name, client.ListAgents(null, null, null).Single().Name);
        }

        private static string NewImage()
        {
            // The temporary file keeps its .tmp name; NewTask derives the output path by swapping
            // the extension for .nobg.png.
            var fileName = Path.GetTempFileName();
            using (var bitmap = new Bitmap(2, 1))
            {
                bitmap.SetPixel(0, 0, Color.White);
                bitmap.SetPixel(1, 0, Color.Red);
                bitmap.Save(fileName, ImageFormat.Png);
            }

            return fileName;
        }

        private static void WaitUntil(Func<bool> done)
        {
            // At most 300 checks 200 ms apart, so about a minute in all, after which it returns
            // silently and leaves the asserts to fail.
            for (var i = 0; i < 300 && !done(); i++)
                Thread.Sleep(200);
        }
    }
}
