/*
 * Holds the snackbar's settings as change-tracked properties: open state, display time, keep-open
 * flag, action text and an action event reference. Each setter stores the value and calls
 * MarkDirty with the property name, which matches the keys used in WebSnackbarDescriptionMetadata.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Utility;
using Infragistics.Controls;

namespace Infragistics.Win.Description {

	[DontHide, DontObfuscate]
	public class WebSnackbarDescription : Description
	{
		#region Members
		bool _open;
		double _displayTime;
		bool _keepOpen;
		string _actionText;
		string _action;

		#endregion

		#region Properties
		public virtual string Type
		{
			get
			{
	            return "WebSnackbar";
			}
		}

		#endregion

		#region Public Properties~

		[ClientName("open")]
		public bool Open
		{
			get
			{
	            return this._open;
			}
			set 
			{
	            this._open = value;
				MarkDirty("Open");
			}
		}

		[ClientName("displayTime")]
		public double DisplayTime
		{
			get
			{
	            return this._displayTime;
			}
			set 
			{
	            this._displayTime = value;
				MarkDirty("DisplayTime");
			}
		}

		[ClientName("keepOpen")]
		public bool KeepOpen
		{
			get
			{
	            return this._keepOpen;
			}
			set 
			{
	            this._keepOpen = value;
				MarkDirty("KeepOpen");
			}
		}

		[ClientName("actionText")]
		public string ActionText
		{
			get
			{
	            return this._actionText;
			}
			set 
			{
	            this._actionText = value;
				MarkDirty("ActionText");
			}
		}

		/// <summary>
		/// Backed by _action. Its metadata tag is "EventRef::action", and the snackbar metadata
		/// registers the void event-args metadata alongside it.
		/// </summary>
		[NativeProperty, ClientName("actionRef")]
		public string ActionRef
		{
			get
			{
	            return this._action;
			}
			set 
			{
	            this._action = value;
				MarkDirty("ActionRef");
			}
		}
		#endregion
	}
}
