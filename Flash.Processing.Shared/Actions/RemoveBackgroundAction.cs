/*
 * Posts an image file's bytes to the background-removal URL from shared settings, with the key in
 * an X-Api-Key header, and writes the response body to the output file. A failed request or file
 * access throws to the caller.
 */
namespace Flash.Processing.Shared.Actions
{
    using System.IO;
    using System.Net;

    public class RemoveBackgroundAction
    {
        public static RemoveBackgroundAction Action { get; } = new RemoveBackgroundAction();

        public string BackgroundRemovalApiKey { get; set; }

        public void Execute(string fileName, string outputFileName)
        {
            using (var client = new WebClient())
            {
                client.Headers["X-Api-Key"] = this.BackgroundRemovalApiKey;
                File.WriteAllBytes(outputFileName, client.UploadData(Properties.Settings.Default.BackgroundRemovalApiUrl, File.ReadAllBytes(fileName)));
            }
        }
    }
}
