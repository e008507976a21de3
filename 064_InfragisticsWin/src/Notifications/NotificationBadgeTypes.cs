using System;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Notifications
{
	/// <summary>The corner or edge of its area a notification badge prefers.</summary>
	public enum DisplayPosition
	{
		Default,
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight,
	}

	/// <summary>The area of its owner a notification badge is placed on.</summary>
	public enum DisplayArea
	{
		Default,
		IconArea,
		TextArea,
		Element,
	}

	/// <summary>When a notification badge shows.</summary>
	public enum NotificationBadgeVisibility
	{
		Default,
		/// <summary>Whenever the badge's text is neither null nor empty.</summary>
		NonNullOrEmpty,
		Always,
		Never,
	}

	/// <summary>The properties of NotificationBadgeSettings, as reported in its change notices.</summary>
	public enum NotificationSettingsPropertyIds
	{
		Appearance,
		BorderStyle,
		DisplayShadow,
		PreferredDisplayArea,
		PreferredDisplayPosition,
		Visibility,
	}

	/// <summary>An object that may carry notification badge settings, and the owner they fall back to.</summary>
	public interface INotificationBadgeSettingsOwner
	{
		/// <summary>True when the owner has settings of its own.</summary>
		bool HasNotificationBadgeSettings { get; }

		/// <summary>The owner's settings.</summary>
		NotificationBadgeSettings NotificationBadgeSettings { get; }

		/// <summary>The owner whose settings apply where these leave a value at its default; null at the root.</summary>
		INotificationBadgeSettingsOwner Parent { get; }
	}

	/// <summary>What a resolved badge needs: the owner chain to resolve through, and the control's styling role.</summary>
	public interface INotificationBadgeProvider
	{
		/// <summary>The nearest owner of settings.</summary>
		INotificationBadgeSettingsOwner NotificationBadgeOwner { get; }

		/// <summary>The styling role of the control; null for none.</summary>
		ComponentRole ComponentRole { get; }
	}
}
