/*
 * One file of a job: its input and output paths, plus the problem flag and message set when it is
 * returned.
 */
namespace Flash.Processing.Shared
{
    public class DispatchTask
    {
        public int JobId { get; set; }

        public int JobFileId { get; set; }

        public string FileName { get; set; }

        public string OutputFileName { get; set; }

        public bool Problem { get; set; }

        public string Message { get; set; }
    }
}
