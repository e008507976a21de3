using System;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart {
	namespace Data {
		namespace Series {

			/// <summary>
			/// A related collection of data points. Common data point properties must be
			/// the same across a single series.
			/// </summary>
			public class XYDataPointCollection : DataPointCollection  {
                /// <summary>
                /// Initializes a new instance of the XYDataPointCollection class.
                /// </summary>
                public XYDataPointCollection() : this((IChartComponent)null)
				{}

                /// <summary>
                /// Initializes a new instance of the XYDataPointCollection class.
                /// </summary>
                /// <param name="component"></param>
                public XYDataPointCollection(IChartComponent component) : base(component)
				{}

                /// <summary>
                /// Gets or sets the XYDataPoint within the collection.
                /// </summary>
                public XYDataPoint this[int index] {
					get {
                        // Returns null instead of throwing when the stored element is not an
                        // XYDataPoint.
                        return this.List[index] as XYDataPoint;
					}
					set {
						this.List[index] = value;
					}
				}

                /// <summary>
                /// Adds the specified data point within the collection.
                /// </summary>
                /// <param name="point"></param>
                /// <returns></returns>
                public int Add(XYDataPoint point)
				{
                    return this.AddPoint(point);
				}

                /// <summary>
				/// Implements the ICloneable interface.
				/// </summary>
                protected override DataPointCollection OnClone()
				{
					// Routes the base clone request to the typed Clone below.
					return Clone();
				}

				/// <summary>
				/// Implements the ICloneable interface (typed).
				/// </summary>
                public XYDataPointCollection Clone()
				{
					// The copy has no chart component until one is assigned.
					XYDataPointCollection c = new XYDataPointCollection();
					for (int i=0;i<Count;i++)
					{
                        // Points are cloned one by one, so the copy shares no point instances with
                        // this collection.
                        c.Add(this[i].Clone());
					}
					return c;
				}

				/// <summary>
				/// Gets performed when a new item is added to the list.
				/// </summary>
				protected override object OnAddNew()
				{
                    // Reads back the point through the index Add returned, so the caller gets the
                    // element actually stored.
                    return this[Add(new XYDataPoint())];
				}
			}
		}
	}
}
