#region Using directives
using System;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
#endregion //Using directives

namespace Infragistics.Win.UltraWinSchedule.TaskUI
{	
	#region BarSettings
	/// <summary>
	/// Configures the task element's default appearance and behaviors.
	/// </summary>
	/// <remarks>
	/// <para>The UltraGanttView object maintains a collection of tasks in a TaskCollection object that is returned by the TaskSettings.Tasks property. Use this collection to add, remove, and get information about tasks. The most commonly used task properties and methods are accessible through the UltraGanttView object, allowing you to interact with the UltraGanttView object without ever accessing the TaskCollection object.</para>
	/// <para>To change the text displayed within a task element, set the <see cref="TaskSettings.DefaultTextField"/> property. By default, the task title is displayed in the bar element's outside the end of the task bar. The appearance of the task element is controlled by the many properties in the TaskSettings object.</para>
	/// <para><b>Tasks On the Timeline</b></para>
	/// <para>The UltraGanttView draws tasks using the Timeline object instead of using the start and end dates of the Task object directly. This allows you to separate the task's start and end dates from weekends, holidays, nonworking times, and other non-contiguous times. To see an example of this, resize the bars on the timeline. The start and end dates of the tasks are not updated, but the dates on the timeline (which are not tied directly to the start and end dates of the tasks) are updated to display the new viewable area. Note that the task bars expand more quickly if they overlap nonworking times and they may actually pass through weekends if the <see cref="TaskSettings.AutoExpandWorkingTime"/> property is set to False.</para>
	/// <para>The Timeline object forces the start and stop times of tasks to land on a tick date. You can use this to your advantage, by forcing tasks to start on the first real tick, instead of waiting for the task to begin when real time starts; however, you should note that the UltraGanttView does not set the Task's StartDateTime to the exact time it starts on the timeline. Instead,it sets the Task's StartDateTime to the time that the task element starts drawing.</para>
	/// <para>For example, several tasks on the UltraGanttView are being used as indicators for upcoming deadlines. These tasks should be exactly one time tick long. The Timeline object has its WorkDayFirstHourOfDay property set to 9, which corresponds to a 9:00 AM start time on each workday (the same as the OfficeHoursFirstHourOfDay property.) Because the tasks have no associated hours when they are added, they will start on the first hour of the next workday 9:00 AM by default.</para>
	/// <para>These tasks each need to be forced to begin on one of the visible hours on the time line. They also need to be set to last one hour each. Because the time line does not allow tasks to start unless they start on a tick date, the StartDateTime time of one of these tasks will be set when the tasks are forced to start. They will actually start on the tick date value which will always be after the StartDateTime of the task. If the tasks are forced to start on the first visible value on the time line (which occur at 9:00 AM and 2:00 PM each workday), the TaskBarDrawStartDateTime may not be the set date or the actual StartDateTime, but instead may be one of the two daily times. Where the task actually starts in relation to the StartDateTime cannot be exactly determined.</para>
	/// <para>This may not be a problem. The tasks can still be used to indicate an upcoming deadline, no matter where they are located in relation to the StartDateTime of the deadline, but for this all the tasks need to be the same size. Unless they are stretched by a holiday, these tasks will span 6 hours because the hours from 3pm in the afternoon to 9am the next day count towards the working hours. If the tasks are forced to start at 9am, they will all have a start and end time that land on 9am and 3pm. The cells on the timeline for all of the hours from 9am to the following 3pm will be 'part of' the task, which is the right number of cells, but which cells are actually included by the task will vary from task to task until the next automatic timeline update, at which point the time line (including the bars of the tasks that are in view at the time) will be updated.</para>
	/// <para>One way to ensure that the tasks perform consistently is to force the tasks to start at exactly 9:00 AM using Code. On the Load event of your form, for each task you have set to a deadline, set the StartDateTime, set the Duration to 60 minutes, and use the SnapStartDateTime method to fix the times to tick dates. StartDateTime may be adjacent to, but not completely inside, the cell. By snapping the start to the cell, force each task to lie exactly across one cell, and by doing this for every task, you can ensure that all deadlines (even if they are not on the current timeline view automatically) are the same size, and are neither more nor less than one hour long.</para>
	/// <para>Layer: (1) Forms/Workspaces (2) Desktop</para>
	/// </remarks>
	[Serializable()]
	
	[InfragisticsFeature(Version="10.1", FeatureName=FeatureInfo.FeatureName_UltraGanttView, SubFeatureName=FeatureInfo.SubFeatureName_UltraGanttView_TaskSettings)]
	public class BarSettings : BarSettingsMilestone, ISerializable
	{
		#region Private Members
		
		/// <summary>
		/// Zero means the bar height has not been set; only a value above zero is treated as
		/// explicitly set and gets serialized.
		/// </summary>
		private int barHeight = DEFAULT_BarHeight;	
		/// <summary>
		/// These slots follow the appearances of the base class, so they start at 3;
		/// AppearancePropertyCount adds exactly three to the base count to make room for indices 3,
		/// 4 and 5.
		/// </summary>
		internal const int BarAppearanceIndex					= 3;
		/// <summary>
		/// The index of the start indicator appearance in the holder array; GetObjectData writes it
		/// with the literal 4, so this value and that literal must stay equal.
		/// </summary>
		internal const int StartIndicatorAppearanceIndex		= 4;
		/// <summary>
		/// The index of the percent complete bar appearance; GetObjectData writes it with the
		/// literal 5, so this value and that literal must stay equal.
		/// </summary>
		internal const int PercentCompleteBarAppearanceIndex	= 5;

