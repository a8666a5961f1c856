using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace edaxGUI.Tests
{
    /// <summary>
    /// Runs the tests' window work on one long-lived thread, as the program has one UI thread, and
    /// answers the message boxes that the jobs open.
    /// </summary>
    static class Gui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>The texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>How the next message boxes are answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        static Gui()
        {
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
                answer.Tick += (s, e) => AnswerMessageBoxes();
                answer.Start();
                foreach (Action a in work.GetConsumingEnumerable()) a();
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) throw new Exception("on the UI thread: " + error, error);
        }

        /// <summary>Pumps the UI thread's messages until the condition holds.</summary>
        public static void Until(Func<bool> condition, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met in " + ms + " ms");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the UI thread's messages for a while.</summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Opens the main window as Program does and waits for the engine's first prompt.</summary>
        public static edaxGUI Open()
        {
            edaxGUI gui = new edaxGUI();
            gui.Show();
            Until(() => !gui.flgFirstLoad && gui.lblEdaxStatus.Text == "");
            return gui;
        }

        /// <summary>
        /// Closes the window as 終了 does, once the engine is quiet: a reply reaching a closed
        /// window throws.
        /// </summary>
        public static void Close(edaxGUI gui)
        {
            DateTime last = DateTime.Now;
            gui.p.OutputDataReceived += (s, e) => last = DateTime.Now;
            Until(() => DateTime.Now - last > TimeSpan.FromMilliseconds(300));
            gui.p.Close();
            gui.Close();
        }

        /// <summary>A menu item of the window's menu strip, found by its Name.</summary>
        public static ToolStripMenuItem Item(Form form, string name)
        {
            return Find(form.MainMenuStrip.Items, name) ?? throw new ArgumentException(name);
        }

        // Mono's Items.Find does not look into the drop-down menus.
        static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                if (menu == null) continue;
                if (menu.Name == name) return menu;
                ToolStripMenuItem found = Find(menu.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>A private field of the form, such as a designer control.</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Calls a private method of the form, such as an event handler.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Clicks a square: the picture box whose Text is "x,y".</summary>
        public static void ClickSquare(edaxGUI gui, string square)
        {
            int index = Util.ConvertKifuToInt(square);
            foreach (Control c in gui.Controls)
            {
                if (c is PictureBox && c.Text == (index % 8) + "," + (index / 8))
                {
                    Call(gui, "boards_Click", c, EventArgs.Empty);
                    return;
                }
            }
            throw new ArgumentException(square);
        }

        static void AnswerMessageBoxes()
        {
            foreach (Form f in new List<Form>(EnumerateForms()))
            {
                if (f.GetType().Name != "MessageBoxForm") continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                lock (Messages) Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                f.DialogResult = Answer;
            }
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>The commands sent to the engine from now on; they are passed on to it.</summary>
        public static List<string> Sent(edaxGUI gui)
        {
            FieldInfo input = typeof(Process).GetField("standardInput", BindingFlags.Instance | BindingFlags.NonPublic);
            Recorder recorder = new Recorder((StreamWriter)input.GetValue(gui.p));
            input.SetValue(gui.p, recorder);
            return recorder.Lines;
        }

        class Recorder : StreamWriter
        {
            public readonly List<string> Lines = new List<string>();
            readonly StreamWriter engine;
            public Recorder(StreamWriter engine) : base(Stream.Null) { this.engine = engine; }
            public override void WriteLine(string line) { Lines.Add(line); engine.WriteLine(line); }
            protected override void Dispose(bool disposing) { if (disposing) engine.Dispose(); base.Dispose(disposing); }
        }

        /// <summary>Presses a key on the window.</summary>
        public static void Key(edaxGUI gui, Keys key)
        {
            Call(gui, "edaxGUI_KeyDown", gui, new KeyEventArgs(key));
        }

        /// <summary>Answers the next input box with this title: types the text, OK.</summary>
        public static void TypeInto(string title, string text)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = EnumerateForms().FirstOrDefault(f => f.Text == title);
                if (box == null) return;
                timer.Dispose();
                box.Controls.OfType<TextBox>().Single().Text = text;
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        /// <summary>The texts of a list row's cells.</summary>
        public static string[] Cells(ListViewItem row)
        {
            return row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// Answers the file dialog that open shows as a user does: goes to the file's folder (the
        /// one Mono's dialog remembers may be gone), types the path and presses Open or Save.
        /// </summary>
        public static void ChooseFile(string path, Action open)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = EnumerateForms().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (form == null) return;
                timer.Stop();
                object dialog = Field<object>(form, "owner");
                object view = typeof(FileDialog).GetField("mwfFileView", flags).GetValue(dialog);
                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        /// <summary>An engine output line as the process hands it to its handlers.</summary>
        public static DataReceivedEventArgs Line(string text)
        {
            return (DataReceivedEventArgs)Activator.CreateInstance(typeof(DataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { text }, null);
        }
    }
}
