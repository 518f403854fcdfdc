using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IPSTRDataIFLib;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belbenor.Tests
{
    /// <summary>
    /// The program's main window started as Program.Main starts it, against the stand-in receiver
    /// that the environment describes. "First discovered only" is set, as a user sets it, so the
    /// receiver is picked without the list.
    /// </summary>
    internal sealed class Started : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public readonly Form1 Form;

        /// <summary>
        /// The program finds ZenmeZo.ini beside its entry assembly. Under the test runner there is
        /// none, so this assembly (beside Belbenor.exe, with an empty Main) is made the entry.
        /// </summary>
        static Started()
        {
            if (Assembly.GetEntryAssembly() == null)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(Started).Assembly.Location);
            }
        }

        private static void Main()
        {
        }

        public Started(string destination = "UC", string model = "A64", string ifSpec = "1", string mode = "0")
        {
            Environment.SetEnvironmentVariable("BELBENOR_RCV_DEST", destination);
            Environment.SetEnvironmentVariable("BELBENOR_RCV_MODEL", model);
            Environment.SetEnvironmentVariable("BELBENOR_RCV_IFSPEC", ifSpec);
            Environment.SetEnvironmentVariable("BELBENOR_RCV_MODE", mode);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                key.SetValue("FirstlyDiscoveredOnly", 1);
                key.SetValue("ChangeAvReceiver", 0);
            }
            // the receiver's events reach this thread, as a UI thread's
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new Form1(new string[0]);
            Form.Show();
        }

        /// <summary>
        /// Runs the message loop until done says so, or the time is up. (Application.DoEvents
        /// never returns here: the speaker list's drawing keeps asking to be drawn again.)
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            ApplicationContext loop = new ApplicationContext();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                if (done() || DateTime.Now > end)
                {
                    timer.Stop();
                    loop.ExitThread();
                }
            };
            timer.Start();
            Application.Run(loop);
            return done();
        }

        /// <summary>The program's own registry key, as SelectModel names it.</summary>
        public static string RegistryPath
        {
            get
            {
                Func<string, string> name = field => (string)typeof(SelectModel).GetField(field, Members).GetValue(null);
                return @"Software\" + name("REG_VENDORNAME") + @"\" + name("REG_PRODUCTNAME");
            }
        }

        public IPSTRSettings Receiver { get { return Get<IPSTRSettings>("m_iStrDataIF"); } }

        public T Get<T>(string field)
        {
            return Get<T>(Form, field);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public object Call(string method, params object[] args)
        {
            return Call(Form, method, args);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethods(Members).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        /// <summary>
        /// While the next action runs, answers each dialog that opens over the main window in
        /// turn: presses the button with this text (message boxes, the program's own dialogs), or,
        /// for an answer that is a path, types it as the file dialog's file name and accepts it.
        /// </summary>
        public static Timer Answer(params string[] buttons)
        {
            int next = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                {
                    bool file = buttons[next].StartsWith("/");
                    Button button = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.Enabled
                        && (file ? b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open" : b.Text == buttons[next]));
                    ComboBox fileName = Controls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (button != null && (!file || fileName != null))
                    {
                        if (file) fileName.Text = buttons[next];
                        button.PerformClick();
                        if (++next == buttons.Length) timer.Stop();
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child)) yield return grandChild;
            }
        }

        /// <summary>
        /// Write to receiver, as the button does, answering its question Yes.
        /// </summary>
        public void Write()
        {
            using (Answer("Yes"))
            {
                Call(Form, "buttonMainWrite_Click", null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Edits a list cell as a user does: the row selected, a click on the cell (the list's
        /// events in the order a click raises them here: press, label edit, release), the in-place
        /// editor that opens, a value given to it, and (unless confirm is false) Enter released in the editor.
        /// </summary>
        public void EditCell(string list, int row, int column, Action<Control> edit, bool confirm = true)
        {
            GoTo(list);
            ListView view = Get<ListView>(list);
            view.Items[row].Selected = true;
            System.Drawing.Rectangle cell = view.Items[row].SubItems[column].Bounds;
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            Call(view, "OnMouseDown", click);
            Call(view, "OnBeforeLabelEdit", new LabelEditEventArgs(row));
            Call(view, "OnMouseUp", click);
            Call(view, "OnMouseClick", click);
            Control editor = view.Controls.Cast<Control>().Last();
            edit(editor);
            const int WM_KEYUP = 0x0101;
            // a pull-down has closed itself on the choice
            if (confirm && !editor.IsDisposed) Call(editor, "ProcessKeyMessage", Message.Create(editor.Handle, WM_KEYUP, (IntPtr)Keys.Return, IntPtr.Zero));
        }

        /// <summary>Shows the page (and the page's tab) that holds this control, as a click on its mode does.</summary>
        public void GoTo(string control)
        {
            for (Control page = Get<Control>(control); page != null; page = page.Parent)
            {
                if (page is TabPage) ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            }
            Pump(() => false, 300);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                typeof(Form1).GetField("bForceClose", Members).SetValue(Form, true);
                Form.Close();
                Form.Dispose();
            }
        }
    }
}
