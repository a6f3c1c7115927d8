using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using MA5042;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MA5042.Tests
{
    /// <summary>
    /// Drives the program's real windows as a user would, against one device stand-in that serves
    /// TCP on 127.0.0.1 and a pseudo-terminal at Port.
    /// </summary>
    static class Ui
    {
        public const string Port = "/dev/ttyUSB9";
        public static readonly Device Device = new Device();
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static Ui()
        {
            DeviceStandIn.Program.ListenTcp(Device);
            DeviceStandIn.Program.OpenSerial(Device, Port);
        }

        /// <summary>A shown main window, with the device back at its defaults and then set up.</summary>
        public static MainDlg Open(Action setup = null)
        {
            Device.FactoryReset();
            Device.Silent = false;
            if (setup != null) setup();
            MainDlg dlg = new MainDlg();
            dlg.Show();
            Application.DoEvents();
            return dlg;
        }

        /// <summary>Opens the main window and connects over RS232, or over TCP after the EthernetIP dialog.</summary>
        public static MainDlg Connect(bool tcp = false, Action setup = null)
        {
            MainDlg dlg = Open(setup);
            if (tcp)
            {
                Answer(() => Click(dlg, "UseNet"), TypeAddress("127.0.0.1"));
            }
            else
            {
                Get<ComboBox>(dlg, "ComSel").SelectedItem = Port;
            }
            Click(dlg, "pictureBox2");
            Assert.True(Global.DeviceOn, "not connected");
            return dlg;
        }

        /// <summary>Opens a dialog from the menu, works it, closes it; returns every message shown.</summary>
        public static List<string> InDialog(MainDlg dlg, string menuItem, Action<Form> work, params object[] fileNames)
        {
            List<object> answers = new List<object> { (Action<Form>)(f => { work(f); f.Close(); }) };
            answers.AddRange(fileNames);
            return Answer(() => Menu(dlg, menuItem), answers.ToArray());
        }

        public static Action<Form> TypeAddress(string address)
        {
            return f =>
            {
                Get<Control>(f, "IPAddress").Text = address;
                Click(f, "SetIP");
            };
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Member(o.GetType(), name).GetValue(o);
        }

        static FieldInfo Member(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Any);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>Raises the named control's own Click, as the designer joined it.</summary>
        public static void Click(object owner, string control)
        {
            Call(Get<Control>(owner, control), "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }

        public static void Menu(object owner, string item)
        {
            Get<ToolStripMenuItem>(owner, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Picks an item of a combo box as a user does, raising SelectionChangeCommitted.</summary>
        public static void Choose(object owner, string combo, int index)
        {
            ComboBox box = Get<ComboBox>(owner, combo);
            box.SelectedIndex = index;
            Call(box, "OnSelectionChangeCommitted", EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>The colour in the middle of a control's image.</summary>
        public static Color Colour(object owner, string pictureBox)
        {
            Bitmap image = (Bitmap)Get<PictureBox>(owner, pictureBox).Image;
            return image.GetPixel(image.Width / 2, image.Height / 2);
        }

        public static string TempFile(string name, byte[] content = null)
        {
            string path = Path.Combine(Path.GetTempPath(), "ma5042-" + name);
            if (content != null) File.WriteAllBytes(path, content);
            else if (File.Exists(path)) File.Delete(path);
            return path;
        }

        /// <summary>
        /// Runs an action that opens modal windows and answers them in the order they appear: a
        /// DialogResult closes a message box with it, a string is typed as a file dialog's file
        /// name, an Action&lt;Form&gt; works a dialog of the program. Message boxes beyond the answers
        /// are closed with OK. Returns the text of every message box.
        /// </summary>
        public static List<string> Answer(Action action, params object[] answers)
        {
            List<string> messages = new List<string>();
            Queue<object> queue = new Queue<object>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            Exception failure = null;
            timer.Tick += (s, e) =>
            {
                seen.RemoveWhere(f => !f.Visible);
                foreach (Form form in CopyOpenForms())
                {
                    string kind = form.GetType().FullName;
                    bool box = kind.Contains("MessageBoxForm") || kind.Contains("DialogForm");
                    if (!form.Visible || form is MainDlg || !(box || form.Modal) || !seen.Add(form)) continue;
                    if (kind.Contains("MessageBoxForm"))
                    {
                        // A message box takes only a DialogResult answer; others are left for the next window.
                        object result = queue.Count > 0 && queue.Peek() is DialogResult ? queue.Dequeue() : null;
                        messages.Add(Get<string>(form, "msgbox_text"));
                        form.DialogResult = result == null ? DialogResult.OK : (DialogResult)result;
                        continue;
                    }
                    object answer = queue.Count > 0 ? queue.Dequeue() : null;
                    if (kind.Contains("DialogForm"))
                    {
                        object dialog = Get<object>(form, "owner");
                        if (answer is string)
                        {
                            Get<ComboBox>(dialog, "fileNameComboBox").Text = (string)answer;
                            Get<Button>(dialog, "openSaveButton").PerformClick();
                        }
                        else
                        {
                            Get<Button>(dialog, "cancelButton").PerformClick();
                        }
                        // This showing ends as soon as the tick returns; the same form comes back at
                        // the dialog's next ShowDialog, maybe before another tick.
                        seen.Remove(form);
                    }
                    else if (answer is Action<Form>)
                    {
                        // Run from the dialog's message loop rather than inside this tick, which
                        // Mono does not fire again until it returns, so that the boxes it opens are answered.
                        Action<Form> work = (Action<Form>)answer;
                        form.BeginInvoke((MethodInvoker)(() =>
                        {
                            try { work(form); }
                            catch (Exception ex) { failure = ex; form.Close(); }
                        }));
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
            if (failure != null) throw new Exception("in a dialog: " + failure.Message, failure);
            return messages;
        }

        static Form[] CopyOpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms) forms.Add(form);
            return forms.ToArray();
        }

        /// <summary>Waits, keeping the window's messages going, until the condition holds.</summary>
        public static void Until(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition(), "timed out");
        }
    }
}
