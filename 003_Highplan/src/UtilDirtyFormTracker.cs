/*
 * Marks a Windows Forms form as changed when its inputs are edited. The nested tracker walks the
 * form's control tree once, at construction, and hooks the change events of each text box, check
 * box, numeric spinner, combo box and data grid it finds. Every handler just sets one shared flag.
 * The owner reads IsDirty and resets it with SetAsClean or the setter.
 */
using System;
using System.Windows.Forms;

namespace Highplan
{
    /// <summary>
    /// Tracks whether the input controls of a form have been changed
    /// </summary>
    public class UtilDirtyFormTracker
    {
        public UtilDirtyFormTracker()
        {
        }

        /// <summary>
        /// All tracking state sits in this nested class; the outer class has no members besides its
        /// constructor.
        /// </summary>
        public class TrackInputChanges
        {
            private Form formToTrack;
            private bool isDirty;

            public bool IsDirty
            {
                get { return isDirty; }
                set { isDirty = value; }
            }

            public void SetAsDirty()
            {
                isDirty = true;
            }

            /// <summary>
            /// These events also fire when values are set from code, so filling the controls after
            /// creating the tracker marks the form dirty. Calling this afterwards clears that.
            /// </summary>
            public void SetAsClean()
            {
                isDirty = false;
            }

            public TrackInputChanges(Form frm)
            {
                formToTrack = frm;
                AssignHandlersForControlCollection(frm.Controls);
            }

            /// <summary>
            /// Recurses through HasChildren, so controls nested in group boxes, panels or tab pages
            /// are hooked too. Only controls present at this moment get handlers.
            /// </summary>
            private void AssignHandlersForControlCollection(Control.ControlCollection coll)
            {
                foreach (Control c in coll)
                {
                    if (c is TextBox)
                    {
                        (c as TextBox).TextChanged += new EventHandler(TextBox_TextChanged);
                    }
                    if (c is CheckBox)
                    {
                        (c as CheckBox).CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
                    }
                    if (c is NumericUpDown)
                    {
                        (c as NumericUpDown).ValueChanged += new EventHandler(NumericUpDown_ValueChanged);
                    }
                    if (c is ComboBox)
                    {
                        (c as ComboBox).SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                    }
                    // Across these three blocks a data grid gets four handlers: cell edits,
                    // editing control display, rows added and rows removed. RowsAdded also fires
                    // when rows are filled from code.
                    if (c is DataGridView)
                    {
                        (c as DataGridView).CurrentCellDirtyStateChanged += new EventHandler(DataGridView_CurrentCellDirtyStateChanged);
                        (c as DataGridView).EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridView_EditingControlShowing);
                    }
                    if (c is DataGridView)
                    {
                        (c as DataGridView).RowsAdded += new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
                    }
                    if (c is DataGridView)
                    {
                        (c as DataGridView).RowsRemoved += new DataGridViewRowsRemovedEventHandler(DataGridView_RowsRemoved);
                    }

                    if (c.HasChildren)
                    {
                        AssignHandlersForControlCollection(c.Controls);
                    }
                }
            }

            private void TextBox_TextChanged(object sender, EventArgs e)
            {
                isDirty = true;
            }

            private void CheckBox_CheckedChanged(object sender, EventArgs e)
            {
                isDirty = true;
            }

            private void NumericUpDown_ValueChanged(object sender, EventArgs e)
            {
                isDirty = true;
            }

            private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                isDirty = true;
            }

            private void DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
            {
                isDirty = true;
            }

            /// <summary>
            /// Mono never raises CurrentCellDirtyStateChanged, so a cell's edit also counts when the
            /// text of its editing control changes. The grid shows that control after filling it, and
            /// may show the same control again for the next cell.
            /// </summary>
            private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                // Delegates built from the same method and target compare equal. The removal
                // therefore drops an earlier subscription from a reused control, and the add
                // leaves exactly one. Removing a handler that was never attached does nothing.
                e.Control.TextChanged -= new EventHandler(TextBox_TextChanged);
                e.Control.TextChanged += new EventHandler(TextBox_TextChanged);
            }

            private void DataGridView_RowsAdded(object sender, EventArgs e)
            {
                isDirty = true;
            }

            private void DataGridView_RowsRemoved(object sender, EventArgs e)
            {
                isDirty = true;
            }
        }
    }
}
