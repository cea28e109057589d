using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Viewers.Tests
{
    /// <summary>
    /// Drives the forms as a user would: private handlers are called by name, the message loop is
    /// pumped so the forms' own timers run, and modal boxes are answered.
    /// </summary>
    static class UI
    {
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// Picks a group in a command dialog's group list, as coming from that list.
        /// </summary>
        public static void SelectCommandGroup(Form dialog, string group)
        {
            FieldInfo from = dialog.GetType().GetField("m_IndexChangedFrom", BindingFlags.Instance | BindingFlags.NonPublic);
            from.SetValue(dialog, Enum.Parse(from.FieldType, "CommandGroups"));
            Get<ListView>(dialog, "CommandGroupsListView").Items.Cast<ListViewItem>().First(i => (string)i.Tag == group).Selected = true;
        }

        /// <summary>
        /// Opens Terminal View over a command dialog as its Terminal View button does (modeless
        /// here, so the steps can drive it), runs the steps and closes it again.
        /// </summary>
        public static void InTerminalView(Form dialog, Action<Form> steps)
        {
            Form terminal = (Form)Activator.CreateInstance(dialog.GetType().Assembly.GetType("EtherCAT_Viewer.TerminalWindowCAN"), dialog);
            Set(dialog, "m_TerminalWindowCAN", terminal);
            Set(dialog, "m_FromTerminalView", true);
            terminal.Show();
            try
            {
                steps(terminal);
            }
            finally
            {
                terminal.Close();
                Set(dialog, "m_FromTerminalView", false);
            }
        }

        /// <summary>
        /// Terminal View: writes the value to index/subindex, or reads it when value is null.
        /// Returns the response box.
        /// </summary>
        public static TextBox TerminalRequest(Form terminal, string index, string subindex, string value)
        {
            Get<TextBox>(terminal, "MainIndexTextBox").Text = index;
            Get<TextBox>(terminal, "SubIndexTextBox").Text = subindex;
            if (value != null)
            {
                Get<TextBox>(terminal, "CommandRequestTextBox").Text = value;
                Click(terminal, "SendCommandButton_Click");
            }
            else
            {
                Click(terminal, "ReadCommandButton_Click");
            }
            return Get<TextBox>(terminal, "CommandResponceTextBox");
        }

        /// <summary>
        /// Runs the message loop until the condition holds; false after the timeout.
        /// </summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                if (until())
                {
                    return true;
                }
                Thread.Sleep(5);
            }
            return until();
        }

        public static void Pump(int ms)
        {
            Pump(() => false, ms);
        }

        /// <summary>
        /// Runs the action; every modal form that opens meanwhile is handed to answer (or, for a
        /// message box, its text is recorded and it is closed with its first button). Returns the
        /// texts of the message boxes.
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> answer = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (before.Contains(form) || !form.Visible)
                    {
                        continue;
                    }
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        texts.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)) + " " + MessageText(form));
                        Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Yes"));
                        if (yes != null)
                        {
                            yes.PerformClick();
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                    else if (answer != null)
                    {
                        before.Add(form);
                        answer(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        private static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? "" : (string)field.GetValue(form);
        }
    }

    /// <summary>
    /// The device stand-in (stubs/bin/devsim), started for a test and stopped after it.
    /// </summary>
    sealed class DeviceStandIn : IDisposable
    {
        private readonly Process m_Process;

        public DeviceStandIn(string arguments)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "bin", "devsim")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(folder, "stubs", "bin", "devsim"), arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            m_Process = new Process();
            m_Process.StartInfo = info;
            ManualResetEvent ready = new ManualResetEvent(false);
            m_Process.OutputDataReceived += (s, e) => { lock (Lines) { Lines.Add(e.Data); } ready.Set(); };
            m_Process.Start();
            m_Process.BeginOutputReadLine();
            ready.WaitOne(5000);
        }

        /// <summary>
        /// What the stand-in printed: "service: <line>" for each service command it heard.
        /// </summary>
        public readonly List<string> Lines = new List<string>();

        public void Dispose()
        {
            m_Process.Kill();
            m_Process.WaitForExit();
            Thread.Sleep(50);
        }
    }
}
