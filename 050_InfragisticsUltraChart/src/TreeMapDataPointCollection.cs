using System;
using System.Collections;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart
{
	namespace Data
	{
		namespace Series
		{

			/// <summary>
			/// A related collection of tree map data points. Common data point properties must be
			/// the same across a single series.
			/// </summary>


			public class TreeMapDataPointCollection : DataPointCollection
			{
                /// <summary>
                /// Retrieves the xydata points as an array of TreeMapDataPoint elements.
                /// </summary>
                /// <returns></returns>
                public virtual TreeMapDataPoint[] ToArray()
				{
					// The array is sized from Count at call time, so it is a snapshot; later adds
					// or removals do not change it.
					TreeMapDataPoint[] points = new TreeMapDataPoint[Count];
					CopyTo(points,0);
					return points;
				}

                /// <summary>
                /// Adds the array of data points to the collection.
                /// </summary>
                /// <param name="points"></param>
                public virtual void AddRange(TreeMapDataPoint[] points)
				{
					// Points are added one at a time through Add, so each goes through AddPoint
					// just as a single add would. A null array throws before anything is added.
					foreach (TreeMapDataPoint p in points)
					{
						this.Add(p);
					}
				}

                /// <summary>
                /// Checks to see if the collection contains the specified TreeMapDataPoint element.
                /// </summary>
                /// <param name="point"></param>
                /// <returns></returns>
                public virtual bool Contains(TreeMapDataPoint point)
				{
					// Tests the underlying list directly, with no AddPoint-side handling involved.
					return List.Contains(point);
				}

                /// <summary>
                /// Initializes a new instance of the TreeMapDataPointCollection class.
                /// </summary>
                public TreeMapDataPointCollection() : this((IChartComponent)null)
				{}

                /// <summary>
                /// Initializes a new instance of the TreeMapDataPointCollection class.
                /// </summary>
                /// <param name="chartComponent"></param>
                public TreeMapDataPointCollection(IChartComponent chartComponent) : base(chartComponent)
				{}

				/// <summary>
				/// Gets/Sets an item in the collection.
				/// </summary>
				public TreeMapDataPoint this[int index]
				{
					get
					{
                        // The "as" cast yields null rather than throwing if the list holds an
                        // element of another type.
                        return this.List[index] as TreeMapDataPoint;
					}
					set
					{
						// Writes straight to the list, bypassing AddPoint.
						this.List[index] = value;
					}
				}

                /// <summary>
                /// Adds an item to the collection.
                /// </summary>
                /// <param name="point"></param>
                /// <returns></returns>
                public int Add(TreeMapDataPoint point)
				{
                    return this.AddPoint(point);
				}

				/// <summary>
				/// Implements the ICloneable interface.
				/// </summary>
                protected override DataPointCollection OnClone()
				{
					// The untyped clone hook forwards to the typed Clone so both return the same
					// deep copy.
					return Clone();
				}

				/// <summary>
				/// Implements the ICloneable interface (typed).
				/// </summary>
                public TreeMapDataPointCollection Clone()
				{
					// The copy is built with no chart component, so it is detached until one is
					// assigned.
					TreeMapDataPointCollection c = new TreeMapDataPointCollection();
					for (int i = 0; i < Count; i++)
					{
                        // Each point is cloned, so editing the copy leaves this collection's
                        // points untouched.
                        c.Add(this[i].Clone());
						}
					return c;
				}

				/// <summary>
				/// Gets performed when a new item is added to the list.
				/// </summary>
				protected override object OnAddNew()
				{
                    // Add returns the new index, which is used to read the point back so the
                    // caller gets the stored instance.
                    return this[Add(new TreeMapDataPoint())];
				}

                /// <summary>
                /// Sorts the TreeMapDataPoint elements in the collection based upon the SizeValue
                /// </summary>
				public virtual void Sort()
				{
                    // Ascending by SizeValue; for sizes 5, 2, 9 the order becomes 2, 5, 9. Call
                    // Reverse afterwards for descending.
                    List.Sort( new TreeMapDataPointCollection.ValueComparer() );
				}

                /// <summary>
                /// Reverses the TreeMapDataPoint elements in the collection.
                /// </summary>
                public virtual void Reverse()
				{
                    List.Reverse();
				}

                /// <summary>
                /// Comparer class which can be used to sort the underlying data point 
                /// collection on the Size Value. Here We sort in ascending order
                /// </summary>
                internal class ValueComparer : IComparer
				{
					#region IComparer Members

                    /// <summary>
                    /// Same reference, including two nulls, compares equal; a null or non-tree-map
                    /// element against anything else also returns 0, so such elements are treated
                    /// as ties rather than failing the sort.
                    /// </summary>
                    int IComparer.Compare(object a, object b)
					{
                        TreeMapDataPoint x = a as TreeMapDataPoint;
                        TreeMapDataPoint y = b as TreeMapDataPoint;

						if ( (object)x == (object)y )
							return 0;

						if ( x != null && y != null )
							return x.SizeValue.CompareTo(y.SizeValue);

						return 0;
					}

					#endregion
				}
            }

		}
	}
}
