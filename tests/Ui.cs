using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace BelraRel.Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread, started the way Config.Main starts the program
    /// (culture, TLS, message texts), and lets a test act on them and answer their dialogs as a
    /// user would.
    /// </summary>
    public static class Ui
    {
        private static Control marshal;
        /// <summary>How often the program has ended the UI thread's message loop (Application.Exit).</summary>
        public static volatile int Exits;
        public static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        static Ui()
        {
            var config = typeof(Test).Assembly.GetType("BelraRel.Config");
            foreach (var step in new[] { "SetCulture", "EnableTls", "SetLocalization" })
            {
                config.GetMethod(step, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            Observer.SetUpdateUrl("http://127.0.0.1:9/");
            var ready = new ManualResetEventSlim();
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                ready.Set();
                while (true)
                {
                    Application.Run();
                    Exits++;
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            marshal = created;
        }

        public static T Do<T>(Func<T> action) => (T)marshal.Invoke(action);
        public static void Do(Action action) => marshal.Invoke(action);
        /// <summary>Starts an action that may open a modal dialog, without waiting for it.</summary>
        public static void Post(Action action) => marshal.BeginInvoke(action);

        public static void WaitFor(Func<bool> condition, string what, int milliseconds = 30000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!Do(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException("Waited in vain for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>A new main window, shown, with the settings back at their defaults.</summary>
        public static Test Open()
        {
            Do(() => Settings.Reset());
            return Do(() => { var form = new Test(); form.Show(); return form; });
        }

        public static ApplicationSettingsBase Settings =>
            (ApplicationSettingsBase)typeof(Test).Assembly.GetType("BelraRel.Properties.Settings").GetProperty("Default").GetValue(null);

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static object Call(object owner, string method, params object[] arguments)
        {
            var type = owner as Type ?? owner.GetType();
            var info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            try { return info.Invoke(owner is Type ? null : owner, arguments); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Clicks a menu item or button of the form, named by its field.</summary>
        public static void Click(object form, string field)
        {
            var target = form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Post(() => target.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(target, null));
        }

        private static Form OpenForm(Func<Form, bool> match) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));

        /// <summary>Waits for a message box, presses the button with the given text and returns its message.</summary>
        public static string Answer(string button = "Tamam")
        {
            string text = null;
            WaitFor(() =>
            {
                if (!(OpenForm(f => f is RadMessageBoxForm) is RadMessageBoxForm box)) return false;
                text = box.MessageLabel.Text;
                box.Buttons.Single(b => b.Text == button).PerformClick();
                return true;
            }, "a message box");
            return text;
        }

        /// <summary>Answers the open-file dialog with the given files.</summary>
        public static void AnswerFiles(params string[] paths) => WaitFor(() =>
        {
            var dialog = OpenForm(f => f.GetType().Name == "DialogForm" && f.Text == "Open");
            if (dialog == null) return false;
            var name = dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First();
            name.Text = string.Join(" ", paths.Select(p => "\"" + p + "\""));
            dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            return true;
        }, "the file dialog");

        /// <summary>Answers the folder picker with a folder, or cancels it with null.</summary>
        public static void AnswerFolder(string folder) => WaitFor(() =>
        {
            var dialog = OpenForm(f => f.Text == "Browse For Folder");
            if (dialog == null) return false;
            if (folder != null)
            {
                var tree = dialog.Controls.OfType<TreeView>().Single();
                tree.SelectedNode = FindNode(tree.Nodes, Path.GetFullPath(folder).TrimEnd('/'));
            }
            dialog.Controls.OfType<Button>().Single(b => b.Text == (folder == null ? "Cancel" : "OK")).PerformClick();
            return true;
        }, "the folder picker");

        private static TreeNode FindNode(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode node in nodes)
            {
                var tag = node.Tag as string;
                if (tag == path) return node;
                if (tag == "Desktop://" || tag == "MyComputer://" || (tag != null && path.StartsWith(tag.TrimEnd('/') + "/", StringComparison.Ordinal)))
                {
                    node.Expand();
                    var found = FindNode(node.Nodes, path);
                    if (found != null) return found;
                }
            }
            return null;
        }

        /// <summary>A new folder holding copies of the sample raw data.</summary>
        public static string CopyData(params string[] names)
        {
            var folder = NewFolder();
            foreach (var name in names)
            {
                var target = Path.Combine(folder, name);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(Path.Combine(DataFolder, name), target);
            }
            return folder;
        }

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "rinextest", Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Imports the given files through the menu and its file dialog, and waits for their rows.</summary>
        public static void Import(Test form, int rows, params string[] paths)
        {
            Click(form, "MenuItemImportFile");
            AnswerFiles(paths);
            WaitFor(() => Get<RadGridView>(form, "GridViewMain").Rows.Count == rows, rows + " imported rows");
        }

        /// <summary>Selects the given cells of a grid, as a user's click and shift-click would.</summary>
        public static void Select(RadGridView grid, string column, params int[] rows) => Do(() =>
        {
            grid.Rows[rows[0]].IsCurrent = true;
            grid.ClearSelection();
            foreach (var row in rows) grid.Rows[row].Cells[column].IsSelected = true;
        });

        /// <summary>Lines the explorer stand-in has reported since the log was started.</summary>
        public static string[] Explorer(string log) => File.Exists(log) ? File.ReadAllLines(log) : new string[0];

        public static string StartExplorerLog()
        {
            var log = Path.Combine(NewFolder(), "explorer.log");
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            return log;
        }

        public static void Close(Form form) => Do(() => form.Dispose());
    }
}
