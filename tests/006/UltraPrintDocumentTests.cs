using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Infragistics.Win.Printing;
using Xunit;

namespace Tests
{
	// Mono's PrintDocument.Print refuses to start without an installed printer (PageSettings.PaperSize throws);
	// this runs a document through a PrintController by the same steps, on a letter page with inch margins.
	internal static class PrintRunner
	{
		internal static void Print(PrintDocument document, PrintController controller)
		{
			Rectangle page = new Rectangle(0, 0, 850, 1100), margins = new Rectangle(100, 100, 650, 900);
			PrintEventArgs print = new PrintEventArgs();
			Invoke(document, "OnBeginPrint", print);
			if (print.Cancel)
				return;

			controller.OnStartPrint(document, print);
			PrintPageEventArgs e;
			do
			{
				Graphics g = controller.OnStartPage(document, new PrintPageEventArgs(null, margins, page, null));
				e = new PrintPageEventArgs(g, margins, page, null);
				Invoke(document, "OnPrintPage", e);
				controller.OnEndPage(document, e);
			}
			while (e.HasMorePages && !e.Cancel);

			controller.OnEndPrint(document, print);
			Invoke(document, "OnEndPrint", print);
		}

		private static void Invoke(PrintDocument document, string method, EventArgs e)
		{
			typeof(PrintDocument).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(document, new object[] { e });
		}
	}

	// The print document base: each page's body printed between PagePrinting and PagePrinted, and a cancelled
	// page ending the print (under Mono, printed into bitmaps through a PrintController).
	public class UltraPrintDocumentTests
	{
		private class PageController : PrintController
		{
			internal int Pages;

			public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
			{
				this.Pages++;
				return Graphics.FromImage(new Bitmap(100, 100));
			}

			public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
			{
				e.Graphics.Dispose();
			}
		}

		private class ThreePageDocument : UltraPrintDocument
		{
			internal readonly List<string> Calls = new List<string>();
			private int bodies;

			protected override void OnPrintPageBody(PrintPageEventArgs e)
			{
				this.Calls.Add("body");
				e.HasMorePages = ++this.bodies < 3;
			}

			protected override void OnPrintEnded()
			{
				this.Calls.Add("ended");
				base.OnPrintEnded();
			}
		}

		[Fact]
		public void PagesPrintTheirBodiesUntilAPageIsCancelled()
		{
			ThreePageDocument document = new ThreePageDocument();
			document.PagePrinting += (s, e) => { document.Calls.Add("printing " + e.PageNumber); e.Cancel = e.PageNumber == 3; };
			document.PagePrinted += (s, e) => document.Calls.Add("printed " + e.PageNumber);
			PageController controller = new PageController();
			PrintRunner.Print(document, controller);

			Assert.Equal(new[] { "printing 1", "body", "printed 1", "printing 2", "body", "printed 2", "printing 3", "ended" }, document.Calls.ToArray());
			Assert.Equal(3, controller.Pages);
		}
	}
}
