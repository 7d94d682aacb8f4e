/*
 * Progress report carrying the agent name returned at registration.
 */
namespace Flash.Processing.Client.DAL.Models
{
    public class AgentRename
    {
        public string Name { get; set; }
    }
}
