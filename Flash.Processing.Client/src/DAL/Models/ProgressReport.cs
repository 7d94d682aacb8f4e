/*
 * Progress report carrying one line of text for the window's list.
 */
namespace Flash.Processing.Client.DAL.Models
{
    public class ProgressReport
    {
        public string Message { get; set; }
    }
}
