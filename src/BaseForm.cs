using System.Collections.Generic;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Base of every screen: the database it works on, the main window's open screens,
    /// the values received from the drive, and the grid editing hooks.
    /// </summary>
    public class BaseForm : Form
    {
        private Dictionary<string, Form> ownInstancedForms = new Dictionary<string, Form>();
        private Dictionary<string, BaseForm> ownDialogForms = new Dictionary<string, BaseForm>();

        /// <summary>
        /// Values received per station and address
        /// </summary>
        protected Dictionary<string, Dictionary<string, List<double>>> allWaveData_List =
            new Dictionary<string, Dictionary<string, List<double>>>();

        /// <summary>
        /// The main window, set by the screen when it is loaded
        /// </summary>
        protected MmainForm mainForm;

        protected DataGridViewTextBoxEditingControl EditingControl;
        protected DataGridViewTextBoxEditingControl editControl;

        public string DataBaseConnecteString { get; set; }

        /// <summary>
        /// Open MDI children by Name: the main window's own, also when read from a child
        /// </summary>
        public Dictionary<string, Form> instancedForms
        {
            get
            {
                BaseForm parent = MdiParent as BaseForm;
                return parent != null ? parent.instancedForms : ownInstancedForms;
            }
        }

        /// <summary>
        /// Open dialogs by Name: the main window's own, also when read from a child
        /// </summary>
        public Dictionary<string, BaseForm> DialogForms
        {
            get
            {
                BaseForm parent = MdiParent as BaseForm;
                return parent != null ? parent.DialogForms : ownDialogForms;
            }
        }

        public Dictionary<string, Dictionary<string, List<double>>> AllWaveData_List
        {
            get { return allWaveData_List; }
        }

        /// <summary>
        /// Hooked to a grid's editing text box: routes its key presses to EditingControl_KeyPress
        /// </summary>
        protected void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Control control = (Control)sender;
            control.KeyPress -= EditingControl_KeyPress;
            control.KeyPress += EditingControl_KeyPress;
        }

        /// <summary>
        /// Input check of a grid cell being edited; screens override it
        /// </summary>
        protected virtual void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private bool loaded, activatedBeforeLoad;

        /// <summary>
        /// Mono raises an MDI child's Activated before its Load (.NET after it): hold it until the screen is loaded.
        /// Mono also rebinds every grid (dropping its current cell and edit) when the form's BindingContext is first
        /// made, which a grid's combo box editor does: make it before the grids are filled.
        /// </summary>
        protected override void OnActivated(System.EventArgs e)
        {
            if (loaded) base.OnActivated(e); else activatedBeforeLoad = true;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            _ = BindingContext;
            base.OnLoad(e);
            loaded = true;
            if (activatedBeforeLoad) base.OnActivated(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Form open;
            if (instancedForms.TryGetValue(Name, out open) && open == this)
            {
                instancedForms.Remove(Name);
            }
            base.OnFormClosed(e);
        }
    }
}
