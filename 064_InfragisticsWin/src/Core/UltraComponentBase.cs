using System;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>Event data of a property change: the chain of changes that led to it.</summary>
	public class PropertyChangedEventArgs : EventArgs
	{
		private readonly PropChangeInfo changeInfo;

		public PropertyChangedEventArgs(PropChangeInfo changeInfo)
		{
			this.changeInfo = changeInfo;
		}

		/// <summary>The change.</summary>
		public PropChangeInfo ChangeInfo
		{
			get { return this.changeInfo; }
		}
	}

	/// <summary>Handles a property change.</summary>
	public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

	/// <summary>The base of the non-visual components: a component that reports its property changes.</summary>
	public abstract partial class UltraComponentBase : Component
	{
		/// <summary>Raised after a property of the component changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Raises PropertyChanged.</summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, e);
		}

		/// <summary>Reports a change of the property <paramref name="propId"/>.</summary>
		protected void NotifyPropChange(Enum propId)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, propId, null)));
		}
	}
}
