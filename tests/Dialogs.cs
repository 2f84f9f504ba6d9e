using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Answers the message boxes and dialogs that an action opens, and tells their texts.</summary>
    public static class Dialogs
    {
        /// <summary>Answers a file dialog with the path, as a user who typed it and pressed Open.</summary>
        public static bool PickFile(Form f, string path)
        {
            var owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as FileDialog;
            if (owner == null) return false;
            F<ComboBox>(owner, "fileNameComboBox").Text = path;
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(F<Button>(owner, "openSaveButton"), new object[] { EventArgs.Empty });
            return true;
        }

        static T F<T>(object o, string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Types text into a grid cell as a user does: the cell becomes current (entering the new row adds
        /// its line), the edit begins, the text goes into the editing control, and Tab leaves the cell.</summary>
        public static void TypeCell(DataGridView grid, string column, int row, string text)
        {
            grid.Focus(); Application.DoEvents();
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { Keys.Tab });
            Application.DoEvents();
        }

        public static List<string> Run(Action act, DialogResult answer = DialogResult.Yes, Func<Form, bool> onForm = null)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(f) || !f.Modal) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                        texts.Add(text);
                        f.DialogResult = answer;
                        f.Close();
                    }
                    else if (onForm == null || !onForm(f)) { f.DialogResult = DialogResult.Cancel; f.Close(); }
                }
            };
            timer.Start();
            try { act(); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
