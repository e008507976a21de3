#region Using directives

using System;
using Infragistics.Shared;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Design;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinTabControl;

#endregion

namespace Infragistics.Win.UltraWinGanttView
{
	/// <summary>
	/// Defines the appearance and behavior of a column displayed in the task pane on an <see cref="UltraGanttView"/> control.
	/// </summary>
	[Serializable]
	[DesignerSerializer("Infragistics.Win.Design.GanttView.TaskColumnSettingsSerializer, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[Infragistics.InfragisticsFeatureAttribute(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
	public class TaskColumnSettings : TaskFieldSettingsBase, ISerializable
	{
		#region Constructor

		/// <summary>
		/// The settings are keyed by a column key string. All own settings start at the values of
		/// their field initializers.
		/// </summary>
		internal TaskColumnSettings( string columnKey, AppearancesCollection appearances )
			: base( columnKey, appearances )
		{
		}

		/// <summary>
		/// The settings are keyed by a TaskField value, which also drives DefaultVisible. All own
		/// settings start at the values of their field initializers.
		/// </summary>
		internal TaskColumnSettings( TaskField taskField, AppearancesCollection appearances )
			: base( taskField, appearances )
		{
		}

		#endregion // Constructor

		#region Deserializing Constructor

		/// <summary>
		/// Initializes a new instance from serialized data.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> holding the serialized data.</param>
		/// <param name="context">The <see cref="StreamingContext"/> of the deserialization.</param>
		protected TaskColumnSettings( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
			// Entries are matched by name, so their order in the stream does not matter and
			// unknown names are skipped. A property that was at its default when saved has no
			// entry here. It keeps the value from its field initializer, which has already run
			// before this body.
			SerializationInfoEnumerator infoEnum = info.GetEnumerator( );
			while ( infoEnum.MoveNext( ) )
			{
				SerializationEntry entry = infoEnum.Current;
				switch ( entry.Name )
				{
					// Fields are assigned directly, not through the setters. No change
					// notification is raised, and enum values are not checked with Enum.IsDefined
					// as the setters do.
					case "CellMultiLine":
						this.cellMultiLine = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof( DefaultableBoolean ), this.cellMultiLine );
						break;
					case "Format":
						this.format = (string)Utils.DeserializeProperty( entry, typeof( string ), this.format );
						break;
					case "ImeMode":
						this.imeMode = (ImeMode)Utils.DeserializeProperty( entry, typeof( ImeMode ), this.imeMode );
						break;
					case "Text":
						this.text = Utils.DeserializeProperty( entry, typeof( string ), this.text ) as string;
						break;
					case "Visible":
						this.visible = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof( DefaultableBoolean ), this.visible );
						break;
					case "VisiblePosition":
						this.visiblePosition = (int)Utils.DeserializeProperty( entry, typeof( int ), this.visiblePosition );
						break;
					case "Width":
						this.width = (int)Utils.DeserializeProperty( entry, typeof( int ), this.width );
						break;
					case "Level":
						this.level = (int)Utils.DeserializeProperty( entry, typeof( int ), this.level );
						break;
					case "Order":
						this.order = (int)Utils.DeserializeProperty( entry, typeof( int ), this.order );
						break;
					case "Family":
						this.family = (string)Utils.DeserializeProperty( entry, typeof( string ), this.family );
						break;
				}
			}
		}

		#endregion // Deserializing Constructor

		#region Properties

			#region CellMultiLine

		/// <summary>
		/// Indicates whether the text that cannot fit on a single line within a cell is wrapped onto one or more additional lines.
		/// </summary>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription("LD_TaskColumnSettings_P_CellMultiLine")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DefaultableBoolean CellMultiLine
		{
			get
			{
				return this.cellMultiLine;
			}
			set
			{
				// The equality check comes before validation. Assigning the current value returns
				// at once, with neither the enum check nor a notification.
				if (this.cellMultiLine == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("CellMultiLine");

				this.cellMultiLine = value;
				this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.CellMultiLine);
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeCellMultiLine()
		{
			// Default is the initial value, meaning text wrapping is left to whatever resolves it
			// at a higher level. Only True or False is persisted.
			return this.cellMultiLine != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the CellMultiLine property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCellMultiLine()
		{
			this.CellMultiLine = DefaultableBoolean.Default;
		}

			#endregion CellMultiLine

			#region CellAppearance

		/// <summary>
		/// Returns or sets an <see cref="Infragistics.Win.AppearanceBase"/> instance that determines the appearance of a task cell, which intersects this column.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The <see cref="CellAppearance"/> specifies the appearance of a task cell in this column unless overridden by a <see cref="ITaskFieldSettings.Appearance"/> relative to a <see cref="Task"/> bearing the field of this column.
		/// </para>
		/// <para class="body">
		/// Similarly to <see cref="Infragistics.Win.AppearanceBase"/> the <see cref="Infragistics.Win.AppearanceBase"/> provides additional flexibility by allowing individual properties
		/// to be merged with underlying levels. 
		/// </para>
		/// </remarks>
		/// <seealso cref="Infragistics.Win.AppearanceBase"/>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription("LD_TaskColumnSettings_P_CellAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Infragistics.Win.AppearanceBase CellAppearance
		{
			get
			{
				// The Cell index selects this column's cell slot among the appearances kept by the
				// appearance manager. HeaderAppearance uses the Header slot of the same manager.
				return this.AppearanceManager.GetAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Cell );
			}
			set
			{
				this.AppearanceManager.SetAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Cell, value );
			}
		}

		/// <summary>
		/// Returns true if the object has been associated with an <see cref="Infragistics.Win.AppearanceBase"/> instance.
		/// </summary>
		/// <value>
		/// If CellAppearance property has not been appearance or reset through <see cref="ResetCellAppearance"/> method the vlaue is false.
		/// </value>
		/// <seealso cref="Infragistics.Win.AppearanceBase"/>
		/// <seealso cref="AppearanceBase"/>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasCellAppearance
		{
			get
			{
				return this.AppearanceManager.HasAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Cell );
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		/// <returns>A boolean indicating whether the property should be persisted.</returns>
		protected internal bool ShouldSerializeCellAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Cell );
		}

		/// <summary>
		/// Resets the CellAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCellAppearance()
		{
			this.AppearanceManager.ResetAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Cell );
		}

