// A stand-in for the dispatch service (in memory, ignoring email and password) and for the
// background-removal web API, which are not part of this project and can't be had here.
namespace AgentServer
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using System.Threading;
    using Flash.Processing.Shared;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AgentService : IAgent
    {
        private readonly List<DispatchTask> tasks = new List<DispatchTask>();
        private readonly List<DispatchAgent> agents = new List<DispatchAgent>();
        private readonly List<DispatchTask> waiting = new List<DispatchTask>();
        private int lastJobId;

        public static void Main(string[] args)
        {
            var service = Host("http://localhost:8733/Agent");
            StartRemovalApi("http://localhost:8734/");
            if (args.Length > 0)
                service.SubmitJob(null, null, new DispatchJob { Tasks = args.Select(NewTask).ToArray() });
            Console.ReadLine();
        }

        public static AgentService Host(string address)
        {
            var service = new AgentService();
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IAgent), new BasicHttpBinding(), address);
            host.Open();
            return service;
        }

        public static void StartRemovalApi(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    context.Response.StatusCode = 403;
                    if (!string.IsNullOrEmpty(context.Request.Headers["X-Api-Key"]))
                    {
                        var image = new MemoryStream();
                        context.Request.InputStream.CopyTo(image);
                        image.Position = 0;

                        // A copy with alpha, as libgdiplus keys no colour out of one without.
                        using (var bitmap = new Bitmap(Image.FromStream(image)))
                        {
                            bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
                            context.Response.StatusCode = 200;
                            bitmap.Save(context.Response.OutputStream, ImageFormat.Png);
                        }
                    }

                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public static DispatchTask NewTask(string fileName)
        {
            fileName = Path.GetFullPath(fileName);
            return new DispatchTask { FileName = fileName, OutputFileName = Path.ChangeExtension(fileName, ".nobg.png") };
        }

        public int SubmitJob(string email, string password, DispatchJob job)
        {
            this.lastJobId++;
            foreach (var task in job.Tasks)
                this.Add(this.lastJobId, task);
            Console.WriteLine("Job {0} submitted", this.lastJobId);
            return this.lastJobId;
        }

        public DispatchJob GetJobById(string email, string password, int jobId)
        {
            return new DispatchJob { Id = jobId, Tasks = this.tasks.Where(t => t.JobId == jobId).ToArray() };
        }

        public string Register(string email, string password, string machineName)
        {
            var name = machineName;
            for (var i = 2; this.agents.Any(a => a.Name == name); i++)
                name = machineName + "-" + i;
            this.agents.Add(new DispatchAgent { Name = name, MachineName = machineName });
            return name;
        }

        public DispatchAgent[] ListAgents(string email, string password, int? hintJobId)
        {
            return this.agents.ToArray();
        }

        public DispatchTask GetNextTask(string email, string password, string machineName, int? lastJobId)
        {
            var task = this.waiting.FirstOrDefault(t => t.JobId == lastJobId) ?? this.waiting.FirstOrDefault();
            if (this.waiting.Remove(task))
                Console.WriteLine("Task {0} handed out to {1}", task.JobFileId, machineName);
            return task;
        }

        public void ReturnTask(string email, string password, string machineName, int jobFileId, bool problem, string message)
        {
            this.tasks[jobFileId - 1].Problem = problem;
            this.tasks[jobFileId - 1].Message = message;
            Console.WriteLine("Task {0} returned, problem {1}: {2}", jobFileId, problem, message);
        }

        public void ReturnTaskWithExpansion(string email, string password, string machineName, int jobFileId, bool problem, string message, string[] fileNames)
        {
            this.ReturnTask(email, password, machineName, jobFileId, problem, message);
            foreach (var fileName in fileNames)
                this.Add(this.tasks[jobFileId - 1].JobId, NewTask(fileName));
        }

        private void Add(int jobId, DispatchTask task)
        {
            task.JobId = jobId;
            task.JobFileId = this.tasks.Count + 1;
            this.tasks.Add(task);
            this.waiting.Add(task);
        }
    }
}
