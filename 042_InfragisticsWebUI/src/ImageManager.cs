using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Drawing.Design;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// A helper class that encapsulates generation of the images.
	/// </summary>
	public class ImageManager
	{
		/// <summary>
		/// Required: RenderImages enumerates it without a null check. Only auxImages may be null.
		/// </summary>
		private string[] _imageList;
		private string _baseDirectory;
		private IList<string> _auxImages;

		/// <summary>
		/// Initializes a new instance of the ImageManager class.
		/// </summary>
		/// <param name="baseDirectory">The base directory where the images reside on the server. Used mostly for performance reasons.</param>
		/// <param name="imageList">An array of file names, that should be pre-loaded on the client before a Web Page has been rendered. Use handler to specify correct path.</param>
		/// <param name="auxImages">An array of file names that are not necessarily used, but should be preloaded for performance reasons. Use handler to specify correct path.</param>
		public ImageManager(string baseDirectory, string[] imageList, IList<string>auxImages)
		{
			this._baseDirectory = baseDirectory;
			this._imageList = imageList;
			this._auxImages = auxImages;
		}

		/// <summary>
		/// Accesses an item at the specified index.
		/// </summary>
		public string this [int index]
		{
			get
			{
				return _imageList[index];
			}
		}

		/// <summary>
		/// Renders preload images.
		/// </summary>
		public void RenderImages( HtmlTextWriter writer, string clientID )
		{
			// The element IDs are derived from clientID, so two managers rendered with the same
			// clientID produce duplicate element IDs.
			writer.AddAttribute( HtmlTextWriterAttribute.Id, clientID + "_Images" );
			// Hidden with display:none; the browser still fetches each src, which warms its cache
			// for later use.
			writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );
			foreach ( string file in this._imageList )
			{
				// Paths are plain string concatenation, so baseDirectory needs its own trailing
				// separator. For example, "img/" + "a.gif" gives "img/a.gif", but "img" + "a.gif"
				// gives "imga.gif".
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this._baseDirectory + file);
				// The empty alt marks these as decorative, so the hidden preload images carry no
				// text.
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, String.Empty);
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
				writer.Write(writer.NewLine);
			}
			writer.RenderEndTag();
			// The second container is left out entirely when there are no auxiliary images, rather
			// than rendering an empty div.
			if (this._auxImages == null || this._auxImages.Count == 0)
			{
				return;
			}

			writer.AddAttribute( HtmlTextWriterAttribute.Id, clientID + "_AuxImages");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			writer.RenderBeginTag( HtmlTextWriterTag.Div );
			foreach (string file in this._auxImages)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, this._baseDirectory + file);
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, String.Empty);
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
				writer.Write(writer.NewLine);
			}
			writer.RenderEndTag();
		}
	}
}
