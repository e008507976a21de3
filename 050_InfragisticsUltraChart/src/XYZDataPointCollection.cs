using System;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart
{
	namespace Data
	{
		namespace Series
		{

			/// <summary>
			/// A related collection of data points. Common data point properties must be
			/// the same across a single series.
			/// </summary>
			public class XYZDataPointCollection : DataPointCollection
			{
                /// <summary>
                /// Initializes a new instance of the XYZDataPointCollection class.
                /// </summary>
                public XYZDataPointCollection() : this((IChartComponent)null)
				{}

                /// <summary>
                /// Initializes a new instance of the XYZDataPointCollection class.
                /// </summary>
                /// <param name="component"></param>
                public XYZDataPointCollection(IChartComponent component) : base(component)
				{}

                /// <summary>
                /// Retrieves the XYZDataPoint at the specified position in the collection.
                /// </summary>
                public XYZDataPoint
                this[int index]
				{
					get
					{
                        // A non-XYZ element reads back as null rather than causing a cast
                        // exception.
                        return this.List[index] as XYZDataPoint;
					}
					set
					{
						this.List[index] = value;
					}
				}

                /// <summary>
                /// Adds the XYZDataPoint to the collection.
                /// </summary>
                /// <param name="point"></param>
                /// <returns></returns>
                public int Add(XYZDataPoint point)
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
                public XYZDataPointCollection Clone()
				{
					// The clone starts with no chart component attached.
					XYZDataPointCollection c = new XYZDataPointCollection();
					for (int i = 0; i < Count; i++)
					{
                        // Clones through ICloneable and casts back, so a point whose clone is not
                        // an XYZDataPoint is added as null.
                        c.Add((this[i] as ICloneable).Clone() as XYZDataPoint);
                    }
					return c;
				}

				/// <summary>
				/// Gets performed when a new item is added to the list.
				/// </summary>
				protected override object OnAddNew()
				{
                    // The index returned by Add is used to fetch the stored point back.
                    return this[Add(new XYZDataPoint())];
				}
			}
		}
	}
}
