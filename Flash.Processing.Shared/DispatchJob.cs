/*
 * A job's id and the tasks submitted or listed under it.
 */
namespace Flash.Processing.Shared
{
    public class DispatchJob
    {
        public int Id { get; set; }

        public DispatchTask[] Tasks { get; set; }
    }
}
