/*
 * An agent's registered name and the machine it runs on.
 */
namespace Flash.Processing.Shared
{
    public class DispatchAgent
    {
        public string Name { get; set; }

        public string MachineName { get; set; }
    }
}