			#endregion CellAppearance

			#region HeaderAppearance

		/// <summary>
		/// Returns or sets an <see cref="Infragistics.Win.AppearanceBase"/> instance that determines the appearance of a task header cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The <see cref="HeaderAppearance"/> specifies the appearance of a header cell occupying the header area intersected this column.
		/// </para>
		/// <para class="body">
		/// Similarly to <see cref="Infragistics.Win.AppearanceBase"/> the <see cref="Infragistics.Win.AppearanceBase"/> provides additional flexibility by allowing individual properties
		/// to be merged with underlying levels. 
		/// </para>
		/// </remarks>
		/// <seealso cref="Infragistics.Win.AppearanceBase"/>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription("LD_TaskColumnSettings_P_HeaderAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Infragistics.Win.AppearanceBase HeaderAppearance
		{
			get
			{
				return this.AppearanceManager.GetAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Header );
			}
			set
			{
				this.AppearanceManager.SetAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Header, value );
			}
		}

		/// <summary>
		/// Returns true if the object has been associated with an <see cref="Infragistics.Win.AppearanceBase"/> instance.
		/// </summary>
		/// <value>
		/// If HeaderAppearance property has not been appearance or reset through <see cref="ResetHeaderAppearance"/> method the vlaue is false.
		/// </value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasHeaderAppearance
		{
			get
			{
				return this.AppearanceManager.HasAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Header );
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeHeaderAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Header );
		}

		/// <summary>
		/// Resets the HeaderAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHeaderAppearance()
		{
			this.AppearanceManager.ResetAppearance( (int)TaskFieldSettingsBase.AppearanceIndex.Header );
		}

			#endregion HeaderAppearance

			#region Editor

		/// <summary>
		/// Returns or sets an <see cref="EmbeddableEditorBase"/> instance that the user interface will use to interact with a task cell within the column, which associates this column.
		/// </summary>
		/// <value>
		/// A <see cref="EmbeddableEditorBase"/> instance or a null reference.
		/// </value>
		/// <returns>
		/// A null reference (Nothing) if the editor is not overridden or the currently associated <see cref="EmbeddableEditorBase"/> instance.
		/// </returns>
		/// <remarks>
		/// <para class="body">
		/// If the <see cref="Editor"/> property is not overridden for a column (i.e. a null is returned) the user interface uses the <see cref="Infragistics.Win.UltraWinSchedule.UltraScheduleBase.Editor"/> property of the respective <see cref="UltraGanttView"/> instance.
		/// </para>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_Editor")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]	
		[Browsable( false )]
		public EmbeddableEditorBase Editor
		{
			get
			{
				return this.editor;
			}
			// The comparison is by reference, so assigning a different editor instance always
			// notifies, even if its settings match. Setting null returns the column to the
			// control's editor.
			set
			{
				if ( this.editor != value )
				{
					this.editor = value;
					this.NotifyPropChange( (Enum)TaskColumnSettingsPropertyIds.Editor );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		/// <returns>A boolean indicating whether the property should be persisted.</returns>
		protected internal bool ShouldSerializeEditor()
		{
			return null != this.editor;
		}

		/// <summary>
		/// Resets the Editor property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditor()
		{
			this.Editor = null;
		}

			#endregion Editor

			#region Format

		/// <summary>
		/// Returns or sets the format used when getting the value of a data cell in the column.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If this property is not set the respective control will use formats according to the current localization setting.
		/// </para>
		/// </remarks>
		/// <seealso cref="FormatInfo"/>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription("LD_TaskColumnSettings_P_Format")]
		[Localizable(true)]
		public string Format
		{
			get
			{
				return this.format;
			}
			set
			{
				if (this.format != value)
				{
					this.format = value;
					this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.Format);
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeFormat()
		{
			// An empty string counts as set here and is persisted, unlike Text, where "" is
			// treated as the default.
			return this.format != null;
		}

		/// <summary>
		/// Resets the Format property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFormat()
		{
			this.Format = null;
		}

			#endregion Format

			#region FormatInfo

		/// <summary>
		/// Returns or sets an <see cref="IFormatProvider"/> instance to provide custom culture information when formatting or parsing numbers or dates.
		/// </summary>
		/// <seealso cref="Format"/>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IFormatProvider FormatInfo
		{
			get
			{
				return this.formatInfo;
			}
			set
			{
				// The comparison is by reference. This value is neither copied by InitializeFrom
				// nor written by GetObjectData, so only a live instance carries it.
				if (this.formatInfo != value)
				{
					this.formatInfo = value;
					this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.FormatInfo);
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeFormatInfo()
		{
			return null != this.formatInfo;
		}

		/// <summary>
		/// Resets the FormatInfo property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFormatInfo()
		{
			this.FormatInfo = null;
		}

			#endregion FormatInfo

			#region ImeMode

		/// <summary>
		/// Returns or sets the ability to control Input Method Editor (IME) support for this column.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_ImeMode")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public System.Windows.Forms.ImeMode ImeMode
		{
			get
			{
				return this.imeMode;
			}
			set
			{
				if (this.imeMode == value)
					return;

				if (!Enum.IsDefined(typeof(System.Windows.Forms.ImeMode), value))
					throw new InvalidEnumArgumentException("ImeMode");

				this.imeMode = value;
				this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.ImeMode);
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeImeMode()
		{
			// Inherit is the initial value of imeMode, so only other modes are persisted.
			return ImeMode.Inherit != this.imeMode;
		}

		/// <summary>
		/// Resets the ImeMode property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetImeMode()
		{
			this.ImeMode = ImeMode.Inherit;
		}

		#endregion ImeMode

			#region Text

		/// <summary>
		/// Returns or sets the caption with which this column is displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If an empty string is specified, the <see cref="Text"/> will be <see cref="String.Empty"/>
		/// </para>
		/// </remarks>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription("LD_TaskColumnSettings_P_Text")]
		[Localizable(true)]
		public string Text
		{
			get
			{
				// A stored null reads as String.Empty. Because ShouldSerializeText goes through
				// this getter, null and "" both count as the default and neither is persisted.
				return this.text == null
					? String.Empty
					: this.text;
			}
			set
			{
				// The comparison is on the stored field, not on Text. Replacing null with ""
				// therefore counts as a change and raises a notification even though Text reads
				// the same before and after.
				if (this.text != value)
				{
					this.text = value;
					this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.Text);
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeText()
		{
			// Goes through Text rather than the field, so a stored null is treated the same as an
			// empty caption.
			return !string.IsNullOrEmpty(this.Text);
		}

		/// <summary>
		/// Resets the Text property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetText()
		{
			this.Text = null;
		}

			#endregion Text

			#region ValueList

		/// <summary>
		/// Returns or sets a value list to be used by the editor to get or set the data value associated with a task.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If the <see cref="ValueList"/> property is not overridden for a column (i.e. a null reference (Nothing in Visual Basic) is returned) the user interface uses the <see cref="Infragistics.Win.UltraWinSchedule.UltraScheduleBase.ValueList"/> property of the respective <see cref="UltraGanttView"/> instance.
		/// </para>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_ValueList")]
		[Editor(typeof(ValueListEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(IValueListTypeConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public IValueList ValueList
		{
			get
			{
				return this.valueList;
			}
			set
			{
				// The comparison is by reference, as with Editor. Setting null returns the column
				// to the control's value list.
				if (this.valueList != value)
				{
					this.valueList = value;
					this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.ValueList);
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeValueList()
		{
			return this.valueList != null;
		}

		/// <summary>
		/// Resets the ValueList property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetValueList()
		{
			this.ValueList = null;
		}

			#endregion ValueList

			#region Visible

		/// <summary>
		/// Determines whether this column is visible to the user.
		/// </summary>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription("LD_TaskColumnSettings_P_Visible")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DefaultableBoolean Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				if (this.visible == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("Visible");

				this.visible = value;
				this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.Visible);
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeVisible()
		{
			// Default is the initial value. Only an explicit True or False is persisted; otherwise
			// VisibleResolved falls back to the task field's default.
			return this.visible != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the Visible property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVisible()
		{
			this.Visible = DefaultableBoolean.Default;
		}

			#endregion Visible

			#region VisibleResolved

		/// <summary>
		/// Returns the value of <see cref="Visible"/> if it is not <see cref="Infragistics.Win.DefaultableBoolean.Default"/> or returns a value indicating whether the column is visible by default according to its <see cref="TaskFieldSettingsBase.TaskField"/>, i.e. <b>true</b> if the <see cref="TaskFieldSettingsBase.TaskField"/> is <see cref="TaskField.Dependencies"/>, <see cref="TaskField.Duration"/>, <see cref="TaskField.EndDateTime"/>, <see cref="TaskField.Name"/>, <see cref="TaskField.Resources"/>, <see cref="TaskField.StartDateTime"/> or <see cref="TaskField.Custom"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool VisibleResolved
		{
			get
			{
				// Only True and False are explicit. Default, and any other stored value, falls
				// through to the default for this column's task field.
				switch (this.visible)
				{
					case DefaultableBoolean.True:
						return true;
					case DefaultableBoolean.False:
						return false;
				}

				// For a Default value the result depends only on TaskField. For example, Name and
				// Custom columns are shown, while Notes and RowNumber columns are hidden.
				return this.DefaultVisible;
			}
		}

			#endregion VisibleResolved

			#region VisiblePosition

		/// <summary>
		/// Gets/sets the <see cref="VisiblePosition"/> of this object.
		/// </summary>
		/// <value>
		/// <p class="body">Returns or sets a value indicating the position of the column relative to columns not specifying their position.</p>
		/// <p class="body">The value is <b>-1</b> by default and can be reset using the <see cref="ResetVisiblePosition"/> method.</p>
		/// </value>
		/// <remarks>
		/// <p class="body">
		/// Specifying <see cref="VisiblePosition"/> allows modification of the position of a column disregarding its order in the owner's collection.
		/// This property affects the position of a column only if its <see cref="VisiblePosition"/> is different from <b>-1</b>. The columns, which do not specify <see cref="VisiblePosition"/>, are positioned according to their order in the owner's collection.</p>
		/// <p class="body">
		/// <b>VisiblePosition</b> bears the sense of a configuration by only specifying the requested position of the column while the tasks grid may use a different layout if the provided position is not compatible with current configuration. For example the grid does not allow to position unmovable columns in positions, which do not separate them form the movable ones. This prevents a movable column to jump over an unmovable column.</p>
		/// </remarks>
		/// <seealso cref="ResetVisiblePosition" />
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TaskColumnSettings_P_VisiblePosition")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int VisiblePosition
		{
			get
			{
				return this.visiblePosition;
			}
			// Any int is stored as given, with no range check. The value -1
			// (DEFAULT_VISIBLEPOSITION) means that no position is requested, and it is not
			// persisted.
			set
			{
				if (this.visiblePosition == value)
				{
					return;
				}

				this.visiblePosition = value;
				this.NotifyPropChange((Enum) TaskColumnSettingsPropertyIds.VisiblePosition);
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeVisiblePosition()
		{
			return this.visiblePosition != DEFAULT_VISIBLEPOSITION;
		}

		/// <summary>
		/// Resets the <see cref="VisiblePosition"/> property to its default value of <b>-1</b>.
		/// </summary>
		/// <seealso cref="VisiblePosition"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVisiblePosition()
		{
			this.VisiblePosition = DEFAULT_VISIBLEPOSITION;
		}

			#endregion VisiblePosition

			#region Width

		/// <summary>
		/// The initial width of this column in the tasks pane.
		/// </summary>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription("LD_TaskColumnSettings_P_Width")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int Width
		{
			get
			{
				return this.width;
			}
			// Any int is accepted, including negative values. The value 0 (DEFAULT_WIDTH) is the
			// default and is not persisted.
			set
			{
				if (this.width == value)
					return;

				this.width = value;
				this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.Width);
			}
		}

		/// <summary>
		/// Returns true if the property should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeWidth()
		{
			return this.width != DEFAULT_WIDTH;
		}

		/// <summary>
		/// Resets the Width property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWidth()
		{
			this.Width = DEFAULT_WIDTH;
		}

			#endregion Width

			#region Family

		/// <summary>
		/// Gets or sets a string that identifies a family of columns into which this column belongs.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_Family")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Family
		{
			get
			{
				return this.family;
			}
			set
			{
				// Assigning an equal string, including null to null, raises no notification.
				if ( this.family == value )
					return;

				this.family = value;
				this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.Family);
			}
		}

		/// <summary>
		/// Returns true if <see cref="Family"/> is set.
		/// </summary>
		protected internal bool ShouldSerializeFamily()
		{
			return ! string.IsNullOrEmpty( this.family );
		}

		/// <summary>
		/// Resets <see cref="Family"/> to null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFamily()
		{
			this.Family = null;
		}

			#endregion Family

			#region Level

		/// <summary>
		/// Returns or sets the level within a family of columns at which this column is nested; level 0
		/// is the top level, which spans the columns of its descendants. When no family is used, the
		/// level tells which columns are headers for the column.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_Level")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Level
		{
			get
			{
				return this.level;
			}
			set
			{
				// No range check is made; any int, including negative values, is stored.
				if ( this.level == value )
					return;

				this.level = value;
				this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.Level);
			}
		}

		/// <summary>
		/// Returns true if <see cref="Level"/> is set to a non-default value.
		/// </summary>
		protected internal bool ShouldSerializeLevel()
		{
			return this.level != DEFAULT_LEVEL;
		}

		/// <summary>
		/// Resets <see cref="Level"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLevel()
		{
			this.Level = DEFAULT_LEVEL;
		}

			#endregion Level

			#region Order

		/// <summary>
		/// Returns or sets the order of the column, independent of the order in which the fields were registered.
		/// </summary>
		[Browsable(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_Property_Order")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(DEFAULT_ORDER)]
		public int Order
		{
			get
			{
				return this.order;
			}
			set
			{
				// No range check is made; the value is a sort position.
				if ( this.order == value )
					return;

				this.order = value;
				this.NotifyPropChange((Enum)TaskColumnSettingsPropertyIds.Order);
			}
		}

		/// <summary>
		/// Returns true if <see cref="Order"/> is set to a non-default value.
		/// </summary>
		protected internal bool ShouldSerializeOrder()
		{
			// DEFAULT_ORDER is also named in the DefaultValue attribute, so both must change together.
			return this.order != DEFAULT_ORDER;
		}

		/// <summary>
		/// Resets <see cref="Order"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOrder()
		{
			this.Order = DEFAULT_ORDER;
		}

			#endregion Order

		#endregion // Properties

		#region Private Properties

		#region DefaultVisible

		/// <summary>
		/// Derived each time from TaskField and never stored, so it always agrees with
		/// IsColumnVisibleByDefault.
		/// </summary>
		private bool DefaultVisible
		{
			get
			{
				return IsColumnVisibleByDefault(this.TaskField);
			}
		}

		#endregion // DefaultVisible

		#endregion // Private Properties

		#region Base Class Overrides

		#region AppearanceManagerPropIds

		/// <summary>
		/// Gets the property ids, which value indicates a change in the appearance manager.
		/// </summary>
		protected override Enum[] AppearanceManagerPropIds
		{
			get 
			{
				// A new array is built on every call, so a caller that changes the returned array
				// affects no other caller. The two ids pair with the Cell and Header appearance
				// slots used by CellAppearance and HeaderAppearance.
				return new Enum[]
					{
						TaskColumnSettingsPropertyIds.CellAppearance,
						TaskColumnSettingsPropertyIds.HeaderAppearance
					}; 
			}
		}

		#endregion // AppearanceManagerPropIds

		#region Reset

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		public override void Reset()
		{
			// The base settings are reset first, then each property through its public reset
			// method. Every property that actually changes raises its own notification, so one
			// Reset can produce several.
			base.Reset();

			this.ResetEditor();
			this.ResetFormat();
			this.ResetFormatInfo();
			this.ResetImeMode();
			this.ResetText();
			this.ResetValueList();
			this.ResetVisible();
			this.ResetVisiblePosition();
			this.ResetWidth();
			this.ResetCellMultiLine();
			this.ResetOrder();
			this.ResetLevel();
			this.ResetFamily();
		}

		#endregion //Reset

		#region ShouldSerialize

		public override bool ShouldSerialize()
		{
			// Short-circuits at the first setting that differs from its default. The result is
			// true when any base or own setting would be persisted.
			return base.ShouldSerialize()
					|| this.ShouldSerializeEditor()
					|| this.ShouldSerializeFormat()
					|| this.ShouldSerializeFormatInfo()
					|| this.ShouldSerializeImeMode()
					|| this.ShouldSerializeText()
					|| this.ShouldSerializeValueList()
					|| this.ShouldSerializeVisible()
					|| this.ShouldSerializeVisiblePosition()
					|| this.ShouldSerializeWidth()
					|| this.ShouldSerializeCellMultiLine()
					|| this.ShouldSerializeOrder()
					|| this.ShouldSerializeLevel()
					|| this.ShouldSerializeFamily();
		}

		#endregion // ShouldSerialize

		#endregion // Base Class Overrides

		#region Methods

		#region Internal Methods

		#region InitializeFrom

		/// <summary>
		/// Copies the raw fields and skips the setters, so no notifications are raised and no enum
		/// validation runs. The editor, formatInfo and valueList fields are not copied, and neither
		/// is anything held by the appearance manager. A null argument throws
		/// NullReferenceException on the first assignment.
		/// </summary>
		internal void InitializeFrom( TaskColumnSettings taskColumnSettings )
		{
			this.cellMultiLine = taskColumnSettings.cellMultiLine;
			this.format = taskColumnSettings.format;
			this.imeMode = taskColumnSettings.imeMode;
			this.text = taskColumnSettings.text;
			this.visible = taskColumnSettings.visible;
			this.visiblePosition = taskColumnSettings.visiblePosition;
			this.width = taskColumnSettings.width;
		}

		#endregion // InitializeFrom

		#region IsColumnVisibleByDefault

		internal static bool IsColumnVisibleByDefault( TaskField taskField )
		{
			// An unlisted TaskField stops a debug build at Debug.Fail. In a release build it
			// resolves to false, so such a column starts hidden unless Visible is set to True.
			switch ( taskField )
			{
				case TaskField.Constraint:
				case TaskField.ConstraintDateTime:
				case TaskField.Deadline:
				case TaskField.Milestone:
				case TaskField.Notes:
				case TaskField.RowNumber:
				case TaskField.PercentComplete:
					return false;

				case TaskField.Dependencies:
				case TaskField.Duration:
				case TaskField.EndDateTime:
				case TaskField.Name:
				case TaskField.Resources:
				case TaskField.StartDateTime:
				case TaskField.Custom:
					return true;

				default:
					Debug.Fail( "Unknown TaskField" );
					return false;
			}
		}

		#endregion // IsColumnVisibleByDefault

		#endregion // Internal Methods

		#region Protected Methods

		#region GetObjectData

		/// <summary>
		/// Used during serialization to populate the supplied SerializationInfo instance.
		/// </summary>
		/// <param name="info">A <see cref="SerializationInfo"/> instance that contains all the data needed to serialize this instance.</param>
		/// <param name="context">A <see cref="StreamingContext"/> instance that identifies the method's caller.</param>
		protected override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The base class writes its data first. Only values whose ShouldSerialize method
			// returns true are written, which matches the constructor treating a missing entry as
			// the default. Editor and ValueList are never written, so a deserialized instance has
			// both as null.
			base.GetObjectData( info, context );

			if ( this.ShouldSerializeCellMultiLine( ) )
				Utils.SerializeProperty( info, "CellMultiLine", this.cellMultiLine );

			if ( this.ShouldSerializeFormat( ) )
				Utils.SerializeProperty( info, "Format", this.format );

			if ( this.ShouldSerializeImeMode( ) )
				Utils.SerializeProperty( info, "ImeMode", this.imeMode );

			//					+-----------------------------------------------------------------------------+
			//					|							  K N O W   H O W								  |
			//					+-----------------------------------------------------------------------------+
			//					| The property Formatinfo is not serialized                                   |
			//					+-----------------------------------------------------------------------------+

			if ( this.ShouldSerializeText( ) )
				Utils.SerializeProperty( info, "Text", this.text );

			if ( this.ShouldSerializeVisible( ) )
				Utils.SerializeProperty( info, "Visible", this.visible );
			if ( this.ShouldSerializeVisiblePosition( ) )
				Utils.SerializeProperty( info, "VisiblePosition", this.visiblePosition );
			if ( this.ShouldSerializeWidth( ) )
				Utils.SerializeProperty( info, "Width", this.width );
			if ( this.ShouldSerializeOrder( ) )
				Utils.SerializeProperty( info, "Order", this.order );
			if ( this.ShouldSerializeLevel( ) )
				Utils.SerializeProperty( info, "Level", this.level );
			if ( this.ShouldSerializeFamily( ) )
				Utils.SerializeProperty( info, "Family", this.family );
		}

		#endregion // GetObjectData

		#endregion // Protected Methods

		#region Overriden Methods

		/// <summary>
		/// Returns a string that represents the current <see cref="TaskColumnSettings"/>.
		/// </summary>
		/// <returns>The <see cref="Key"/> of the <see cref="TaskColumnSettings"/>.</returns>
		public override String ToString()
		{
			// Returns only the Key, so two settings objects with the same key produce the same
			// text.
			return this.Key;
		}

		#endregion Overriden Methods

		#endregion // Methods

		#region Private Methods

		#region ISerializable.GetObjectData

		/// <summary>
		/// Used during serialization to populate the supplied SerializationInfo instance.
		/// </summary>
		/// <param name="info">A <see cref="SerializationInfo"/> instance that contains all the data needed to serialize this instance.</param>
		/// <param name="context">A <see cref="StreamingContext"/> instance that identifies the method's caller.</param>
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The explicit interface member forwards to the protected virtual method. A formatter
			// calling through ISerializable therefore reaches a subclass override as well.
			this.GetObjectData( info, context );
		}

		#endregion // ISerializable.GetObjectData

		#endregion // Private Methods

		#region Fields

		private DefaultableBoolean visible = DefaultableBoolean.Default;
		private int visiblePosition = DEFAULT_VISIBLEPOSITION;
		private int width = DEFAULT_WIDTH;
		private string format = null;
		private IFormatProvider formatInfo = null;
		private EmbeddableEditorBase editor = null;
		private IValueList valueList = null;
		private ImeMode imeMode = ImeMode.Inherit;
		private String text = null;
		private DefaultableBoolean cellMultiLine = DefaultableBoolean.Default;

		// the column layout within a family of columns (merged from TaskColumnSettings.cs)
		private string family = null;
		private int level = DEFAULT_LEVEL;
		private int order = DEFAULT_ORDER;

		/// <summary>
		/// -1 is the "no requested position" value that ShouldSerializeVisiblePosition and
		/// ResetVisiblePosition compare against. Width uses 0 the same way.
		/// </summary>
		internal const int DEFAULT_VISIBLEPOSITION = -1;
		internal const int DEFAULT_WIDTH = 0;
		internal const int DEFAULT_LEVEL = 0;
		internal const int DEFAULT_ORDER = 0;

		#endregion Fields
	}
}
