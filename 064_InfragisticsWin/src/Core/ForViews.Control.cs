using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win
{
	// The control members that the schedule views (058) call and override.
	public abstract partial class UltraControlBase
	{
		private static bool gesturesEnabled = true;
		private int updateCount;
		private float zoomFactor = 1f;

		/// <summary>Whether controls whose own setting is Default take touch gestures.</summary>
		[Browsable(false)]
		public static bool GesturesEnabled
		{
			get { return gesturesEnabled; }
			set { gesturesEnabled = value; }
		}

		/// <summary>True between <see cref="BeginUpdate"/> and the matching <see cref="EndUpdate()"/>: the control's layouts wait for the end.</summary>
		[Browsable(false)]
		public bool IsUpdating
		{
			get { return this.updateCount > 0; }
		}

		/// <summary>Holds back the control's layouts until <see cref="EndUpdate()"/>.</summary>
		public void BeginUpdate()
		{
			this.updateCount++;
		}

		/// <summary>Ends a <see cref="BeginUpdate"/> and repaints the control.</summary>
		public void EndUpdate()
		{
			this.EndUpdate(true);
		}

		/// <summary>Ends a <see cref="BeginUpdate"/>; the control repaints when the last one ends and <paramref name="invalidate"/>.</summary>
		public virtual void EndUpdate(bool invalidate)
		{
			if (this.updateCount > 0)
				this.updateCount--;
			if (this.updateCount == 0 && invalidate)
				this.Invalidate();
		}

		/// <summary>The factor the control's elements are drawn larger by (1 draws them at their size).</summary>
		[DefaultValue(1f)]
		public float ZoomFactor
		{
			get { return this.zoomFactor; }
			set
			{
				if (value <= 0f)
					throw new ArgumentOutOfRangeException("value");
				if (this.zoomFactor == value)
					return;
				this.zoomFactor = value;
				ControlUIElementBase element = this.ControlUIElement;
				if (element != null)
					element.DirtyChildElements(true);
			}
		}
	}

	public static partial class Utilities
	{
		/// <summary><paramref name="rect"/> scaled by <paramref name="zoomFactor"/>, truncated when <paramref name="returnIntegralResult"/>.</summary>
		public static Rectangle GetRectangleForZoomFactor(Rectangle rect, float zoomFactor, bool returnIntegralResult)
		{
			if (zoomFactor == 1f)
				return rect;
			return new Rectangle(GetZoomedValue(rect.X, zoomFactor, returnIntegralResult), GetZoomedValue(rect.Y, zoomFactor, returnIntegralResult),
				GetZoomedValue(rect.Width, zoomFactor, returnIntegralResult), GetZoomedValue(rect.Height, zoomFactor, returnIntegralResult));
		}

		/// <summary>
		/// A new font, <paramref name="font"/> scaled by <paramref name="zoomFactor"/>; <paramref name="font"/> is
		/// disposed when <paramref name="disposeFont"/>.
		/// </summary>
		public static Font GetFontForZoomFactor(Font font, float zoomFactor, bool disposeFont)
		{
			Font zoomed = new Font(font.FontFamily, font.SizeInPoints * zoomFactor, font.Style, GraphicsUnit.Point);
			if (disposeFont)
				font.Dispose();
			return zoomed;
		}
	}
}

namespace Infragistics.Win
{
	public abstract partial class UltraControlBase
	{
		/// <summary>
		/// The accessible object of an element (with the objects it relates to): an accessible object class nested
		/// in the element's class whose constructor takes the related objects; null when there is none.
		/// </summary>
		protected internal virtual System.Windows.Forms.AccessibleObject CreateAccessibilityInstance(params object[] relatedObjects)
		{
			if (relatedObjects == null || relatedObjects.Length == 0 || relatedObjects[0] == null)
				return null;
			Type[] argumentTypes = Array.ConvertAll(relatedObjects, o => o == null ? typeof(object) : o.GetType());
			for (Type owner = relatedObjects[0].GetType(); owner != null && owner != typeof(object); owner = owner.BaseType)
			{
				foreach (Type nested in owner.GetNestedTypes(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
				{
					if (nested.IsAbstract || !typeof(System.Windows.Forms.AccessibleObject).IsAssignableFrom(nested))
						continue;
					System.Reflection.ConstructorInfo constructor = nested.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, argumentTypes, null);
					if (constructor != null)
						return (System.Windows.Forms.AccessibleObject)constructor.Invoke(relatedObjects);
				}
			}
			return null;
		}
	}

	public static partial class Utilities
	{
		/// <summary><paramref name="rect"/> scaled by the zoom factor of <paramref name="control"/>.</summary>
		public static Rectangle GetRectangleForZoomFactor(Rectangle rect, UltraControlBase control, bool returnIntegralResult)
		{
			return GetRectangleForZoomFactor(rect, control == null ? 1f : control.ZoomFactor, returnIntegralResult);
		}
	}
}
