using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Supplies the editor that a grid column edits its cells with. Slot 0 holds the client class.
	/// </summary>
	public abstract class EditorProvider : ObjectBase
	{
		private string _id = string.Empty;

		protected EditorProvider() : base(false)
		{
		}

		/// <summary>
		/// The id by which the columns name the provider.
		/// </summary>
		[DefaultValue("")]
		public string ID
		{
			get { return _id; }
			set { _id = value ?? string.Empty; }
		}

		/// <summary>
		/// The class of the provider's client object.
		/// </summary>
		protected virtual string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.EditorProvider"; }
		}

		protected override int PropCount { get { return 1; } }

		/// <summary>
		/// Whether the provider's editor edits values of type <paramref name="t"/>.
		/// </summary>
		protected abstract bool CanEditType(Type t);

		/// <summary>
		/// Whether the provider edits values of type <paramref name="t"/>.
		/// </summary>
		public bool CanEdit(Type t)
		{
			return t != null && this.CanEditType(t);
		}

		/// <summary>
		/// The control the provider edits with.
		/// </summary>
		[Browsable(false)]
		public abstract Control Editor { get; }

		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("type", this.ClientObjectClassName);
			this.WriteClientOnlyProperty("id", this.ID);
			base.SaveClientProperties();
		}
	}

	/// <summary>
	/// A provider whose editor is a control of type <typeparamref name="T"/>; its properties are
	/// reached through <see cref="EditorControl"/>.
	/// </summary>
	public abstract class EditorProvider<T> : EditorProvider where T : Control, new()
	{
		private T _editorControl;

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public T EditorControl
		{
			get
			{
				if (_editorControl == null)
					_editorControl = new T();
				return _editorControl;
			}
		}

		public override Control Editor { get { return this.EditorControl; } }
	}

	/// <summary>
	/// A provider whose editor is a control of another assembly, named by <see cref="TypeName"/>.
	/// Its properties are kept by path (such as Layout, MaxDate) and handed to the editor when it
	/// is created.
	/// </summary>
	public abstract class ExternalEditorProvider : EditorProvider
	{
		private Dictionary<string, object> _editorProps = new Dictionary<string, object>();
		private Control _editor;
		private bool _initialized;

		public abstract string AssemblyName { get; }

		public abstract string QualifiedAssemblyName { get; }

		public abstract string TypeName { get; }

		/// <summary>
		/// Sets the editor's defaults; called once, before the first property is read or set.
		/// </summary>
		protected virtual void InitializeEditor()
		{
		}

		private void EnsureInitialized()
		{
			if (_initialized)
				return;
			_initialized = true;
			this.InitializeEditor();
		}

		protected object GetEditorProp(params string[] path)
		{
			this.EnsureInitialized();
			object value;
			return _editorProps.TryGetValue(string.Join(".", path), out value) ? value : null;
		}

		protected void SetEditorProp(object value, params string[] path)
		{
			this.EnsureInitialized();
			_editorProps[string.Join(".", path)] = value;
			if (_editor != null)
				ApplyProp(_editor, value, path);
		}

		/// <summary>
		/// The editor control, or null where its type is found in neither its assembly nor this one.
		/// </summary>
		public override Control Editor
		{
			get
			{
				if (_editor == null)
				{
					Type type = Type.GetType(this.TypeName + ", " + this.QualifiedAssemblyName, false) ?? typeof(ExternalEditorProvider).Assembly.GetType(this.TypeName, false);
					if (type == null)
						return null;
					this.EnsureInitialized();
					_editor = (Control)Activator.CreateInstance(type);
					foreach (KeyValuePair<string, object> prop in _editorProps)
						ApplyProp(_editor, prop.Value, prop.Key.Split('.'));
				}
				return _editor;
			}
		}

		private static void ApplyProp(object target, object value, string[] path)
		{
			for (int i = 0; target != null && i < path.Length; i++)
			{
				PropertyInfo property = target.GetType().GetProperty(path[i]);
				if (property == null)
					return;
				if (i == path.Length - 1)
					property.SetValue(target, value, null);
				else
					target = property.GetValue(target, null);
			}
		}
	}
}
