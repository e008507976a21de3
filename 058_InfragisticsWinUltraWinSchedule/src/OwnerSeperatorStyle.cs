/// <summary>
/// Determines whether and how the separator is drawn on the topmost, bottommost, leftmost,
/// and rightmost sides of groups of calculated owners.
/// </summary>
public enum OwnerSeperatorStyle
{
	/// <summary>
	/// No separator lines are drawn.
	/// </summary>
	None = 0,
	/// <summary>
	/// A separator line is drawn after aligned a group of calculated owners so the 
	/// outer edge of the group is aligned with the right edge of the separator lines.
	/// </summary>
	Right = 1,
	/// <summary>
	/// A separator line is drawn before a group of calculated owners so the 
	/// outer edge of the group is aligned with the left edge of the separator lines.
	/// </summary>
	Left = 2
} 
