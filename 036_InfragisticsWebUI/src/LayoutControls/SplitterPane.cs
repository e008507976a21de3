using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using Infragistics.Web.UI;
using System.Globalization;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents a pane that is contained within a <see cref="SplitterPaneCollection"/>.
	/// </summary>
	/// <seealso cref="LayoutPane"/>
	/// <seealso cref="ContentPane"/>
	public class SplitterPane : ContentPane
	{

		/// <summary>
		/// Size of the SplitterPane without units
		/// </summary>
		internal string InitialSize = string.Empty;

		/// <summary>
		/// Sent to the client as "margin" only when greater than zero, so zero or a negative value
		/// leaves it out.
		/// </summary>
		internal int MarginFlag;



		#region Visible Hidden Properties
		/// <summary>
		/// <p class="body">Returns or sets a value indicating whether the SplitterPane and its
		/// child controls are visible on the page. The default value is true.</p>
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		#endregion // Visible Hidden Properties

		#region CssClass

		/// <summary>
		/// Returns or sets a value indicating the css class of the pane. 
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterPane_P_CssClass")]
		public string CssClass
		{
			get
			{
				return base.CssClass;
			}
			set
			{
				base.CssClass = value;
			}
		}

		#endregion //CssClass

		#region Layout Properties

		#region Collapsed
		/// <summary>
		/// <p class="body">Returns or sets a value indicating whether the pane should be initially collapsed.</p>
		///	</summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_SplitterPane_P_Collapsed")]
		public bool Collapsed
		{
			get
			{
				// Slots 5 to 10 are this class's stored properties, following the base pane's
				// slots. PropCount (11) must cover the highest slot used.
				return GetValue<bool>(5, false);
			}

			set
			{
				this.SetValue(5, value);
			}
		}
		#endregion //Collapsed

		#region CollapsedDirection
		/// <summary>
		/// <p class="body">Returns or indicates the direction in which the pane can be collapsed.</p> 
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(CollapseDirection.None)]
		[LocalizedDescription("LD_SplitterPane_P_CollapsedDirection")]
		public CollapseDirection CollapsedDirection
		{
			get
			{
				// Stored as an int, so 0 reads back as CollapseDirection.None, which matches the
				// DefaultValue.
				return (CollapseDirection)GetValue<int>(6, 0);
			}

			set
			{
				this.SetValue(6, value);
			}
		}
		#endregion //CollapsedDirection

		#region Locked

		/// <summary>
		/// <p class="body">Returns or sets a value indicating whether the pane is locked, and the user cannot resize it by dragging splitter bar.</p>
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterPane_P_Locked")]
		[DefaultValue(false)]
		public bool Locked
		{
			get
			{
				return GetValue<bool>(7, false);
			}
			
			set
			{
				this.SetValue(7, value);
			}
		}

		#endregion // Locked

		#region MaxSize

		/// <summary>
		/// <p class="body">Returns or sets the maximum size of the pane.</p>
		/// </summary>
		/// <exception cref="System.ArgumentException">Thrown in the value is not in pixels or percentage</exception>
		/// <exception cref="System.ArgumentException">Thrown if size is negative</exception>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterPane_P_MaxSize")]
		[DefaultValue(typeof(Unit), "")]
		public Unit MaxSize
		{
			get
			{
				// The value is stored as an invariant-culture string, so "50%" or "200px"
				// round-trips the same whatever the server culture.
				return GetValue(8, Unit.Empty, false);
			}
			set
			{
				// Empty clears the limit and skips validation. Only non-empty values are checked
				// for sign and unit type.
				if (!value.IsEmpty)
				{
					string exceptionMessage;

					// Thow an argument exception if the value is negative						
					if (value.Value < 0)
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_MaxSizeNegativeException");

						// The built-in text is the fallback for when the localized resource is
						// missing or empty, so the exception always carries a message.
						if (null == exceptionMessage || exceptionMessage.Length == 0)
							exceptionMessage = "SplitterPane.MaxSize property can not be set to negative value";

						throw new ArgumentException(exceptionMessage);
					}
					// Only UnitType.Pixel and UnitType.Percentage arae allowed

					if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_MaxSizeUnitException");

						if (null == exceptionMessage || exceptionMessage.Length == 0)
							exceptionMessage = "SplitterPane.MaxSize property can be set only to UnitType Pixel or Percentage";

						throw new ArgumentException(exceptionMessage);
					}

				}

				SetValue(8,
					value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture));
			}
		}

		#endregion // MaxSize

		#region MinSize

		/// <summary>
		/// <p class="body">Returns or sets the minimum size of the pane.</p> 
		/// </summary>
		/// <exception cref="System.ArgumentException">Thrown in the value is not in pixels or percentage</exception>
		/// <exception cref="System.ArgumentException">Thrown if size is negative</exception>
		[DefaultValue(typeof(Unit), "10px")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterPane_P_MinSize")]
		public Unit MinSize
		{
			get
			{
				// When nothing is stored, 10px is returned. This must stay in step with the
				// DefaultValue attribute "10px", or the designer will persist values wrongly.
				return GetValue(9, Unit.Pixel(10), false);
			}

			set
			{
				if (!value.IsEmpty)
				{
					string exceptionMessage;

					// Thow an argument exception if the value is negative
					if (value.Value < 0)
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_MinSizeNegativeException");

						if (null == exceptionMessage || exceptionMessage.Length == 0)
							exceptionMessage = "SplitterPane.MinSize property can not be set to negative value";

						throw new ArgumentException(exceptionMessage);
					}
					// Only UnitType.Pixel and UnitType.Percentage are allowed

					if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_MinSizeUnitException");

						if (null == exceptionMessage || exceptionMessage.Length == 0)
							exceptionMessage = "SplitterPane.MinSize property can be set only to UnitType Pixel or Percentage";

						throw new ArgumentException(exceptionMessage);
					}

				}

				// An empty unit is stored as an empty string, which makes the getter fall back to
				// 10px rather than to no minimum.
				SetValue(9,
					value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture));
			}
		}

		#endregion // MinSize

		#region Size

		/// <summary>
		/// <p class="body">Returns or sets the size of the pane.</p> 
		/// </summary>
		/// <exception cref="System.ArgumentException">Thrown in the value is not in pixels or percentage</exception>
		/// <exception cref="System.ArgumentException">Thrown if size is negative</exception>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterPane_P_Size")]
		[DefaultValue(typeof(Unit), "")]
		public Unit Size
		{
			get
			{
				return GetValue(10, Unit.Empty, false);
			}

			set
			{
				// This uses the same checks as MaxSize and MinSize: negatives throw, and only
				// pixels or percent are allowed. 0px is accepted.
				if (!value.IsEmpty)
				{
					string exceptionMessage;

					// Thow an argument exception if the value is negative
					if (value.Value < 0)
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_SizeNegativeException");

						if (null == exceptionMessage || exceptionMessage.Length == 0)
							exceptionMessage = "SplitterPane.Size property can not be set to negative value";

						throw new ArgumentException(exceptionMessage);
					}
					// Only UnitType.Pixel and UnitType.Percentage are allowed

					if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						exceptionMessage = SR.GetString("LS_SplitterPane_SizeUnitException");

						if (null == exceptionMessage || exceptionMessage.Length == 0)
							exceptionMessage = "SplitterPane.Size property can be set only to UnitType Pixel or Percentage";

						throw new ArgumentException(exceptionMessage);
					}
				}

				SetValue(10,
					value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture));
			}
		}

		#endregion // Size

		#endregion //Layout Properties

		#region Base Class Overrides

		#region PropCount

		/// <summary>
		/// Overridden. Returns the number of properties to be serialized.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				// This is the count of serialized slots, 0 to 10. It must grow if a new SetValue
				// index beyond 10 is added.
				return 11;
			}
		}
		#endregion //PropCount

		#region SaveClientProperties

		/// <summary>
		/// Write all property changes to the client.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// output metadata properties that are not exposed by the object model
			if (InitialSize.Length > 0)
			{
				// "size" and "margin" are written only when set, so the client sees them as absent
				// rather than empty or zero.
				this.WriteClientOnlyProperty("size", this.InitialSize);
			}

			if (MarginFlag > 0)
			{
				this.WriteClientOnlyProperty("margin", MarginFlag);
			}

			// The base call comes after the client-only values, so the regular properties follow
			// them in the output.
			base.SaveClientProperties();
		}

		#endregion //SaveClientProperties

		#endregion //Base Class Overrides
	}
}
