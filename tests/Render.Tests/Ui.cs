// Test helpers: open Main as the program does, reach its controls and handlers, pump the UI
// thread while work runs, and answer the dialogs it opens.
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Render.Tests
{
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static string AppFolder => AppDomain.CurrentDomain.BaseDirectory;

        // Opens the window from the program's folder, as Program.Main does; Show runs Main_Load.
        public static Main Open()
        {
            Environment.CurrentDirectory = AppFolder;
            var main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static T Get<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, Any);
            if (field != null)
            {
                return (T)field.GetValue(owner);
            }
            return (T)owner.GetType().GetProperty(name, Any).GetValue(owner);
        }

        public static void Set(object owner, string name, object value) => owner.GetType().GetField(name, Any).SetValue(owner, value);

        public static object Call(object owner, string method, params object[] args)
        {
            var result = owner.GetType().GetMethod(method, Any).Invoke(owner, args);
            if (result is Task task)
            {
                WaitUntil(() => task.IsCompleted);
                task.GetAwaiter().GetResult();
            }
            return result;
        }

        // Runs a click handler of the form the way a click does.
        public static void Click(object owner, string handler) => Call(owner, handler, null, EventArgs.Empty);

        // Pumps the UI thread until the condition holds; fails after the timeout.
        public static void WaitUntil(Func<bool> condition, int seconds = 120)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                {
                    throw new TimeoutException("condition not met in " + seconds + " s");
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Answers every form that opens over the owner (message boxes and dialogs) with the
        // given action, until disposed; the action gets each new form.
        public static IDisposable Answer(Form owner, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open != owner && open.Visible && !(open is Main))
                    {
                        answer(open);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        // The dialog result that a message box or dialog should close with.
        public static Action<Form> Reply(DialogResult result) => form =>
        {
            form.DialogResult = result;
            form.Close();
        };
    }
}
