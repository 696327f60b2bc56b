// Stand-in for the GNU.Gettext.WinForms library (no package serves it): Localize translates the
// texts of a form and what it holds (not what the user types or picks), keeping the originals in
// the store; Revert puts them back.
using System.Collections.Generic;
using System.Windows.Forms;

namespace GNU.Gettext.WinForms
{
    public class ObjectPropertiesStore
    {
        internal readonly Dictionary<object, string> Originals = new Dictionary<object, string>();
    }

    public static class Localizer
    {
        delegate void Visit(object item, string text, System.Action<string> set);

        public static void Localize(Control control, GettextResourceManager catalog, ObjectPropertiesStore store)
        {
            Walk(control, (item, text, set) =>
            {
                string original;
                if (!store.Originals.TryGetValue(item, out original))
                {
                    original = text;
                    store.Originals[item] = original;
                }
                if (!string.IsNullOrEmpty(original))
                    set(catalog.GetString(original));
            });
        }

        public static void Revert(Control control, ObjectPropertiesStore store)
        {
            Walk(control, (item, text, set) =>
            {
                string original;
                if (store.Originals.TryGetValue(item, out original))
                    set(original);
            });
            store.Originals.Clear();
        }

        static void Walk(Control control, Visit visit)
        {
            if (!(control is TextBoxBase || control is ListControl || control is UpDownBase || control is DateTimePicker))
                visit(control, control.Text, t => control.Text = t);
            ToolStrip strip = control as ToolStrip;
            if (strip != null)
                WalkItems(strip.Items, visit);
            DataGridView grid = control as DataGridView;
            if (grid != null)
                foreach (DataGridViewColumn column in grid.Columns)
                    visit(column, column.HeaderText, t => column.HeaderText = t);
            foreach (Control child in control.Controls)
                Walk(child, visit);
        }

        static void WalkItems(ToolStripItemCollection items, Visit visit)
        {
            foreach (ToolStripItem item in items)
            {
                visit(item, item.Text, t => item.Text = t);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    WalkItems(dropDown.DropDownItems, visit);
            }
        }
    }
}
