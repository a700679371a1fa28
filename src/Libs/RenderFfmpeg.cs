/*
 * Runs ffmpeg (and yt-dlp for downloads) for the render tabs. Every process's output goes to the
 * tab's log box through Invoke, every process is added to the tab's running list so that Stop
 * can kill it, and the isCancelled predicate is checked between steps.
 */
using System.Diagnostics;
using System.Text;

namespace Render.Libs
{
    public partial class RenderFfmpeg
    {
        private readonly RichTextBox logs;
        private readonly List<Process> running;
        private readonly Func<bool> isCancelled;

        public RenderFfmpeg(RichTextBox logs, List<Process> running, Func<bool> isCancelled)
        {
            this.logs = logs;
            this.running = running;
            this.isCancelled = isCancelled;
        }

        private void Log(string line)
        {
            if (logs == null || logs.IsDisposed)
            {
                return;
            }
            try
            {
                logs.BeginInvoke(new Action(() => logs.AppendText(line + Environment.NewLine)));
            }
            catch (InvalidOperationException)
            {
            }
        }

        // Runs one program to its end, logging its output; the exit code, or -1 when cancelled.
        private int RunProcess(string fileName, string arguments)
        {
            if (isCancelled())
            {
                return -1;
            }
            var process = new Process
            {
                StartInfo = new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    StandardOutputEncoding = Encoding.UTF8,
                    StandardErrorEncoding = Encoding.UTF8,
                }
            };
            process.OutputDataReceived += (s, e) => { if (e.Data != null) Log(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Log(e.Data); };
            Log($"{fileName} {arguments}");
            process.Start();
            lock (running)
            {
                running.Add(process);
            }
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            process.WaitForExit();
            lock (running)
            {
                running.Remove(process);
            }
            return isCancelled() ? -1 : process.ExitCode;
        }

        public string Download(string url, string folder)
        {
            throw new NotImplementedException();
        }

        public void CutVideo(string file, string splitText, string splitType, string value)
        {
            throw new NotImplementedException();
        }

        public void CutMergeVideo(string file, string line)
        {
            throw new NotImplementedException();
        }

        public void RenderOverlay(string input, string output, string title, string titleFont, string partFont, string split,
            bool hideBox, string partName, string partSize, Color partColor, string partBorderWidth, Color partBorderColor,
            Color partBoxColor, string boxWidth, string partPosition, string titleSize, Color titleColor, string titleBorderWidth,
            Color titleBorderColor, string titlePosition, string titleSpace, bool hidePart, Color background)
        {
            throw new NotImplementedException();
        }

        public void RenderVideo(string input, bool preview, string outputFolder, string crop, string fps, string scale, string speed,
            string title, string titleFont, bool sendPhone, string partFont, string split, bool hideBox, string partName,
            string partSize, Color partColor, string partBorderWidth, Color partBorderColor, Color partBoxColor, string boxWidth,
            string partPosition, string titleSize, Color titleColor, string titleBorderWidth, Color titleBorderColor,
            string titlePosition, string titleSpace, bool hidePart, Color background, string ipPhone)
        {
            throw new NotImplementedException();
        }
    }
}