		/// <summary>
		/// ShouldSerializeBarHeight compares with "greater than", so a negative height counts as
		/// default and is never saved or copied by InitializeFrom.
		/// </summary>
		internal const int DEFAULT_BarHeight = 0;
		/// <summary>
		/// As with BarHeight, only a positive percent complete bar height is saved; zero or a
		/// negative value is treated as the default.
		/// </summary>
		internal const int DEFAULT_PercentCompleteBarHeight = 0;

		// The defaulting member variables are initialized with the defaults
		//
		private BarTextField barTextInside = BarTextField.Default;
		/// <summary>
		/// DefaultableBoolean.Default lets the final visibility be resolved elsewhere rather than
		/// fixed here.
		/// </summary>
		private Infragistics.Win.DefaultableBoolean startIndicatorVisible = Infragistics.Win.DefaultableBoolean.Default;
		private int percentCompleteBarHeight = DEFAULT_PercentCompleteBarHeight;
		private PercentCompleteBarAlignment percentCompleteBarAlignment = PercentCompleteBarAlignment.Default;
		private Infragistics.Win.DefaultableBoolean percentCompleteBarVisible = Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean barVisible = DefaultableBoolean.Default;

		#endregion //Private Members

		#region Constructor
		
		/// <summary>
		/// Internal so that instances are created by the owning settings or by Clone, and by the
		/// deserialization constructor.
		/// </summary>
		internal BarSettings()
		{
		}
		#endregion //Constructor

		#region Properties

		#region BarAppearance

		/// <summary>
		/// Returns or sets the Appearance for the tasks.
		/// </summary>
		/// <remarks>
		/// <para><b>UltraGanttView Task Overview</b></para>
		/// <para>The UltraGanttView has the ability to display spans of time organized in a task structure. Tasks have appearances
		/// and behaviors that control how they look, feel, and perform. The UltraGanttView object allows you to create a large
		/// and complex event structure by offering nearly 300 properties that control an extremely broad range of characteristics.</para>
		/// <para><b>Creating Tasks</b></para>
		/// <para>Although you can create tasks on their own and save them to a stream, you do not generally create tasks outside of the 
		/// context of an UltraGanttView object. Usually, you will create tasks by using the UltraGanttView.Tasks.Add method.
		/// The UltraGanttView object conveniently allocates the task, adds it to the TaskCollection collection, and then returns
		/// the new Task object to you. You must specify the start and end times while creating a new task because that information is
		/// required. If you ever attempt to create a task without these settings, UltraGanttView will return an error.</para>
		/// <para><b>Task Free Time</b></para>
		/// <para>The working hours and nonworking time of the UltraGanttView control affect how tasks are displayed, allowing you to
		/// display task bars that are discontinuous because they start on a working day and end well after the start of the next
		/// working day. The free time zone is calculated for tasks by the timeline object which is controlled by many of the timeline
		/// properties.</para>
		/// <para><b>Task Properties</b></para>
		/// <para>Because there are so many properties with varied effects, it is helpful to think of the tasks as a collection of
		/// smaller sub parts. Often many of these sub parts are tied together by either a common prefix or by the type of sub part 
		/// they are.</para>
		/// <para>For example, many sub parts of the tasks start with the word Task, have the word task somewhere in the name, or are
		/// relevant only to the task element type.</para>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_BarAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase BarAppearance
		{
			// The holder is found by slot index, so the index constants must match the slots that
			// AppearancePropertyCount reserves.
			get { return this.GetAppearance( (int)BarAppearanceIndex ); }
			set 
			{ 
				// SetAppearance returns whether anything changed, so assigning the same appearance
				// again raises no change notification.
				bool notify = this.SetAppearance( (int)BarAppearanceIndex, value );

				if ( notify )
					this.NotifyPropChange( TaskPropertyIds.BarAppearance );
			}
		}
		
		/// <summary>
		/// Returns a value indicating whether an empty AppearanceHolder should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeBarAppearance() 
		{
			// Unlike the value properties, an appearance is judged by its holder, so an appearance
			// that is set but empty may still be saved.
			return this.GetShouldSerializeAppearance( BarAppearanceIndex );
		}

		/// <summary>
		/// Resets the BarAppearance to its default (empty) value.
		/// </summary>
		protected void ResetBarAppearance()
		{
			// ResetAppearance is given the property id so the reset raises the same notification
			// as a normal set would.
			this.ResetAppearance( BarAppearanceIndex,  TaskPropertyIds.BarAppearance );							
		}

		#endregion //BarAppearance

		#region BarHeight		

