namespace Infragistics.Win.UltraWinSchedule
{
	using System;
	using System.Security.Permissions;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms.Design;
	using System.Resources;
	/// <summary>
	/// A UITypeEditor class that represents a DropDownListbox based editor for time values.
	/// </summary>
	[PermissionSet( SecurityAction.LinkDemand, Name = "FullTrust" )]
	[PermissionSet( SecurityAction.InheritanceDemand, Name = "FullTrust" )]
	public class TimeUIEditorDropdown : UITypeEditor
	{		
		private IWindowsFormsEditorService edSvc = null;

		/// <summary>
		/// Initializes a new instance of <see cref="TimeUIEditorDropdown"/>
		/// </summary>
		public TimeUIEditorDropdown()
		{
		}

		/// <summary>
		/// Returns the editor style used by the <see cref="System.Drawing.Design.UITypeEditor.EditValue(System.ComponentModel.ITypeDescriptorContext,System.IServiceProvider,System.Object)"/> method. 
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
		/// <returns>A <see cref="System.Drawing.Design.UITypeEditorEditStyle"/> value that indicates the style of editor used by the <see cref="System.Drawing.Design.UITypeEditor.EditValue(System.ComponentModel.ITypeDescriptorContext,System.IServiceProvider,System.Object)"/> method. If the <see cref="System.Drawing.Design.UITypeEditor"/> does not support this method, then <see cref="System.Drawing.Design.UITypeEditor.GetEditStyle(System.ComponentModel.ITypeDescriptorContext)"/> will return <see cref="System.Drawing.Design.UITypeEditorEditStyle.None"/>.</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Edits the specified object's value using the editor style indicated by the <see cref="GetEditStyle(ITypeDescriptorContext)"/> method.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
		/// <param name="provider">An <see cref="System.IServiceProvider"/> that this editor can use to obtain services.</param>
		/// <param name="value"></param>
		/// <returns>The new value of the object.</returns>
		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			if(context != null && context.Instance != null && provider != null)
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService( typeof(System.Windows.Forms.Design.IWindowsFormsEditorService) );
				TimeTypeConverter tc = context.PropertyDescriptor.Converter as TimeTypeConverter;

				if(edSvc != null)
				{
					// A value that is not already a DateTime is replaced by the result of
					// ConvertTo.
					if( !(value is DateTime))
						value = tc.ConvertTo(value, typeof(DateTime));
					
					if( value == null )
						return null;

					// The cast assumes value is a DateTime at this point; the list preselects the
					// matching or nearest earlier half-hour entry.
					TimeEditorListBox lb = CreateListBox(context, (DateTime)value);
					
					// Blocks until the drop-down closes, either by a click or Return in the list,
					// or by the user dismissing it.
					edSvc.DropDownControl(lb);

					// WasItemClicked distinguishes an explicit pick from a dismissal, so closing
					// the drop-down without choosing leaves the value unchanged.
					if( lb.SelectedItem != null && lb.WasItemClicked )                                
						value = tc.ConvertFrom( lb.SelectedItem.ToString() );					
				}
			}
			return value;
		}

		#region Create the dropDown list box
		private TimeEditorListBox CreateListBox(ITypeDescriptorContext context, DateTime dateValue)
		{
			TimeEditorListBox listBox = null;

			// The date part is arbitrary; only the time of day matters for the list entries, which
			// run from 00:00 to 23:30 in 30-minute steps (48 items).
			DateTime startTime = new DateTime(2001, 12, 31, 0, 0, 0);
			DateTime endTime = new DateTime(2001, 12, 31, 23, 59, 0);
			
			listBox = new TimeEditorListBox(startTime, endTime, dateValue);
			// Any click closes the drop-down; the selection at that moment becomes the result.
			listBox.Click += new EventHandler( OnListClick );

			return listBox;
		}

		void OnListClick( object sender, EventArgs e)
		{
			if( edSvc != null)
			{
				edSvc.CloseDropDown();
			}
		}
		#endregion //Create the dropDown list box

		#region TimeEditorListBox
		private class TimeEditorListBox : ListBox
		{			
            private static double minuteIncrement = 30;	
            private bool wasItemClicked = false;

			public bool WasItemClicked
			{
				get
				{
					return this.wasItemClicked;
				}					
			}
			
			/// <summary>
			/// Guards OnClick so that setting SelectedIndex while the list is filled does not count
			/// as a user pick.
			/// </summary>
			private bool populating = false;
			internal TimeEditorListBox( DateTime startTime, DateTime endTime, DateTime startValue )
			{
				this.BorderStyle = BorderStyle.None;
				this.Visible = true; 
				DateTime value = startTime;
				this.PopulateTimes(value, endTime, startValue);
			}

            private void PopulateTimes(DateTime startTime, DateTime endTime, DateTime startValue)
			{
				this.populating = true;

				System.DateTime time = startTime;

                int selectedItemIdx = -1;

				// Inclusive end bound; with a 23:59 end and 30-minute steps the last entry is
				// 23:30.
				while(time <= endTime)
				{
					// An exact match selects that entry; otherwise the first entry later than
					// startValue selects the entry before it, e.g. 09:10 selects 09:00. If
					// startValue is after the last entry, nothing is selected and the index stays
					// -1.
					if(selectedItemIdx < 0 && time == startValue)
						selectedItemIdx = this.Items.Count;				
					else if( selectedItemIdx<0 && time > startValue)
						selectedItemIdx = Math.Max(0, this.Items.Count - 1);
			
					this.Items.Add( time.ToString("t") );
					time = time.AddMinutes( TimeEditorListBox.minuteIncrement );
				}

				this.SelectedIndex = selectedItemIdx;
				this.populating = false;
			}

            protected override bool IsInputKey(Keys keyData)
			{
				// Treating Return as an input key lets OnKeyDown see it instead of the dialog
				// handling it.
				if( keyData == System.Windows.Forms.Keys.Return )
				{
					this.wasItemClicked = true;					
					return true;
				}
				else
					return base.IsInputKey( keyData );				
			}

            protected override void OnKeyDown(KeyEventArgs e)
			{
                if (e.KeyCode == Keys.Return)
				{
					this.wasItemClicked = true;
					// Routes Return through OnClick so the Click handler closes the drop-down
					// exactly as a mouse click would.
					this.OnClick(EventArgs.Empty);
				}
				else
				{
					base.OnKeyDown (e);
				}
			}
			
            protected override void OnClick(EventArgs e)
			{				
				if(!this.populating)
					this.wasItemClicked = true;
			
				base.OnClick (e);
			}
		}
		#endregion //TimeEditorListBox
	}
}
