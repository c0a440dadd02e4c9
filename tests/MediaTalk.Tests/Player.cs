using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MediaTalk.Tests
{
    /// <summary>
    /// The main window as Program starts it, shown, driven through the controls and keys that a
    /// user reaches.
    /// </summary>
    public class Player : FormMain
    {
        public Player()
        {
            Show();
            Pump(200);
        }

        public TreeView Tree
        {
            get { return (TreeView)Controls.Find("treeView", true)[0]; }
        }

        public ListView List
        {
            get { return (ListView)Controls.Find("listView", true)[0]; }
        }

        public ToolStripItem Item(string name)
        {
            ToolStrip tools = (ToolStrip)Controls.Find("toolStrip", true)[0];
            ToolStripDropDownButton preferences = (ToolStripDropDownButton)tools.Items["toolStripDropDownButtonPreferences"];
            return tools.Items[name] ?? preferences.DropDownItems[name] ?? ((ToolStrip)Controls.Find("statusStrip", true)[0]).Items[name];
        }

        public void Press(string name)
        {
            Item(name).PerformClick();
        }

        public bool Key(Keys key)
        {
            Message msg = Message.Create(Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            return ProcessCmdKey(ref msg, key);
        }

        public string Status
        {
            get { return Item("toolStripStatusLabel").Text; }
        }

        public string Time
        {
            get { return Item("toolStripStatusLabelTime").Text; }
        }

        /// <summary>
        /// The whole seconds that the progress bar shows after ten timer ticks, one refresh.
        /// </summary>
        public int Seconds
        {
            get
            {
                for (int i = 0; i < 10; i++)
                {
                    OnTimerCallback(null);
                }
                return ((ToolStripProgressBar)Item("toolStripProgressBar")).Value;
            }
        }

        public string FileName(int index)
        {
            return List.Items[index].Text;
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Runs the action while a timer answers the modal window that it opens with that window's
        /// accept button, or with OK; returns the window's title, or null if none opened or the
        /// answer did not close it (it is then cancelled).
        /// </summary>
        public static string Answer(Action action)
        {
            string title = null;
            Form answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form == answered)
                    {
                        title = null;
                        form.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    if (form.Modal)
                    {
                        answered = form;
                        title = form.Text;
                        if (form.AcceptButton != null)
                        {
                            form.AcceptButton.PerformClick();
                        }
                        else
                        {
                            form.DialogResult = DialogResult.OK;
                        }
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return title;
        }
    }

    /// <summary>
    /// Gives each test a folder of small WAV files, Root/one.wav, Root/two.wav, Root/Sub/three.wav
    /// and Root/Sub/Deep/four.wav, each 25 s long, beside a notes.txt, and an empty Settings
    /// section; puts the registry back as it found it.
    /// </summary>
    public abstract class PlayerTest : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "MediaTalk.Tests." + Guid.NewGuid().ToString("N"));
        private readonly string[] _names;
        private readonly object[] _values;

        protected PlayerTest()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Reg.RegPath(Reg.SETTINGS_SEC)))
            {
                if (key != null)
                {
                    _names = key.GetValueNames();
                    _values = Array.ConvertAll(_names, name => key.GetValue(name));
                }
            }
            ClearSettings();

            Directory.CreateDirectory(Path.Combine(Root, "Sub", "Deep"));
            File.WriteAllText(Path.Combine(Root, "notes.txt"), "not listed");
            Wav(Path.Combine(Root, "one.wav"), 25);
            Wav(Path.Combine(Root, "two.wav"), 25);
            Wav(Path.Combine(Root, "Sub", "three.wav"), 25);
            Wav(Path.Combine(Root, "Sub", "Deep", "four.wav"), 25);
        }

        public void Dispose()
        {
            ClearSettings();
            if (_names != null)
            {
                Reg reg = new Reg();
                for (int i = 0; i < _names.Length; i++)
                {
                    reg.SetValue(_names[i], _values[i].ToString());
                }
            }
            Directory.Delete(Root, true);
        }

        private static void ClearSettings()
        {
            new Reg();
            Reg.DeleteSection(Reg.SETTINGS_SEC);
        }

        /// <summary>
        /// Writes a silent mono 8-bit PCM WAV file of 100 samples a second.
        /// </summary>
        protected static void Wav(string path, int seconds)
        {
            int size = seconds * 100;
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + size);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(100);
                writer.Write(100);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write("data".ToCharArray());
                writer.Write(size);
                writer.Write(new byte[size]);
            }
        }
    }
}