		/// <summary>
		/// Returns or sets a value that determines the height of the task bars.
		/// </summary>
		/// <remarks>
		/// <para>Task bars can be at least three pixels tall.</para>
		/// <seealso cref="ResourceSettings.BarHeight"/> <seealso cref="ResourceCellSettings.BarHeight"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_BarHeight")]
		[LocalizedCategory("LC_Appearance")]
		public int BarHeight
		{
			get{ return this.barHeight; }
			set 
			{ 
				// Setting the current value again raises no notification, which avoids needless
				// redraws.
				if( value != this.barHeight )
				{
					this.barHeight = value;
				
					// The setter does not clamp the value; any int is stored, and limits are left
					// to the code that draws the bar.
					this.NotifyPropChange( TaskPropertyIds.BarHeight );
				}
			}
		}

		/// <summary>
		/// Returns if the BarHeight property has been modified
		/// </summary>
		/// <returns>True if the BarHeight property has been modified</returns>
		protected internal bool ShouldSerializeBarHeight()
		{
			// For example, a height of 20 is saved, while 0 or -5 is not saved.
			return this.barHeight > DEFAULT_BarHeight;
		}

		/// <summary>
		/// Resets the BarHeight property to its default value
		/// </summary>
		protected void ResetBarHeight()
		{
			// Resetting goes through the property setter, so a change notification fires only if
			// the value was not already the default.
			this.BarHeight = DEFAULT_BarHeight;
		}
		#endregion // BarHeight

		#region BarTextInside

		/// <summary>
		/// Gets or sets a value that indictates the element and text that will be shwon inside of bar elements.
		/// </summary>
		/// <remarks>
		/// <para>This value appears inside of the bar element.</para>
		/// <seealso cref="ResourceSettings.BarTextInside"/> <seealso cref="ResourceCellSettings.BarTextInside"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_BarTextInside")]
		[LocalizedCategory("LC_Data")]
		public BarTextField BarTextInside
		{
			get{ return this.barTextInside; }
			set 
			{ 
				if( value != this.barTextInside )
				{
					this.barTextInside = value;
				
					this.NotifyPropChange( TaskPropertyIds.BarTextInside );
				}
			}
		}

		/// <summary>
		/// Returns if the BarTextInside property has been modified
		/// </summary>
		/// <returns>True if the BarTextInside property has been modified</returns>
		protected internal bool ShouldSerializeBarTextInside()
		{
			// Only a value other than Default is saved, so an unset field is left for the owner to
			// resolve.
			return this.barTextInside != BarTextField.Default;
		}

		/// <summary>
		/// Resets the BarTextInside property to its default value
		/// </summary>
		protected void ResetBarTextInside()
		{
			this.BarTextInside = BarTextField.Default;
		}
		#endregion // BarTextInside

		#region StartIndicatorAppearance

		/// <summary>
		/// Determines how the start indicator is drawn.
		/// </summary>
		/// <remarks>
		/// <p class="body">The bar element displays a special indicator in its leftmost pixels to signify where the task bar starts. Like with tasks, in the UltraGanttView the tasks are constrained by the current working days and will expand to fit on a work day. To help illustrate the exact start and end of the task, an indicator is displayed when the task starts or ends at a time tick on the timeline.</p>
		/// <p class="body">The StartIndicator is only drawn at the end of the bar if the task ends on a timeline tick. The top (and bottom, if the PercentCompleteBar is hidden) of the StartIndicator is initially inset from the BarHeight property by three pixels (one pixel if the task is less than three pixels in height). If the <see cref="ShowPercentCompleteBar"/> and <see cref="ShowStartIndicator"/> properties are both set to True, only the top of the start indicator is inset (the bottom is the same as the height of the bar). The width of the start indicator changes based on the height of the bar and its visibility. The more room available, the wider the start indicator is drawn.</p>
		/// <p class="body">The StartIndicatorAppearance.BackColor controls the background color of the start indicator. The PercentCompleteBar and PercentCompleteBarAppearance.BackColor properties are used to set the visibility and background color of percent complete bar, respectively.</p>
		/// <seealso cref="ResourceSettings.StartIndicatorAppearance"/> <seealso cref="ResourceCellSettings.StartIndicatorAppearance"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_StartIndicatorAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase StartIndicatorAppearance
		{
			// Slot 4 of the appearance holder array.
			get { return this.GetAppearance( (int)StartIndicatorAppearanceIndex ); }
			set 
			{ 
				// No notification is raised unless SetAppearance reports a change.
				bool notify = this.SetAppearance( (int)StartIndicatorAppearanceIndex, value );

				if ( notify )
					this.NotifyPropChange( TaskPropertyIds.StartIndicatorAppearance );
			}
		}

		/// <summary>
		/// Returns a value indicating whether an empty AppearanceHolder should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeStartIndicatorAppearance() 
		{
			// This index must stay equal to the literal 4 used in GetObjectData.
			return this.GetShouldSerializeAppearance( StartIndicatorAppearanceIndex );
		}

