/*
 * Wraps the engine brush, which stores its color as an HTML color string, in a Color-based Brush,
 * and keeps an observable palette mirrored onto an engine brush list. Both conversions go through
 * ColorTranslator and turn null into null. BrushCollection fills itself from the engine list while
 * mirroring is off. After that, each insert, set, remove and clear is copied to Target at the same
 * index and marks the palette dirty.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using PBrush = Infragistics.Portable.Graphics.Media.Brush;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// A solid paint of the chart, by its color; it converts to and from the engine's brush.
    /// </summary>
    public class Brush
    {
        public Brush()
        {
        }

        public Brush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }

        public static Brush FromBrush(PBrush brush)
        {
            return brush == null ? null : new Brush(ColorTranslator.FromHtml(brush.Color));
        }

        public static PBrush ToBrush(Brush brush)
        {
            return brush == null ? null : new PBrush { Color = ColorTranslator.ToHtml(brush.Color) };
        }

        public static implicit operator Brush(PBrush brush)
        {
            return FromBrush(brush);
        }

        public static implicit operator PBrush(Brush brush)
        {
            return ToBrush(brush);
        }
    }

    /// <summary>
    /// A palette of brushes kept in step with the engine's list (Target); it is dirty once changed.
    /// </summary>
    public class BrushCollection : ObservableCollection<Brush>
    {
        private bool _loading;

        public BrushCollection()
            : this(new Ig.BrushCollection())
        {
        }

        internal BrushCollection(Ig.BrushCollection target)
        {
            this.Target = target;
            // While loading, InsertItem skips the Target write, so the engine's own brushes are
            // not added to Target a second time.
            this._loading = true;
            foreach (PBrush brush in target)
                this.Add(Brush.FromBrush(brush));
            this._loading = false;
        }

        internal Ig.BrushCollection Target { get; private set; }

        internal bool IsDirty { get; private set; }

        /// <summary>
        /// Returns whether the two palettes hold the same colors in the same order.
        /// </summary>
        internal static bool IsSameAs(BrushCollection a, BrushCollection b)
        {
            // Two null palettes count as the same, but a null palette and a non-null one do not.
            if (a == null || b == null)
                return a == b;
            if (a.Count != b.Count)
                return false;
            for (int i = 0; i < a.Count; i++)
                if ((a[i] == null ? Color.Empty : a[i].Color) != (b[i] == null ? Color.Empty : b[i].Color))
                    return false;
            return true;
        }

        /// <summary>
        /// Returns a copy of the palette over a new engine list.
        /// </summary>
        internal BrushCollection CloneInternal()
        {
            // The parameterless constructor builds a fresh engine list, so the clone's Adds go to
            // its own Target and leave this one untouched.
            BrushCollection clone = new BrushCollection();
            foreach (Brush brush in this)
                clone.Add(brush == null ? null : new Brush(brush.Color));
            // Each Add above set IsDirty through InsertItem, so the flag is cleared here and the
            // copy starts clean.
            clone.IsDirty = false;
            return clone;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.Target.Clear();
            this.IsDirty = true;
        }

        protected override void InsertItem(int index, Brush item)
        {
            // The base list is updated first, then Target at the same index, which keeps the two
            // lists aligned position for position.
            base.InsertItem(index, item);
            if (this._loading)
                return;
            this.Target.Insert(index, Brush.ToBrush(item));
            this.IsDirty = true;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.Target.RemoveAt(index);
            this.IsDirty = true;
        }

        protected override void SetItem(int index, Brush item)
        {
            base.SetItem(index, item);
            this.Target[index] = Brush.ToBrush(item);
            this.IsDirty = true;
        }
    }
}
