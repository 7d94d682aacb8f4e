/*
 * WCF contract between agents and the dispatch service, where every call carries an email and
 * password. Agents register for a name, then loop on GetNextTask and ReturnTask, passing that name
 * as machineName. ReturnTaskWithExpansion also adds new files to the task's job, and SubmitJob,
 * GetJobById and ListAgents create and inspect jobs and agents.
 */
namespace Flash.Processing.Shared
{
    using System.ServiceModel;

    [ServiceContract]
    public interface IAgent
    {
        [OperationContract]
        string Register(string email, string password, string machineName);

        [OperationContract]
        DispatchTask GetNextTask(string email, string password, string machineName, int? lastJobId);

        [OperationContract]
        void ReturnTask(string email, string password, string machineName, int jobFileId, bool problem, string message);

        [OperationContract]
        void ReturnTaskWithExpansion(string email, string password, string machineName, int jobFileId, bool problem, string message, string[] fileNames);

        [OperationContract]
        DispatchAgent[] ListAgents(string email, string password, int? hintJobId);

        [OperationContract]
        int SubmitJob(string email, string password, DispatchJob job);

        [OperationContract]
        DispatchJob GetJobById(string email, string password, int jobId);
    }
}
