using System;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// The styling role of a control whose element roles are numbered: role <c>i</c> is the one named by the
	/// <c>i</c>th of <see cref="GetRoleNames"/>, looked up once and kept.
	/// </summary>
	public abstract class UltraControlRole : ComponentRole
	{
		private UIRole[] roles;
		private int propertiesCacheCount;

		protected UltraControlRole(UltraControlBase control, string componentRoleName)
			: base(control, componentRoleName)
		{
		}

		/// <summary>The number of resolved properties the role keeps for the control.</summary>
		protected int PropertiesCacheCount
		{
			get { return this.propertiesCacheCount; }
			set { this.propertiesCacheCount = value; }
		}

		/// <summary>The role with the id <paramref name="roleId"/>; null for an id without a name.</summary>
		public override UIRole GetRole(int roleId)
		{
			if (this.roles == null)
			{
				string[] names = this.GetRoleNames() ?? new string[0];
				this.roles = new UIRole[names.Length];
				for (int i = 0; i < names.Length; i++)
					this.roles[i] = this.GetRole(names[i]);
			}
			return roleId >= 0 && roleId < this.roles.Length ? this.roles[roleId] : null;
		}

		/// <summary>Raised when the style the role gives changed.</summary>
		public event EventHandler StyleChanged;

		/// <summary>The style changed: the roles are looked up again, and StyleChanged is raised.</summary>
		protected override void OnStyleChanged()
		{
			this.roles = null;
			if (this.StyleChanged != null)
				this.StyleChanged(this, EventArgs.Empty);
		}
	}
}
