// Stand-in for the grid's calculation references (namespace Infragistics.Win.UltraWinGrid), part of the grid
// engine that no part holds: the band, summary and summary-value references and the row iterator that the grid
// fragments (030, 053) call.
using System;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Base of the grid's references.</summary>
	public abstract class UltraGridRefBase : IUltraCalcReference
	{
		/// <summary>True when the reference is this one or lies inside it.</summary>
		public virtual bool ContainsReference( IUltraCalcReference reference )
		{
			return this == reference;
		}
	}

	/// <summary>The reference of a band: holds every reference of its columns and summaries.</summary>
	internal class BandReference : UltraGridRefBase
	{
		internal BandReference( UltraGridBand band ) { this.Band = band; }

		internal UltraGridBand Band { get; private set; }

		public override bool ContainsReference( IUltraCalcReference reference )
		{
			SummaryValueReference summary = reference as SummaryValueReference;
			return base.ContainsReference( reference ) || ( null != summary && summary.SummaryValue.Rows.Band == this.Band );
		}
	}

	/// <summary>The reference of a summary: holds the summary's values over every rows collection.</summary>
	internal class SummarySettingsReference : UltraGridRefBase
	{
		internal SummarySettingsReference( SummarySettings summary ) { this.Summary = summary; }

		internal SummarySettings Summary { get; private set; }

		public override bool ContainsReference( IUltraCalcReference reference )
		{
			SummaryValueReference summary = reference as SummaryValueReference;
			return base.ContainsReference( reference ) || ( null != summary && summary.SummaryValue.SummarySettings == this.Summary );
		}
	}

	/// <summary>The reference of one summary value.</summary>
	internal class SummaryValueReference : UltraGridRefBase
	{
		internal SummaryValueReference( SummaryValue summaryValue ) { this.SummaryValue = summaryValue; }

		internal SummaryValue SummaryValue { get; private set; }
	}

	/// <summary>Walks the rows collections of the band a reference belongs to.</summary>
	internal class RefRowIterator
	{
		private readonly List<RowsCollection> rowsCollections = new List<RowsCollection>( );
		private int index = -1;

		private RefRowIterator( UltraGridLayout layout, UltraGridBand band )
		{
			this.IsCalcDeferredSummary = layout.SummaryCalculationsDeferred;
			this.Add( layout.Rows, band );
		}

		private void Add( RowsCollection rows, UltraGridBand band )
		{
			if ( null == band || rows.Band == band )
				this.rowsCollections.Add( rows );
			foreach ( UltraGridRow row in rows )
			{
				if ( row.HasChildRows )
					this.Add( row.ChildRows, band );
			}
		}

		/// <summary>An iterator over the rows collections that the reference (in the scope given) covers.</summary>
		internal static RefRowIterator CreateRowIterator( UltraGridLayout layout, RefParser scopeRP, UltraGridRefBase reference )
		{
			UltraGridBand band = null;
			if ( reference is SummarySettingsReference )
				band = ( (SummarySettingsReference)reference ).Summary.Band;
			else if ( reference is BandReference )
				band = ( (BandReference)reference ).Band;
			return new RefRowIterator( layout, band );
		}

		/// <summary>True when summaries are calculated only for the rows on screen.</summary>
		internal bool IsCalcDeferredSummary { get; private set; }

		internal RowsCollection CurrentRowsCollection { get { return this.rowsCollections[this.index]; } }

		internal bool MoveNext( )
		{
			if ( this.index < this.rowsCollections.Count )
				this.index++;
			return this.index < this.rowsCollections.Count;
		}

		internal void Reset( ) { this.index = -1; }
	}

	internal static class RefUtils
	{
		/// <summary>The culture that reference names are compared in.</summary>
		internal static readonly CultureInfo UltraCalcCulture = CultureInfo.InvariantCulture;

		internal static UltraGridRefBase GetSummaryValueReference( RowsCollection rows, SummarySettings summary )
		{
			return rows.SummaryValues[summary].CalcReference;
		}
	}
}