		/// <summary>
		/// Resets the StartIndicatorAppearance to its default (empty) value.
		/// </summary>
		protected void ResetStartIndicatorAppearance()
		{
			// Clears the holder in slot 4 and raises StartIndicatorAppearance.
			this.ResetAppearance( StartIndicatorAppearanceIndex,  TaskPropertyIds.StartIndicatorAppearance );							
		}
		#endregion //StartIndicatorAppearance	

		#region StartIndicatorVisible

		/// <summary>
		/// Returns or sets a value that determines whether the start indicators are visible
		/// </summary>
		/// <remarks>
		/// <p class="body">The bar element displays a special indicator in its leftmost pixels to signify where the task bar starts. Like with tasks, in the UltraGanttView the tasks are constrained by the current working days and will expand to fit on a work day. To help illustrate the exact start and end of the task, an indicator is displayed when the task starts or ends at a time tick on the timeline.</p>
		/// <p class="body">The StartIndicator is only drawn at the end of the bar if the task ends on a timeline tick. The top (and bottom, if the PercentCompleteBar is hidden) of the StartIndicator is initially inset from the BarHeight property by three pixels (one pixel if the task is less than three pixels in height). If the <see cref="ShowPercentCompleteBar"/> and <see cref="ShowStartIndicator"/> properties are both set to True, only the top of the start indicator is inset (the bottom is the same as the height of the bar). The width of the start indicator changes based on the height of the bar and its visibility. The more room available, the wider the start indicator is drawn.</p>
		/// <p class="body">The StartIndicatorAppearance.BackColor controls the background color of the start indicator. The PercentCompleteBar and PercentCompleteBarAppearance.BackColor properties are used to set the visibility and background color of percent complete bar, respectively.</p>
		/// <seealso cref="ResourceSettings.StartIndicatorVisible"/> <seealso cref="ResourceCellSettings.StartIndicatorVisible"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_StartIndicatorVisible")]
		[LocalizedCategory("LC_Appearance")]
		public Infragistics.Win.DefaultableBoolean StartIndicatorVisible
		{
			get{ return this.startIndicatorVisible; }
			set 
			{ 
				// Setting the current value again raises no notification.
				if( value != this.startIndicatorVisible )
				{
					this.startIndicatorVisible = value;
				
					this.NotifyPropChange( TaskPropertyIds.StartIndicatorVisible );
				}
			}
		}

