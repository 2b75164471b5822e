using System;
using System.Windows.Forms;

namespace Artplan
{
    /// <summary>
    /// Holds only the nested tracker type.
    /// </summary>
    public class UtilDirtyFormTracker
    {
        /// <summary>
        /// Utility class that lets you know if any controls on a winforms form
        /// have been modified by the user
        /// </summary>
        public class TrackInputChanges
        {
            Form _hostForm;

            //dirty flag determines if the input form has been dirtied
            bool _isDirty;
            public bool IsDirty
            {
                get { return _isDirty; }
                set { _isDirty = value; }
            }

            public void SetAsDirty()
            {
                _isDirty = true;
            }

            public void SetAsClean()
            {
                _isDirty = false;
            }

            /// <summary>
            /// Main constructor class
            /// call it with the form object: dt = new UtilDirtyFormTracker.TrackInputChanges(this);
            /// </summary>
            /// <param name="hostForm">Input form object</param>
            public TrackInputChanges(Form hostForm)
            {
                _hostForm = hostForm;
                // Only controls present at this point get handlers, so construct after the form's
                // controls are built; controls added later are not tracked.
                AssignHandlers(hostForm.Controls);
            }


            void AssignHandlers(Control.ControlCollection Controls)
            {
                foreach (Control ctrl in Controls)
                {
                    // Changes made in code, such as loading values, raise these events too, so
                    // call SetAsClean after filling the form.
                    if (ctrl is TextBox) ((TextBox)ctrl).TextChanged += (OnControlChanged);
                    if (ctrl is CheckBox) ((CheckBox)ctrl).CheckedChanged += (OnControlChanged);
                    if (ctrl is NumericUpDown) ((NumericUpDown)ctrl).ValueChanged += (OnControlChanged);
                    if (ctrl is ComboBox) ((ComboBox)ctrl).SelectedIndexChanged += (OnControlChanged);
                    // A grid counts as changed on cell edits and on rows added or removed.
                    if (ctrl is DataGridView) ((DataGridView)ctrl).CurrentCellDirtyStateChanged += (OnControlChanged);
                    if (ctrl is DataGridView) ((DataGridView)ctrl).RowsAdded += (OnControlChanged);
                    if (ctrl is DataGridView) ((DataGridView)ctrl).RowsRemoved += (OnControlChanged);

                    // Recurses so that controls inside panels, group boxes and other containers
                    // are covered.
                    if (ctrl.HasChildren) AssignHandlers(ctrl.Controls);
                }
            }

            /// <summary>
            /// Only sets the flag; it stays set until SetAsClean or the IsDirty setter clears it.
            /// </summary>
            void OnControlChanged(object sender, EventArgs e)
            {
                _isDirty = true;
            }

        }
    }
}
