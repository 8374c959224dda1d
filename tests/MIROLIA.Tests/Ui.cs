using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MIROLIA.Tests
{
    /// <summary>
    /// Drives the real MainForm under Xvfb: makes NSF files, answers modal boxes from a timer and
    /// reaches the controls by their designer names.
    /// </summary>
    static class Ui
    {
        public static readonly Encoding Sjis = Encoding.GetEncoding(932);

        /// <summary>128 header bytes and a little data; each name zero-filled to 32 bytes.</summary>
        public static byte[] Nsf(byte songs, byte start, string title, string composer, string copyright, byte chips)
        {
            byte[] b = new byte[144];
            Encoding.ASCII.GetBytes("NESM\x1a\x01").CopyTo(b, 0);
            b[6] = songs;
            b[7] = start;
            Sjis.GetBytes(title).CopyTo(b, 0x0E);
            Sjis.GetBytes(composer).CopyTo(b, 0x2E);
            Sjis.GetBytes(copyright).CopyTo(b, 0x4E);
            b[0x6E] = 0x1A;
            b[0x6F] = 0x41;
            b[0x7B] = chips;
            for (int i = 128; i < b.Length; i++) b[i] = (byte)i;
            return b;
        }

        public static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Answers the modal boxes that the next action opens, one step a box, in order.</summary>
        public static void Answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Timer timer = new Timer { Interval = 100 };
            Form last = null;
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top is MainForm || top == last) return;
                last = top;
                if (queue.Count == 1) timer.Stop();
                // Run after the tick: a box that the step opens in turn is answered by later ticks.
                Action<Form> step = queue.Dequeue();
                top.BeginInvoke((Action)(() => step(top)));
            };
            timer.Start();
        }

        public static void Press(Control box, string text)
        {
            ButtonOf(box, text).PerformClick();
        }

        static Button ButtonOf(Control box, string text)
        {
            foreach (Control c in box.Controls)
            {
                Button found = c is Button && c.Text == text ? (Button)c : ButtonOf(c, text);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>A step that answers Mono's open or save dialog with a path.</summary>
        public static Action<Form> FileDialog(string path, string button)
        {
            return dialog =>
            {
                SetFileName(dialog, path);
                Press(dialog, button);
            };
        }

        static bool SetFileName(Control box, string path)
        {
            foreach (Control c in box.Controls)
            {
                if (c is ComboBox && c.Text == string.Empty) { c.Text = path; return true; }
                if (SetFileName(c, path)) return true;
            }
            return false;
        }

        /// <summary>A step that presses a box's button and keeps its caption.</summary>
        public static Action<Form> Press(string text, List<string> captions)
        {
            return box => { captions.Add(box.Text); Press(box, text); };
        }

        /// <summary>Raises one of the form's own protected events, such as OnDragDrop.</summary>
        public static void Raise(Form form, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { e });
        }

        /// <summary>Sends the box a WM_CHAR, as typing does.</summary>
        public static void Type(TextBox box, char c)
        {
            object[] args = { Message.Create(box.Handle, 0x102, (IntPtr)c, IntPtr.Zero) };
            box.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, args);
        }

        /// <summary>Hands a key to the box as a command key, as Ctrl+V does.</summary>
        public static void Key(TextBox box, Keys keys)
        {
            object[] args = { Message.Create(box.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero), keys };
            box.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, args);
        }
    }
}
