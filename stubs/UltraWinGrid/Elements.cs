// Stand-in for the grid control (namespace Infragistics.Win.UltraWinGrid), whose engine no part holds: the style
// resolution helpers, the elements around the card labels and the row-layout containers, as far as part 053
// calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>What is asked of an appearance resolution: the properties still to resolve and the role to ask.</summary>
	internal struct ResolveAppearanceContext
	{
		public Type ObjectType;
		public AppearancePropFlags UnresolvedProps;
		public UIRole Role;
		public ResolutionOrderInfo ResolutionOrder;

		public ResolveAppearanceContext( Type objectType, AppearancePropFlags requestedProps )
		{
			this.ObjectType = objectType;
			this.UnresolvedProps = requestedProps;
			this.Role = null;
			this.ResolutionOrder = ResolutionOrderInfo.ControlOnly;
		}
	}

	/// <summary>Resolves the grid's styled values: the roles of its elements and the border styles of its bands.</summary>
	internal static class StyleUtils
	{
		internal enum Role { Row, Cell, FilterOperator, SpecialRowSeparator, CardLabelArea }

		internal enum CachedProperty
		{
			BorderStyleTemplateAddRow, BorderStyleFilterRow, BorderStyleFilterCell, BorderStyleFilterOperator, BorderStyleSpecialRowSeparator
		}

		private static readonly Dictionary<Role, UIRole> roles = new Dictionary<Role, UIRole>( );

		internal static UIRole GetRole( UltraGridBand band, Role role )
		{
			UIRole uiRole;
			if ( !roles.TryGetValue( role, out uiRole ) )
				roles[role] = uiRole = new UIRole( "Grid" + role );
			return uiRole;
		}

		internal static UIRole GetRole( UltraGridBand band, Role role, out ResolutionOrderInfo order )
		{
			order = ResolutionOrderInfo.ControlOnly;
			return GetRole( band, role );
		}

		/// <summary>The band keeps no cache here: every value is resolved anew.</summary>
		internal static bool GetCachedPropertyVal( UltraGridBand band, CachedProperty property, out object value )
		{
			value = null;
			return false;
		}

		/// <summary>The border style set, or the fallback while it is Default.</summary>
		internal static object CacheBorderStylePropertyValue( UltraGridBand band, CachedProperty property, Role role,
			UIElementBorderStyle borderStyle, UIElementBorderStyle fallback )
		{
			return UIElementBorderStyle.Default == borderStyle ? fallback : borderStyle;
		}
	}

	/// <summary>The main element of the grid.</summary>
	internal class UltraGridUIElement : ControlUIElementBase
	{
		internal UltraGridUIElement( UltraGridBase grid ) : base( grid, null ) { }
	}

	/// <summary>The area where a row scroll region and a column scroll region meet.</summary>
	public class RowColRegionIntersectionUIElement : UIElement
	{
		public RowColRegionIntersectionUIElement( UIElement parent, RowScrollRegion rowScrollRegion, ColScrollRegion colScrollRegion )
			: base( parent )
		{
			this.RowScrollRegion = rowScrollRegion;
			this.ColScrollRegion = colScrollRegion;
		}

		public RowScrollRegion RowScrollRegion { get; private set; }
		public ColScrollRegion ColScrollRegion { get; private set; }

		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( null != type && type.IsInstanceOfType( this.RowScrollRegion ) )
				return this.RowScrollRegion;
			if ( null != type && type.IsInstanceOfType( this.ColScrollRegion ) )
				return this.ColScrollRegion;
			return base.GetContext( type, checkParentElementContexts );
		}
	}

	/// <summary>The area that shows a band's rows as cards.</summary>
	public class CardAreaUIElement : UIElement
	{
		private AccessibleObject scrollbarAccessibilityObject;

		public CardAreaUIElement( UIElement parent, UltraGridBand band ) : base( parent )
		{
			this.Band = band;
		}

		public UltraGridBand Band { get; private set; }
		internal bool VariableHeight { get { return CardStyle.VariableHeight == this.Band.CardSettings.StyleResolved; } }

		internal AccessibleObject ScrollbarAccessibilityObject
		{
			get
			{
				if ( null == this.scrollbarAccessibilityObject )
					this.scrollbarAccessibilityObject = new AccessibleObject( );
				return this.scrollbarAccessibilityObject;
			}
		}
	}

	/// <summary>Base of the elements that show a row.</summary>
	public abstract class RowUIElementBase : UIElement
	{
		protected RowUIElementBase( UIElement parent, UltraGridRow row ) : base( parent )
		{
			this.Row = row;
		}

		public UltraGridRow Row { get; private set; }

		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( null != type && type.IsInstanceOfType( this.Row ) )
				return this.Row;
			return base.GetContext( type, checkParentElementContexts );
		}
	}

	/// <summary>The element that shows a header.</summary>
	public class HeaderUIElement : UIElement
	{
		public HeaderUIElement( UIElement parent ) : base( parent ) { }

		public HeaderBase Header { get; private set; }

		internal HeaderStyle HeaderStyle { get { return HeaderStyle.Standard; } }

		internal void InitializeHeader( HeaderBase header )
		{
			this.Header = header;
			this.PrimaryContext = header;
		}

		/// <summary>The item that clicking the element selects: the header.</summary>
		public override ISelectableItem SelectableItem { get { return this.Header as ISelectableItem; } }
	}

	/// <summary>The headers of a band.</summary>
	public class HeadersCollection
	{
		/// <summary>The accessible object of a band's column headers.</summary>
		internal class HeadersAccessibleObject : AccessibleObject
		{
			private readonly UltraGridBand band;

			internal HeadersAccessibleObject( UltraGridBand band ) { this.band = band; }

			public override string Name { get { return this.band.Key; } }
			public override AccessibleRole Role { get { return AccessibleRole.ColumnHeader; } }
		}
	}

	/// <summary>Base of the row-layout containers: the rectangle the items go into.</summary>
	internal abstract class LayoutContainerBase : ILayoutContainer
	{
		protected Rectangle rect;

		public Rectangle GetBounds( object containerContext ) { return this.rect; }

		public virtual void PositionItem( ILayoutItem item, Rectangle itemRect, object containerContext )
		{
		}
	}

	internal class LayoutContainerCellArea : LayoutContainerBase
	{
		internal static LayoutContainerCellArea CreateEmpty( ) { return new LayoutContainerCellArea( ); }
	}

	internal class LayoutContainerHeaderArea : LayoutContainerBase
	{
		internal static LayoutContainerHeaderArea CreateEmpty( ) { return new LayoutContainerHeaderArea( ); }
	}

	/// <summary>Places the card labels of a band in row-layout mode.</summary>
	internal partial class LayoutContainerCardLabelArea : LayoutContainerBase
	{
		internal static LayoutContainerCardLabelArea CreateEmpty( ) { return new LayoutContainerCardLabelArea( ); }
	}

	internal class LayoutContainerCardCellArea : LayoutContainerBase
	{
		internal static LayoutContainerCardCellArea CreateEmpty( ) { return new LayoutContainerCardCellArea( ); }
	}

	/// <summary>Measures the size the row layout takes.</summary>
	internal class LayoutContainerCalcSize : LayoutContainerBase
	{
	}
}
