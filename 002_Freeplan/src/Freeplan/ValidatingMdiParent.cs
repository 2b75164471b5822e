using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Freeplan
{
    /// <summary>
    /// The main window of Freeplan and of Highplan. Under Mono it does for the open screen what
    /// .NET's ContainerControl.Validate does, which Mono leaves out, and it keeps the open screen's
    /// focused box from being validated again each time the window is activated.
    /// </summary>
    public class ValidatingMdiParent : Form
    {
        /// <summary>
        /// The screens store a box only when it is validated. Validates the open screen's focused
        /// box and those around it as .NET's Validate does: the text being typed in a number box
        /// or a grid cell is taken as on leaving it, then Validating, and Validated unless a
        /// Validating handler refused the value. Throws InvalidDataException on a refusal; the
        /// screen has said what is wrong.
        /// </summary>
        protected void ValidateOpenScreen()
        {
            if (ActiveMdiChild == null)
                return;
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            for (Control box = ActiveMdiChild.ActiveControl; box != null && box != ActiveMdiChild; box = box.Parent)
            {
                if (box is UpDownBase)
                    typeof(UpDownBase).GetMethod("ValidateEditText", flags).Invoke(box, null);
                if (box is DataGridView && !((DataGridView)box).EndEdit())
                    throw new InvalidDataException("Invalid Grid Input Data");
                CancelEventArgs validating = new CancelEventArgs();
                typeof(Control).GetMethod("OnValidating", flags).Invoke(box, new object[] { validating });
                if (validating.Cancel)
                    throw new InvalidDataException("Invalid Input Data");
                typeof(Control).GetMethod("OnValidated", flags).Invoke(box, new object[] { EventArgs.Empty });
            }
        }

        /// <summary>
        /// Mono validates the open screen's focused box again each time this window is activated,
        /// as it is when a message box closes; .NET does not. A box that refuses its value, or
        /// whose Validated handler shows a message, would then ask again without end.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_ACTIVATE = 0x0006;
            Control box = (m.Msg == WM_ACTIVATE && ActiveMdiChild != null) ? ActiveMdiChild.ActiveControl : null;
            bool causesValidation = box != null && box.CausesValidation;
            if (box != null)
                box.CausesValidation = false;
            base.WndProc(ref m);
            if (box != null)
                box.CausesValidation = causesValidation;
        }
    }
}