		/// <summary>
		/// Returns if the StartIndicatorVisible property has been modified
		/// </summary>
		/// <returns>True if the StartIndicatorVisible property has been modified</returns>
		protected internal bool ShouldSerializeStartIndicatorVisible()
		{
			// Default is the unset state, so only True or False is persisted.
			return this.startIndicatorVisible != Infragistics.Win.DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the StartIndicatorVisible property to its default value
		/// </summary>
		protected void ResetStartIndicatorVisible()
		{
			// Resetting goes through the setter so that listeners are told when the value actually
			// changes.
			this.StartIndicatorVisible = DefaultableBoolean.Default;
		}
		#endregion // StartIndicatorVisible

		#region PercentCompleteBarAppearance

		/// <summary>
		/// Determines how the percent complete bar is drawn.
		/// </summary>
		/// <remarks>
		/// <p class="body">The percent complete bar, when visible, will draw an area inside of the task bar to illustrate the percent complete of the task. If only the background color is set in this object, the background color of the bar will be applied to the bar area. If only the foreground color is set on this object, the percent complete bar will be drawn with a pattern - the pattern is of the background color drawn against the foreground color. Normally, you will want to have both background and foreground set to get consistent results in the UltraGanttView.</p>
		/// <p class="body">The vertical alignment of the percent complete bar inside of the task or resource bar is controlled by the <see cref="ResourceCellSettings.PercentCompleteBarAlignment"/> or <see cref="TaskSettings.PercentCompleteBarAlignment"/> properties and the height of the percent complete bar (if visible) is set by the <see cref="ResourceCellSettings.PercentCompleteBarHeight"/> or <see cref="TaskSettings.PercentCompleteBarHeight"/> properties.</p>
		/// <p class="body">The color controlled by the PercentCompleteBar, StartIndicator and Bar object color settings can also be manipulated by the <see cref="HighlightColorManager.PercentCompleteBarAppearance"/> and <see cref="HighlightColorManager.PercentCompleteBarHighlightAppearance"/> properties.</p>
		/// <seealso cref="ResourceSettings.PercentCompleteBarAppearance"/> <seealso cref="ResourceCellSettings.PercentCompleteBarAppearance"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_PercentCompleteBarAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase PercentCompleteBarAppearance
		{
			// Slot 5 of the appearance holder array.
			get { return this.GetAppearance( (int)PercentCompleteBarAppearanceIndex ); }
			set 
			{ 
				// No notification is raised unless SetAppearance reports a change.
				bool notify = this.SetAppearance( (int)PercentCompleteBarAppearanceIndex, value );

				if ( notify )
					this.NotifyPropChange( TaskPropertyIds.PercentCompleteBarAppearance );
			}
		}

		/// <summary>
		/// Returns a value indicating whether an empty AppearanceHolder should be serialized.
		/// </summary>
		protected internal bool ShouldSerializePercentCompleteBarAppearance() 
		{
			// This index must stay equal to the literal 5 used in GetObjectData.
			return this.GetShouldSerializeAppearance( PercentCompleteBarAppearanceIndex );
		}

		/// <summary>
		/// Resets the PercentCompleteBarAppearance to its default (empty) value.
		/// </summary>
		protected void ResetPercentCompleteBarAppearance()
		{
			// Clears the holder in slot 5 and raises PercentCompleteBarAppearance.
			this.ResetAppearance( PercentCompleteBarAppearanceIndex,  TaskPropertyIds.PercentCompleteBarAppearance );							
		}
		#endregion //PercentCompleteBarAppearance											

		#region PercentCompleteBarHeight 
		/// <summary>
		/// Gets or sets the height of the percent complete bar.
		/// </summary>
		/// <remarks>
		/// <p class="body">The height of the percent complete bar element are the usable drawing area minus the top and bottom insets. The bar element has a top inset of three pixels and a bottom inset of three pixels.</p>
		/// <p class="body">You can alter the top and bottom default insets by changing the height of the percent complete bar. Setting the height will result in the PercentCompleteBar being equally inset from the top and bottom of the bar element. This inset can be increased up to 42 pixels. Setting the property to a value greater than 42 will force it to recalculate to 42.</p>
		/// <p class="body">If the StartIndicator is visible on the end of the task bar element, the top inset of the percent complete bar will be calculated as the height of the bar element minus the height of the percent complete bar plus two pixels instead of being equally inset from the top and bottom of the bar element. The inset of two pixels is necessary because the start indicator must at lease start at two pixels from the top of the bar element to extend out into the left inset area.</p>
		/// <seealso cref="ResourceSettings.PercentCompleteBarHeight"/> <seealso cref="ResourceCellSettings.PercentCompleteBarHeight"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_PercentCompleteBarHeight")]
		[LocalizedCategory("LC_Appearance")]
		public int PercentCompleteBarHeight 
		{														 
			// The raw stored value is returned unclamped; it may be zero or negative.
			get { return this.percentCompleteBarHeight; }							 
			set
			{
				// Only a real change updates the field and notifies.
				if ( value != this.percentCompleteBarHeight )
				{
					this.percentCompleteBarHeight = value;
					this.NotifyPropChange( TaskPropertyIds.PercentCompleteBarHeight );
				}
			}
		}

		/// <summary>
		/// Returns if the PercentCompleteBarHeight property has been modified
		/// </summary>
		/// <returns>True if the PercentCompleteBarHeight property has been modified</returns>
		protected internal bool ShouldSerializePercentCompleteBarHeight()
		{
			// For example, 4 is saved, while 0 or anything below it is not.
			return this.percentCompleteBarHeight > DEFAULT_PercentCompleteBarHeight;
		}

		/// <summary>
		/// Resets the PercentCompleteBarHeight property to its default value
		/// </summary>
		protected void ResetPercentCompleteBarHeight()
		{
			// Resetting goes through the setter so that a real change raises a notification.
			this.PercentCompleteBarHeight = DEFAULT_PercentCompleteBarHeight;
		} 
		#endregion //PercentCompleteBarHeight 

		#region PercentCompleteBarAlignment 

		/// <summary>
		/// Gets or sets the vertical alignment of the percent complete bar in the bar element.
		/// </summary>
		/// <remarks>
		/// <p class="body">PercentCompleteBarAlignment may be Top, Bottom, or Middle (default). Set this property to change how the percent complete bar is aligned within the task or resource bar. Refer to the images below.</p>
		/// <seealso cref="ResourceSettings.PercentCompleteBarAlignment"/> <seealso cref="ResourceCellSettings.PercentCompleteBarAlignment"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_PercentCompleteBarAlignment")]
		[LocalizedCategory("LC_Appearance")]
		public PercentCompleteBarAlignment PercentCompleteBarAlignment 
		{														 
			// Returns the stored value; Default means the alignment has not been set here.
			get { return this.percentCompleteBarAlignment; }							 
			set
			{
				// Assigning the same alignment raises nothing.
				if ( value != this.percentCompleteBarAlignment )
				{
					this.percentCompleteBarAlignment = value;
					this.NotifyPropChange( TaskPropertyIds.PercentCompleteBarAlignment );
				}
			}
		}

		/// <summary>
		/// Returns if the PercentCompleteBarAlignment property has been modified
		/// </summary>
		/// <returns>True if the PercentCompleteBarAlignment property has been modified</returns>
		protected internal bool ShouldSerializePercentCompleteBarAlignment()
		{
			// Only an alignment other than Default is persisted.
			return this.percentCompleteBarAlignment != PercentCompleteBarAlignment.Default;
		}

		/// <summary>
		/// Resets the PercentCompleteBarAlignment property to its default value
		/// </summary>
		protected void ResetPercentCompleteBarAlignment()
		{
			// Resetting goes through the setter and so notifies only on a real change.
			this.PercentCompleteBarAlignment = PercentCompleteBarAlignment.Default;
		}

		#endregion // PercentCompleteBarAlignment 

		#region BarVisible

		/// <summary>
		/// Returns or sets a value that determines whether the bar is visible
		/// </summary>
		/// <remarks>
		/// <p class="body">There are many ways to customize the Bar appearance. You can set the direction the Bar's text flows. There are task Bar and task Bar split properties that allow you to control text size for text that is displayed inside the Bar. A task Bar can show its start and finish in varied ways.</p>
		/// <p class="body">Task elements also have notes which illustrate the task Bar in more detail. The timeline also offers tick mark and tick label properties for controlling tick marks that occur on and near the task Bar.</p>
		/// <p class="body">Another tool for managing task Bar is proper use of HighlightColorManager object. The highlight color manager helps you manage alternate appearances to apply to tasks that meet certain criteria. Obviously, the task and task Bar objects are central tools in the UltraGanttView suite.</p>
		/// <seealso cref="ResourceSettings.BarVisible"/> <seealso cref="ResourceCellSettings.BarVisible"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_BarVisible")]
		[LocalizedCategory("LC_Appearance")]
		public Infragistics.Win.DefaultableBoolean BarVisible
		{
			// Default leaves the bar's visibility to be resolved elsewhere.
			get{ return this.barVisible; }
			set 
			{ 
				// Assigning the same value raises no notification.
				if( value != this.barVisible )
				{
					this.barVisible = value;
				
					this.NotifyPropChange( TaskPropertyIds.BarVisible );
				}
			}
		}

		/// <summary>
		/// Returns if the BarVisible property has been modified
		/// </summary>
		/// <returns>True if the BarVisible property has been modified</returns>
		protected internal bool ShouldSerializeBarVisible()
		{
			// Only True or False is persisted.
			return this.barVisible != Infragistics.Win.DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the BarVisible property to its default value
		/// </summary>
		protected void ResetBarVisible()
		{
			// Resetting goes through the setter and so notifies only on a real change.
			this.BarVisible = DefaultableBoolean.Default;
		}
		#endregion // BarVisible

		#region PercentCompleteBarVisible 
		/// <summary>
		/// Gets or sets whether the percent complete bar should be visible.
		/// </summary>
		/// <remarks>
		/// <p class="body">The height of the percent complete bar element are the usable drawing area minus the top and bottom insets. The bar element has a top inset of three pixels and a bottom inset of three pixels.</p>
		/// <p class="body">You can alter the top and bottom default insets by changing the height of the percent complete bar. Setting the height will result in the PercentCompleteBar being equally inset from the top and bottom of the bar element. This inset can be increased up to 42 pixels. Setting the property to a value greater than 42 will force it to recalculate to 42.</p>
		/// <p class="body">If the StartIndicator is visible on the end of the task bar element, the top inset of the percent complete bar will be calculated as the height of the bar element minus the height of the percent complete bar plus two pixels instead of being equally inset from the top and bottom of the bar element. The inset of two pixels is necessary because the start indicator must at lease start at two pixels from the top of the bar element to extend out into the left inset area.</p>
		/// <seealso cref="ResourceSettings.PercentCompleteBarVisible"/> <seealso cref="ResourceCellSettings.PercentCompleteBarVisible"/>
		/// </remarks>
		[LocalizedDescription("LD_BarSettings_PercentCompleteBarVisible")]
		[LocalizedCategory("LC_Appearance")]
		public Infragistics.Win.DefaultableBoolean PercentCompleteBarVisible 
		{														 
			// Default means the visibility of the percent complete bar has not been set here.
			get { return this.percentCompleteBarVisible; }							 
			set
			{
				// Assigning the same value raises no notification.
				if ( value != this.percentCompleteBarVisible )
				{
					this.percentCompleteBarVisible = value;
					this.NotifyPropChange( TaskPropertyIds.PercentCompleteBarVisible );
				}
			}
		}

		/// <summary>
		/// Returns if the PercentCompleteBarVisible property has been modified
		/// </summary>
		/// <returns>True if the PercentCompleteBarVisible property has been modified</returns>
		protected internal bool ShouldSerializePercentCompleteBarVisible()
		{
			// Only True or False is persisted.
			return this.percentCompleteBarVisible != Infragistics.Win.DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the PercentCompleteBarVisible property to its default value
		/// </summary>
		protected void ResetPercentCompleteBarVisible()
		{
			// Resetting goes through the setter and so notifies only on a real change.
			this.PercentCompleteBarVisible = DefaultableBoolean.Default;
		} 
		#endregion //PercentCompleteBarVisible 

		#endregion // Properties

		#region ShouldSerialize

		/// <summary>
		/// Determines if the BarSettings ought to be serialized.
		/// </summary>
		public override bool ShouldSerialize()
		{
			// True if the base class or any single property here differs from its default;
			// evaluation stops at the first true result.
			return base.ShouldSerialize( ) 
				|| ShouldSerializeBarAppearance( )
				|| ShouldSerializeBarHeight( )
				|| ShouldSerializeBarTextInside( )
				|| ShouldSerializeStartIndicatorAppearance( )
				|| ShouldSerializeStartIndicatorVisible( )
				|| ShouldSerializePercentCompleteBarAppearance( )
				|| ShouldSerializeBarHeight( )
				|| ShouldSerializePercentCompleteBarHeight( )
				|| ShouldSerializePercentCompleteBarAlignment( )
				|| ShouldSerializePercentCompleteBarVisible( )
				|| ShouldSerializeBarVisible( ); 
		}

		#endregion // ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all the properties to their default value
		/// </summary>
		public override void Reset()
		{
			// The base properties are reset first, and then each property here, so every reset
			// that changes something raises its own notification.
			base.Reset();

			ResetBarAppearance( );
			ResetBarHeight( );
			ResetBarTextInside( );
			ResetStartIndicatorAppearance( );
			ResetStartIndicatorVisible( );
			ResetPercentCompleteBarAppearance( );
			ResetBarHeight( );
			ResetPercentCompleteBarHeight( );
			ResetPercentCompleteBarAlignment( );
			ResetBarVisible( );
			ResetPercentCompleteBarVisible( );
		}

		#endregion // Reset

		#region OnDispose

		/// <summary>
		/// Called when the object is disposed.
		/// </summary>
		protected override void OnDispose()
		{
			// Nothing to release beyond what the base class handles.
			base.OnDispose (  );
		}

		#endregion //OnDispose

		#region OnSubObjectPropChanged
		/// <summary>
		/// Called when a sub object notifies of a PropertyChange.
		/// </summary>
		/// <param name="propChange">Change information.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Changes from sub objects such as appearances are passed up wrapped under
			// BarSettings, so that listeners above see which settings object changed.
			this.NotifyPropChange( TimelineSettingsPropertyIds.BarSettings, propChange );
		}
		#endregion //SubObjectPropChanged

		#region OnDeserialization

		/// <summary>
		/// Called during deserialization.
		/// </summary>
		protected override void OnDeserialization( )
		{
			// Nothing further to restore here; the fields were already set in the deserialization
			// constructor.
			base.OnDeserialization();
		}
		#endregion //OnDeserialization

		#region InitializeFrom

		/// <summary>
		/// This method is called when one UltraGanttView object is being cloned onto
		/// another one. This method only initializes properties that were explicitly set on
		/// the source object.
		/// </summary>
		/// <param name="source">The instance to initialize from</param>
		public void InitializeFrom( BarSettings source )
		{
			// Base properties are copied first; the fields below are copied only when set on the
			// source, so defaults stay defaults.
			base.InitializeFrom( source );

			#region ShouldSerialize* Conditional Initializations.
			// The ShouldSerialize* Conditionals are in place here to ensure that we are 
			// preserving default values and should not be removed.

			if ( source.ShouldSerializeBarHeight( ) )
				barHeight = source.barHeight;
			// The fields are assigned directly rather than through the properties, so copying
			// raises no change notifications.
			if ( source.ShouldSerializeBarTextInside( ) )
				barTextInside = source.barTextInside;
			// A Default value on the source leaves this object's own value unchanged.
			if ( source.ShouldSerializeStartIndicatorVisible( ) )
				startIndicatorVisible = source.startIndicatorVisible;
			// Only a positive height on the source is copied.
			if ( source.ShouldSerializePercentCompleteBarHeight( ) )
				percentCompleteBarHeight = source.percentCompleteBarHeight;
			// Copied only when the source alignment is not Default.
			if ( source.ShouldSerializePercentCompleteBarAlignment( ) )
				percentCompleteBarAlignment = source.percentCompleteBarAlignment;
			// Copied only when the source value is not Default.
			if ( source.ShouldSerializePercentCompleteBarVisible( ) )
				percentCompleteBarVisible = source.percentCompleteBarVisible;
			// Copied only when the source value is not Default.
			if ( source.ShouldSerializeBarVisible( ) )
				barVisible = source.barVisible;
			#endregion // ShouldSerialize* Conditional Initializations.
		}

		#endregion // InitializeFrom

		#region Clone

		/// <summary>
		/// A new, unattached instance that holds only the values explicitly set on this object.
		/// </summary>
		internal BarSettings Clone() 
		{
			// Created through the internal constructor, so every field starts at its default
			// before the copy.
			BarSettings tmp = new BarSettings();

			// Because InitializeFrom copies only explicitly set values, the clone keeps the same
			// set/unset state as this object.
			tmp.InitializeFrom( this );

			// The caller owns the returned clone.
			return tmp;
		}

		#endregion // Clone

		#region AppearancePropertyCount

		/// <summary>
		/// Sizes the appearance holder array; the count must cover the highest index used, which is
		/// 5.
		/// </summary>
		internal override int AppearancePropertyCount
		{
			get
			{
				// For example, if the base count is 3, the total is 6, which gives slots 0 to 5.
				return base.AppearancePropertyCount + 3; // BarAppearance, StartIndicatorAppearance,PercentCompleteBarAppearance
			}
		}

		#endregion // AppearancePropertyCount

		#region Deserialization Ctor

		/// <summary>
		/// Constructor used during deserialization.
		/// </summary>
		protected BarSettings( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
			// Entries are read by name in any order; a missing name keeps its field's default, and
			// unknown names are ignored.
			SerializationInfoEnumerator siEnum = info.GetEnumerator();

			// Each entry is read once, so a value written under a later duplicate name would win.
			while(siEnum.MoveNext())
			{
				SerializationEntry entry = siEnum.Current;

				switch (entry.Name)
				{							
					case "BarHeight":
						// The current value is passed as the fallback for when the entry cannot be
						// converted.
						this.barHeight = (int)Utils.DeserializeProperty( entry, typeof( int ), this.barHeight );
						break;			
					case "BarTextInside":
						this.barTextInside = (BarTextField)Utils.DeserializeProperty( entry, typeof( BarTextField ), this.barTextInside );
						break;			
					case "StartIndicatorVisible":
						this.startIndicatorVisible = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof( DefaultableBoolean ), this.startIndicatorVisible );
						break;											
					case "PercentCompleteBarHeight":
						this.percentCompleteBarHeight = (int)Utils.DeserializeProperty( entry, typeof( int ), this.percentCompleteBarHeight );
						break;			
					case "PercentCompleteBarAlignment":
						this.percentCompleteBarAlignment = (PercentCompleteBarAlignment)Utils.DeserializeProperty( entry, typeof( PercentCompleteBarAlignment ), this.percentCompleteBarAlignment );
						break;			
					case "PercentCompleteBarVisible":
						this.percentCompleteBarVisible = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof( DefaultableBoolean ), this.percentCompleteBarVisible );
						break;			
					case "BarVisible":
						this.barVisible = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof( DefaultableBoolean ), this.barVisible );
						break;			
					case "BarAppearance":
						// Makes sure the holder array exists and is large enough before a slot is
						// written; each appearance case does this because the order of the entries
						// is not fixed.
						this.CreateAppearanceHolderArray( this.AppearancePropertyCount );
						// The fallback is null, so an entry that cannot be read leaves the slot
						// empty.
						this.appearanceHolders[ (int)BarAppearanceIndex ] = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), null );					
						break;
					case "StartIndicatorAppearance":
						this.CreateAppearanceHolderArray( this.AppearancePropertyCount );
						this.appearanceHolders[ (int)StartIndicatorAppearanceIndex ] = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), null );					
						break;
					case "PercentCompleteBarAppearance":
						this.CreateAppearanceHolderArray( this.AppearancePropertyCount );
						this.appearanceHolders[ (int)PercentCompleteBarAppearanceIndex ] = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), null );					
						break;
				}
			}
		}

		#endregion //Deserialization Ctor

		#region ISerializable Members

		/// <summary>
		/// The explicit interface method forwards to the overridable method, so subclasses can
		/// extend the data that is written.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This call must stay, since serializers reach GetObjectData only through
			// ISerializable.
			this.GetObjectData( info, context );
		}

		/// <summary>
		/// Called by ISerializable.GetObjectData
		/// </summary>
		protected override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The base data is written first; entry names must match the cases in the
			// deserialization constructor.
			base.GetObjectData( info, context );

			#region Serialization

			// Only non-default values are written, which keeps the serialized data small.
			if ( this.ShouldSerializeBarHeight( ) )
				Utils.SerializeProperty( info, "BarHeight", this.barHeight );
			if ( this.ShouldSerializeBarTextInside( ) )
				Utils.SerializeProperty( info, "BarTextInside", this.barTextInside );
			if ( this.ShouldSerializeStartIndicatorVisible( ) )
				Utils.SerializeProperty( info, "StartIndicatorVisible", this.startIndicatorVisible );
			if ( this.ShouldSerializePercentCompleteBarHeight( ) )
				Utils.SerializeProperty( info, "PercentCompleteBarHeight", this.percentCompleteBarHeight );
			if ( this.ShouldSerializePercentCompleteBarAlignment( ) )
				Utils.SerializeProperty( info, "PercentCompleteBarAlignment", this.percentCompleteBarAlignment );
			if ( this.ShouldSerializePercentCompleteBarVisible( ) )
				Utils.SerializeProperty( info, "PercentCompleteBarVisible", this.percentCompleteBarVisible );
			if ( this.ShouldSerializeBarVisible( ) )
				Utils.SerializeProperty( info, "BarVisible", this.barVisible );

			// Note: The indecies are hard coded to preserve serialization backwards compatibility.
			//
			if ( this.GetShouldSerializeAppearance( 3 ) )
				Utils.SerializeProperty( info, "BarAppearance", this.appearanceHolders[ 3 ] );
			// The literal 4 must stay equal to StartIndicatorAppearanceIndex, or the saved data
			// will not be read back into the right slot.
			if ( this.GetShouldSerializeAppearance( 4 ) )
				Utils.SerializeProperty( info, "StartIndicatorAppearance", this.appearanceHolders[ 4 ] );
			// The literal 5 must stay equal to PercentCompleteBarAppearanceIndex.
			if ( this.GetShouldSerializeAppearance( 5 ) )
				Utils.SerializeProperty( info, "PercentCompleteBarAppearance", this.appearanceHolders[ 5 ] );

			#endregion //Serialization
		}
	
		#endregion //ISerializable Members
	}

	#endregion //BarSettings class
}
