using System;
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
        private bool loaded;
        private bool activatedBeforeLoad;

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

        /// <summary>
        /// Mono activates an MDI child while making its window, before Load; the screens expect
        /// Activated after Load (as .NET raises them), so an early activation is raised after Load
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if (!loaded)
            {
                activatedBeforeLoad = true;
                return;
            }
            base.OnActivated(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Mono rebinds every grid (dropping its current cell and edit) when the form's BindingContext is
            // first made, which a grid's combo box editor does: make it before the grids are filled
            BindingContext context = BindingContext;
            base.OnLoad(e);
            loaded = true;
            if (activatedBeforeLoad && !IsDisposed)
            {
                base.OnActivated(e);
            }
        }

        /// <summary>
        /// Mono draws an MDI child that is activated again restored although it is Maximized: maximize it anew
        /// </summary>
        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            Form child = ActiveMdiChild;
            if (child != null && child.WindowState == FormWindowState.Maximized)
            {
                child.WindowState = FormWindowState.Normal;
                child.WindowState = FormWindowState.Maximized;
            }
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
