// Stand-in for the outside scroll bar library's look (Infragistics.Win.UltraWinScrollBar, a namespace no part
// declares) as 058's UltraCalendarLook holds it: a sub-object bound to the look's appearances collection that
// says whether it holds settings, resets, and saves and loads itself. It draws no scroll bar.
using System;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinScrollBar
{
	[Serializable]
	public class ScrollBarLook : SubObjectBase, ISerializable
	{
		private AppearancesCollection appearances;

		public ScrollBarLook(AppearancesCollection appearances)
		{
			this.appearances = appearances;
		}

		protected ScrollBarLook(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name == "Tag")
					this.DeserializeTag(entry);
			}
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.SerializeTag(info);
		}

		/// <summary>The appearances collection the look's appearances are kept in.</summary>
		public AppearancesCollection Appearances
		{
			get { return this.appearances; }
		}

		public void InitializeAppearances(AppearancesCollection appearances)
		{
			this.appearances = appearances;
		}

		public bool ShouldSerialize()
		{
			return this.ShouldSerializeTag();
		}

		public void Reset()
		{
			this.ResetTag();
		}
	}
}
