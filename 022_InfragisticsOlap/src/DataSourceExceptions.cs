using System;

namespace Infragistics.Olap
{
	/// <summary>
	/// An exception thrown when an asynchronous method is called while a previous asynchronous method has not complete.
	/// </summary>
	public class AsyncUpdatePendingException : Exception
	{
		/// <summary>
		/// The constructor is private so callers must go through Create, which builds the localized
		/// message from a resource key.
		/// </summary>
		private AsyncUpdatePendingException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// methodName is inserted into the localized message text and names the call that was
		/// refused.
		/// </summary>
		internal static AsyncUpdatePendingException Create(string methodName)
		{
			var message = Shared.SR.GetString("Exception_AsyncOperationPending", methodName);
			return new AsyncUpdatePendingException(message);
		}
	}

	/// <summary>
	/// An exception thrown when referenced axis is not found.
	/// </summary>
	public class AxisNotFoundException : Exception
	{
		private AxisNotFoundException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// invalidName is the unresolved axis name and is placed into the localized message.
		/// </summary>
		internal static AxisNotFoundException Create(string invalidName)
		{
			var message = Shared.SR.GetString("Exception_AxisNotFound", invalidName);
			return new AxisNotFoundException(message);
		}
	}

	/// <summary>
	/// An exception thrown when referenced measure is not found.
	/// </summary>
	public class MeasureNotFoundException : Exception
	{
		private MeasureNotFoundException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// invalidName is the measure reference that did not resolve, reported as given.
		/// </summary>
		internal static MeasureNotFoundException Create(string invalidName)
		{
			var message = Shared.SR.GetString("Exception_MeasureNotFound", invalidName);
			return new MeasureNotFoundException(message);
		}
	}

	/// <summary>
	/// An exception thrown when referenced hierarchy is not found.
	/// </summary>
	public class HierarchyNotFoundException : Exception
	{
		private HierarchyNotFoundException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// invalidName is the hierarchy reference that did not resolve, reported as given.
		/// </summary>
		internal static HierarchyNotFoundException Create(string invalidName)
		{
			var message = Shared.SR.GetString("Exception_HierarchyNotFound", invalidName);
			return new HierarchyNotFoundException(message);
		}
	}

	/// <summary>
	/// An exception thrown when referenced member is not found.
	/// </summary>
	public class MemberNotFoundException : Exception
	{
		private MemberNotFoundException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// invalidName is the member reference that did not resolve, reported as given.
		/// </summary>
		internal static MemberNotFoundException Create(string invalidName)
		{
			var message = Shared.SR.GetString("Exception_MemberNotFound", invalidName);
			return new MemberNotFoundException(message);
		}

	}
	/// <summary>
	/// An exception thrown when trying to add a measure that already exists.
	/// </summary>
	public class MeasureAlreadyExistsException : Exception
	{
		private MeasureAlreadyExistsException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// The unique name of the duplicate measure goes into the message so the caller can see
		/// which one clashed.
		/// </summary>
		internal static MeasureAlreadyExistsException Create(string measureUniqueName)
		{
			var message = Shared.SR.GetString("Exception_MeasureAlreadyExists", measureUniqueName);
			return new MeasureAlreadyExistsException(message);
		}

	}

	/// <summary>
	/// An exception thrown when trying to add a hierarchy that already exists.
	/// </summary>
	public class HierarchyAlreadyExistsException : Exception
	{
		private HierarchyAlreadyExistsException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// The unique name of the duplicate hierarchy goes into the message so the caller can see
		/// which one clashed.
		/// </summary>
		internal static HierarchyAlreadyExistsException Create(string hierarchyUniqueName)
		{
			var message = Shared.SR.GetString("Exception_HierarchyAlreadyExists", hierarchyUniqueName);
			return new HierarchyAlreadyExistsException(message);
		}
	}

	/// <summary>
	/// An exception thrown when trying to modify settings after data source has been initialized.
	/// </summary>
	public class CannotModifySettingsException : Exception
	{
		private CannotModifySettingsException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// propertyName names the initial setting that was written after initialization began.
		/// </summary>
		internal static CannotModifySettingsException Create(string propertyName)
		{
			var message = Shared.SR.GetString("Exception_InitialSettings_CannotModify", propertyName);
			return new CannotModifySettingsException(message);
		}
	}

	/// <summary>
	/// An exception thrown when trying to assign pass settings to more than one data source.
	/// </summary>
	public class SettingsAlreadyAssignedException : Exception
	{
		private SettingsAlreadyAssignedException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// No argument is taken; the message does not say which data source already owns the
		/// settings.
		/// </summary>
		internal static SettingsAlreadyAssignedException Create()
		{
			var message = Shared.SR.GetString("Exception_InitialSettings_AlreadyAssigned");
			return new SettingsAlreadyAssignedException(message);
		}
	}

	/// <summary>
	/// An exception thrown when trying to invoke a method that requires data source to be initialized.
	/// </summary>
	public class DataSourceNotInitializedException : Exception
	{
		private DataSourceNotInitializedException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// methodName names the call that needs an initialized data source.
		/// </summary>
		internal static DataSourceNotInitializedException Create(string methodName)
		{
			var message = Shared.SR.GetString("Exception_DataSourceNotInitialized", methodName);
			return new DataSourceNotInitializedException(message);
		}
	}

	/// <summary>
	/// An exception thrown when an asynchronous operation has been cancelled.
	/// </summary>
	public class AsyncOperationCanceledException : Exception
	{
		private AsyncOperationCanceledException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// methodName names the asynchronous call that was cancelled.
		/// </summary>
		internal static AsyncOperationCanceledException Create(string methodName)
		{
			var message = Shared.SR.GetString("Exception_AsyncOperationCanceled", methodName);
			return new AsyncOperationCanceledException(message);
		}
	}
}
