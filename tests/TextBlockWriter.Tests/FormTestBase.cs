using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TextBlockWriter.Tests
{
    // Starts Form1 as Program.Main does and drives it through its own handlers; the form's
    // private members are reached by reflection.
    public abstract class FormTestBase : IDisposable
    {
        protected Form1 form;

        static FormTestBase()
        {
            // Under dotnet test the program's folder is the test host's, so the built language
            // files are copied to its language folder.
            string target = Path.Combine(Application.StartupPath, "language");
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language")))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            // a second language for the options tests
            File.WriteAllText(Path.Combine(target, "Test.xml"), File.ReadAllText(Path.Combine(target, "English.xml")).Replace(">Page Actions<", ">Seitenaktionen<"));
        }

        protected FormTestBase()
        {
            // Every test starts from the default options, and leaves none stored.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\TextBlockWriter", false);
            TextBlock.All_Blocks = null;
            form = new Form1();
            form.Show();
        }

        // Closes the program and starts it again.
        protected void Restart()
        {
            form.Dispose();
            TextBlock.All_Blocks = null;
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            TextBlock.All_Blocks = null;
            Registry.CurrentUser.DeleteSubKeyTree("Software\\TextBlockWriter", false);
        }

        // Runs action, answering the first modal dialog it opens; tells whether one opened.
        protected static bool Answering(DialogResult answer, Action action)
        {
            return Answering(new[] { answer }, action);
        }

        // Runs action, answering the modal dialogs it opens in turn with answers.
        protected static bool Answering(DialogResult[] answers, Action action)
        {
            int answered = 0;
            Form last = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form modal = null;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && (f != last))
                    {
                        modal = f;
                    }
                }
                if (modal != null)
                {
                    DialogResult answer = answers[answered++];
                    last = modal;
                    if (answered == answers.Length)
                    {
                        timer.Stop();
                    }
                    // A file dialog takes its file name only through its own OK button.
                    if ((answer == DialogResult.OK) && (modal.AcceptButton != null))
                    {
                        modal.AcceptButton.PerformClick();
                    }
                    else
                    {
                        modal.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return answered > 0;
        }

        protected object Call(string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        protected void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected void SetField(string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        protected static ToolStripMenuItem BlockMenu(TextBlock tb, string name)
        {
            return (ToolStripMenuItem)typeof(TextBlock).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tb);
        }

        protected Panel Page(int pagenum)
        {
            return (Panel)Call("getPanelFromPage", pagenum);
        }

        protected void ShowPage(int pagenum)
        {
            Field<ToolStrip>("toolStrip2").Items[pagenum - 1].PerformClick();
        }

        protected static BlockInfoHolder ShelfItem(string title, string text)
        {
            BlockInfoHolder bi = new BlockInfoHolder();
            bi.BlockTitle = title;
            bi.BlockText = text;
            bi.BlockColor = Color.Navy;
            bi.BlockTextForeColor = Color.Black;
            bi.BlockTextBackColor = Color.White;
            return bi;
        }

        // Puts a block on the current page with the shelf's Insert, then drops it at left, top.
        protected TextBlock InsertBlock(string title, string text, int left, int top)
        {
            ListBox shelf = Field<ListBox>("blockShelf");
            shelf.Items.Add(ShelfItem(title, text));
            shelf.SelectedIndex = shelf.Items.Count - 1;
            Click("insertFromBlockShelfButton_Click");
            TextBlock tb = (TextBlock)TextBlock.All_Blocks[TextBlock.All_Blocks.Count - 1];
            tb.Left = left;
            tb.Top = top;
            tb.SnapToColumns();
            return tb;
        }
    }
}
