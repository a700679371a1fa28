using System.Diagnostics;
using Render.Libs;

namespace Render.Tests
{
    public class AutoRenderTests
    {
        [Fact]
        public void Exp()
        {
            var host = Process.Start(new ProcessStartInfo("python3", Path.GetFullPath(Path.Combine(Ui.AppFolder, "../../../../../stubs/hosts/autorender/autorender.py")) + " --gpm 19996 --workers 13002") { UseShellExecute = false });
            Thread.Sleep(1500);
            try
            {
                using (var main = Ui.Open())
                {
                    var mutex = new Mutex();
                    string result = null;
                    var t = Task.Run(() =>
                    {
                        var s = new SeleniumAuto("http://127.0.0.1:19996", "exp");
                        Console.WriteLine("driver " + (s.driver != null));
                        result = s.SplitGemini("Chia 2 phần\nVideo: x\nTiêu đề: Hi\nThời lượng: 00:00:04", false, mutex);
                        Console.WriteLine("url " + s.driver?.Url + " src " + s.driver?.PageSource);
                        s.QuiteAuto();
                    });
                    Ui.WaitUntil(() => t.IsCompleted, 120);
                    t.GetAwaiter().GetResult();
                    Console.WriteLine("RESULT: " + result);
                }
            }
            finally { host.Kill(); }
        }
    }
}
