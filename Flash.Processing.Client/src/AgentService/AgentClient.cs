namespace Flash.Processing.Client.AgentService
{
    using System.Diagnostics;
    using System.ServiceModel;
    using Flash.Processing.Shared;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AgentClient : System.ServiceModel.ClientBase<IAgent>, IAgent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AgentClient"/> class.
        /// </summary>
        public AgentClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        public AgentClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public AgentClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public AgentClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentClient"/> class.
        /// </summary>
        /// <param name="binding">Binding.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public AgentClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <inheritdoc />
        public string Register(string email, string password, string machineName)
        {
            return Channel.Register(email, password, machineName);
        }

        /// <inheritdoc />
        public DispatchTask GetNextTask(string email, string password, string machineName, int? lastJobId)
        {
            return Channel.GetNextTask(email, password, machineName, lastJobId);
        }

        /// <inheritdoc />
        public void ReturnTask(string email, string password, string machineName, int jobFileId, bool problem, string message)
        {
            Channel.ReturnTask(email, password, machineName, jobFileId, problem, message);
        }

        /// <inheritdoc />
        public void ReturnTaskWithExpansion(
            string email,
            string password,
            string machineName,
            int jobFileId,
            bool problem,
            string message,
            string[] fileNames)
        {
            Channel.ReturnTaskWithExpansion(email, password, machineName, jobFileId, problem, message, fileNames);
        }

        /// <inheritdoc />
        public DispatchAgent[] ListAgents(string email, string password, int? hintJobId)
        {
            return Channel.ListAgents(email, password, hintJobId);
        }

        /// <inheritdoc />
        public int SubmitJob(string email, string password, DispatchJob job)
        {
            return Channel.SubmitJob(email, password, job);
        }

        /// <inheritdoc />
        public DispatchJob GetJobById(string email, string password, int jobId)
        {
            return Channel.GetJobById(email, password, jobId);
        }
    }
}
