using System;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    // Encapsulates tracking (and ensuring cleanup) of hooking into a control and
    // its children.
    //
    internal abstract class ChildControlEventManager : Infragistics.Shared.DisposableObject
    {
        #region Member Variables

        private Control rootControl;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// The root must be live because hooking it attaches handlers that only a later dispose or
        /// unhook would detach.
        /// </summary>
        internal ChildControlEventManager(Control rootControl)
        {
            if (rootControl == null)
                throw new ArgumentNullException();
            if (rootControl.Disposing || rootControl.IsDisposed)
                throw new InvalidOperationException();

            this.rootControl = rootControl;
            this.HookControlImpl(rootControl);
        }

        protected Control RootControl
        {
            get { return this.rootControl; }
        }

        #endregion Constructor

        #region Methods

        #region Abstract

        protected abstract void HookControl(Control control);
        protected abstract void UnhookControl(Control control);

        #endregion Abstract

        /// <summary>
        /// Only the root is unhooked here; the recursion reaches every child still attached to it.
        /// </summary>
        protected override void OnDispose()
        {
            if (this.rootControl != null)
            {
                this.UnhookControlImpl(this.rootControl);
            }
        }

        private void HookControlImpl(Control control)
        {
            // The root is never hooked for ParentChanged, so moving the root elsewhere keeps it
            // and its subtree tracked; only nested controls drop out when re-parented.
            if (control != this.rootControl)
                control.ParentChanged += new EventHandler(this.OnControlParentChanged);

            // Disposed is hooked on every control so a control torn down without being removed
            // still gets its handlers detached.
            control.Disposed += new EventHandler(this.OnControlDisposed);

            control.ControlAdded += new ControlEventHandler(this.OnControlAdded);
            control.ControlRemoved += new ControlEventHandler(this.OnControlRemoved);

            // The derived hook runs before the children are walked, so a parent is always hooked
            // before its descendants.
            this.HookControl(control);

            // Recursion covers the whole subtree; children added later arrive through
            // OnControlAdded instead.
            if (control.HasChildren)
            {
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    this.HookControlImpl(control.Controls[i]);
                }
            }
        }

        /// <summary>
        /// Mirrors HookControlImpl step for step; removing a handler that was never added does
        /// nothing, so unhooking twice is harmless.
        /// </summary>
        private void UnhookControlImpl(Control control)
        {
            if (control != this.rootControl)
                control.ParentChanged -= new EventHandler(this.OnControlParentChanged);

            control.Disposed -= new EventHandler(this.OnControlDisposed);

            control.ControlAdded -= new ControlEventHandler(this.OnControlAdded);
            control.ControlRemoved -= new ControlEventHandler(this.OnControlRemoved);

            this.UnhookControl(control);

            if (control.HasChildren)
            {
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    this.UnhookControlImpl(control.Controls[i]);
                }
            }
        }

        #endregion Methods

        #region Event Handlers

        // Hooked to the Disposed event of any control we hook into. this is here
        // as a safety net just in case the control is disposed and we did not get
        // around to unhooking from it otherwise.
        //
        private void OnControlDisposed(object sender, EventArgs e)
        {
            // The "as" cast gives null for a sender that is not a Control, and UnhookControlImpl
            // would then throw on the first member access.
            this.UnhookControlImpl(sender as Control);
        }

        // Hooked to the ParentChanged event of each of the controls hooked into
        // so if the control gets uprooted we would be unhooked. 
        //
        private void OnControlParentChanged(object sender, EventArgs e)
        {
            // A re-parented control is unhooked with its whole subtree even if its new parent is
            // inside the tracked tree; in that case ControlAdded hooks it again.
            this.UnhookControlImpl(sender as Control);
        }

        // Hooked into the ControlAdded event of each control we hook so we can 
        // also hook the new child in the hierarchy.
        //
        private void OnControlAdded(object sender, ControlEventArgs e)
        {
            this.HookControlImpl(e.Control);
        }

        /// <summary>
        /// Removing a child from any tracked control unhooks that child's entire subtree.
        /// </summary>
        private void OnControlRemoved(object sender, ControlEventArgs e)
        {
            this.UnhookControlImpl(e.Control);
        }

        #endregion Event Handlers
    }
}
