/*
 * Builds two multi-select list boxes with two buttons between them; the buttons' click handlers
 * move selected items across, and the child controls are created lazily, whenever a list is first
 * read or the control builds its children.
 */
using System.Linq;
using System.Web.UI.WebControls;

namespace DataLayer.WebControls
{
    /// <summary>
    /// Two lists: DataBind fills FirstListBox from its DataSource by DataTextField and
    /// DataValueField; the buttons between them move the selected items from one to the other.
    /// </summary>
    public class MultiListBox : CompositeControl
    {
        private ListBox first, second;

        /// <summary>
        /// EnsureChildControls runs CreateChildControls first if needed, so first and second are
        /// never null when read here.
        /// </summary>
        public ListBox FirstListBox { get { EnsureChildControls(); return first; } }
        public ListBox SecondListBox { get { EnsureChildControls(); return second; } }
        public string DataTextField { get; set; }
        public string DataValueField { get; set; }

        public override void DataBind()
        {
            FirstListBox.DataTextField = DataTextField;
            FirstListBox.DataValueField = DataValueField;
            FirstListBox.DataBind();
        }

        protected override void CreateChildControls()
        {
            first = new ListBox { ID = "FirstListBox", SelectionMode = ListSelectionMode.Multiple };
            second = new ListBox { ID = "SecondListBox", SelectionMode = ListSelectionMode.Multiple };
            Button add = new Button { ID = "Add", Text = ">>" };
            Button remove = new Button { ID = "Remove", Text = "<<" };
            add.Click += (s, e) => Move(first, second);
            remove.Click += (s, e) => Move(second, first);
            Controls.Add(first);
            Controls.Add(add);
            Controls.Add(remove);
            Controls.Add(second);
        }

        private static void Move(ListBox from, ListBox to)
        {
            // The items are copied to a list first, because removing from the collection while
            // enumerating it would break the loop.
            foreach (ListItem li in from.Items.Cast<ListItem>().ToList())
            {
                if (!li.Selected) continue;
                // Cleared so the item does not arrive selected in the other list.
                li.Selected = false;
                from.Items.Remove(li);
                to.Items.Add(li);
            }
        }
    }
}
