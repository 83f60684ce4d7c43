// Stand-in for the ERP client framework's dialogs and program launcher (see README).
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Searches;

namespace Ice.Lib.Framework
{
    /// <summary>The one point every modal dialog goes through; tests and scripted runs replace it.</summary>
    public static class EpiDialog
    {
        public static Func<Form, DialogResult> ShowModal = form => form.ShowDialog();

        internal static Form Build(string title, Control body, bool cancel)
        {
            var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(360, body.Bottom + 44) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(cancel ? 190 : 270, body.Bottom + 12) };
            form.Controls.Add(body);
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            if (cancel)
            {
                var no = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(270, body.Bottom + 12) };
                form.Controls.Add(no);
                form.CancelButton = no;
            }
            return form;
        }
    }

    public static class EpiMessageBox
    {
        public static DialogResult Show(string message)
        {
            var label = new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 40) };
            using (Form form = EpiDialog.Build(Application.OpenForms.Count > 0 ? Application.OpenForms[0].Text : "", label, false))
                return EpiDialog.ShowModal(form);
        }
    }

    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            var text = new TextBox { Text = ex.ToString(), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(336, 120) };
            using (Form form = EpiDialog.Build(ex.GetType().Name, text, false))
                EpiDialog.ShowModal(form);
        }
    }

    /// <summary>The search dialog: a where clause and a sort column of the primary table.</summary>
    public class SearchForm : Form
    {
        private readonly TextBox where = new TextBox { Location = new Point(100, 12), Width = 248 };
        private readonly ComboBox sort = new ComboBox { Location = new Point(100, 40), Width = 248, DropDownStyle = ComboBoxStyle.DropDownList };

        public SearchForm(DataTable table, SearchOptions opts)
        {
            Text = "Search " + table.TableName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 110);
            sort.Items.AddRange(table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray());
            WhereClause = opts.WhereClause;
            SortByColumn = opts.SortByColumn;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 76) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(270, 76) };
            Controls.AddRange(new Control[] { new Label { Text = "Where", Location = new Point(12, 15), AutoSize = true }, where,
                new Label { Text = "Sort by", Location = new Point(12, 43), AutoSize = true }, sort, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string WhereClause { get { return where.Text; } set { where.Text = value; } }
        public string SortByColumn { get { return sort.Text; } set { sort.SelectedItem = value; } }
    }

    public class LaunchFormOptions
    {
        public object ValueIn { get; set; }
    }

    /// <summary>Starts other programs of the client. They are not part of this project, so a
    /// plain window names the program and the value it was given.</summary>
    public static class ProcessCaller
    {
        public static void LaunchForm(object sender, string program, LaunchFormOptions opts)
        {
            var form = new Form { Text = program, ClientSize = new Size(360, 80) };
            form.Controls.Add(new Label { Text = program + Environment.NewLine + "Value: " + opts.ValueIn, Location = new Point(12, 12), AutoSize = true });
            form.Show();
        }
    }
}
