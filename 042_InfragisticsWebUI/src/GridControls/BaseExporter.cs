using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The formats a document can be exported in.
	/// </summary>
	public enum FileFormat
	{
		PDF,
		XPS
	}

	/// <summary>
	/// Which rows an export takes.
	/// </summary>
	public enum DataExportMode
	{
		/// <summary>Every record of the data source, whatever the paging.</summary>
		AllDataInDataSource,
		/// <summary>The rows the grid shows.</summary>
		DataInGridOnly
	}

	/// <summary>
	/// Base of the grid exporters: exports grids to a document that the response downloads. An
	/// exporter that names a licence provider is validated when it is created.
	/// </summary>
	public abstract class BaseExporter : Control
	{
		protected BaseExporter()
		{
			LicenseManager.Validate(this.GetType(), this);
		}

		[DefaultValue(DataExportMode.AllDataInDataSource)]
		public DataExportMode DataExportMode
		{
			get { return this.ViewState["DataExportMode"] == null ? DataExportMode.AllDataInDataSource : (DataExportMode)this.ViewState["DataExportMode"]; }
			set { this.ViewState["DataExportMode"] = value; }
		}

		/// <summary>
		/// Whether the grids' css styles are carried into the document.
		/// </summary>
		[DefaultValue(true)]
		public bool EnableStylesExport
		{
			get { return this.ViewState["EnableStylesExport"] == null || (bool)this.ViewState["EnableStylesExport"]; }
			set { this.ViewState["EnableStylesExport"] = value; }
		}

		/// <summary>
		/// The name of the downloaded file, without its extension.
		/// </summary>
		[DefaultValue("Document")]
		public string DownloadName
		{
			get { return (string)this.ViewState["DownloadName"] ?? "Document"; }
			set { this.ViewState["DownloadName"] = value; }
		}

		protected abstract string MimeType { get; }

		protected abstract string DownloadExtension { get; }

		public abstract void Export(WebDataGrid grid);

		public abstract void Export(WebHierarchicalDataGrid grid);

		public abstract void Export(params WebControl[] grids);

		/// <summary>
		/// Sends <paramref name="document"/> to the browser as a file to download.
		/// </summary>
		protected void DownloadDocument(byte[] document)
		{
			HttpResponse response = HttpContext.Current.Response;
			response.Clear();
			response.ContentType = this.MimeType;
			response.AddHeader("Content-Disposition", "attachment; filename=" + this.DownloadName + "." + this.DownloadExtension);
			response.BinaryWrite(document);
			response.Flush();
		}

		/// <summary>
		/// The css text of the style sheets that the page links to.
		/// </summary>
		protected string LoadLinkedStyles(RunBot runBot)
		{
			StringBuilder css = new StringBuilder();
			if (this.Page == null || this.Page.Header == null || HttpContext.Current == null)
				return string.Empty;
			foreach (Control control in this.Page.Header.Controls)
			{
				HtmlLink link = control as HtmlLink;
				if (link == null || !string.Equals(link.Attributes["rel"], "stylesheet", StringComparison.OrdinalIgnoreCase))
					continue;
				string path = HttpContext.Current.Server.MapPath(link.Href);
				if (File.Exists(path))
					css.AppendLine(File.ReadAllText(path));
			}
			return css.ToString();
		}

		/// <summary>
		/// The css text of the page's own style blocks.
		/// </summary>
		protected string LoadPageStyles()
		{
			StringBuilder css = new StringBuilder();
			if (this.Page == null || this.Page.Header == null)
				return string.Empty;
			foreach (Control control in this.Page.Header.Controls)
			{
				HtmlGenericControl style = control as HtmlGenericControl;
				if (style != null && style.TagName == "style")
					css.AppendLine(style.InnerText);
				LiteralControl literal = control as LiteralControl;
				if (literal != null && literal.Text.Contains("<style"))
				{
					int start = literal.Text.IndexOf('>', literal.Text.IndexOf("<style", StringComparison.Ordinal)) + 1;
					int end = literal.Text.IndexOf("</style>", start, StringComparison.Ordinal);
					if (start > 0 && end > start)
						css.AppendLine(literal.Text.Substring(start, end - start));
				}
			}
			return css.ToString();
		}
	}
}
