/*
 * Checks that a ChildControlEventManager keeps the root and every control beneath it hooked as the
 * tree changes. A tracker subclass records hook and unhook calls in a set. After each add, move,
 * dispose or teardown, the set shows exactly which controls are hooked.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Xunit;

namespace Tests
{
    public class ChildControlEventManagerTests
    {
        private class Tracker : ChildControlEventManager
        {
            public readonly HashSet<Control> Hooked = new HashSet<Control>();
            public Tracker(Control root) : base(root) { }
            protected override void HookControl(Control control) { this.Hooked.Add(control); }
            protected override void UnhookControl(Control control) { this.Hooked.Remove(control); }
        }

        [Fact]
        public void TracksTheSubtreeThroughAddRemoveReparentAndDispose()
        {
            Control root = new Control(), panel = new Control(), leaf = new Control(), outside = new Control();
            panel.Controls.Add(leaf);
            root.Controls.Add(panel);
            // The constructor hooks the root and every existing descendant, at any depth.
            Tracker tracker = new Tracker(root);
            Assert.Equal(new HashSet<Control> { root, panel, leaf }, tracker.Hooked);

            Control added = new Control();
            // A control added anywhere in the tree is hooked.
            panel.Controls.Add(added);
            Assert.Contains(added, tracker.Hooked);

            // moved within the tree: unhooked on the parent change, hooked again on the add
            root.Controls.Add(leaf);
            Assert.Contains(leaf, tracker.Hooked);

            // moved out of the tree
            outside.Controls.Add(panel);
            // Moving panel out of the tree unhooks it and the control beneath it as well.
            Assert.DoesNotContain(panel, tracker.Hooked);
            Assert.DoesNotContain(added, tracker.Hooked);

            // Disposing a hooked control unhooks it.
            leaf.Dispose();
            Assert.DoesNotContain(leaf, tracker.Hooked);

            // Disposing the tracker unhooks whatever is left.
            tracker.Dispose();
            Assert.Empty(tracker.Hooked);
        }

        [Fact]
        public void RefusesAMissingOrDisposedRoot()
        {
            Assert.Throws<System.ArgumentNullException>(() => new Tracker(null));
            Control disposed = new Control();
            disposed.Dispose();
            Assert.Throws<System.InvalidOperationException>(() => new Tracker(disposed));
        }
    }
}
