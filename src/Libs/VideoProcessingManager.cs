/*
 * Runs one received video through the automatic pipeline: download, cut ranges, render into the
 * output folder, with the grid row, lbDownload and the log kept current.
 */
using Newtonsoft.Json;
using static Render.Libs.HelperDatagridview;

namespace Render.Libs
{
    public class VideoProcessingManager
    {
        public VideoProcessingManager(RichTextBox highlightRules, RichTextBox logs, DataGridView grid, string portGpm,
            string outputFolder, bool clearOutput, Queue<string> cookies, string timeDelay, string ignore, Label lbDownload)
        {
            throw new NotImplementedException();
        }

        public Task SendPostRequestAsync(Dictionary<string, object> data, string url)
        {
            throw new NotImplementedException();
        }

        public void RequestStop(string idVideo)
        {
            throw new NotImplementedException();
        }

        public Task StartProcessingAsync(VideoInfo video, string profileId, Mutex clipboardMutex)
        {
            throw new NotImplementedException();
        }
    }
}
