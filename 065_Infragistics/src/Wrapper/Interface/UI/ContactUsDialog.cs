using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Wrapper.Interface.UI
{
    /// <summary>
    /// The "Contact Us" window that the base form's button opens beside it: links to the forums and
    /// to the support request page, each opened in the browser.
    /// </summary>
    public class ContactUsDialog : Form
    {
        public ContactUsDialog()
        {
            Text = SR.GetString("IWI_ContactUs");
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 90);

            Controls.Add(CreateLink(SR.GetString("IWI_ContactUs_PostToForums"), SR.GetString("IWI_ContactUs_ForumsPage"), 15));
            Controls.Add(CreateLink(SR.GetString("IWI_ContactUs_SubmitSupportRequest"), SR.GetString("IWI_ContactUs_DevSupportPage"), 45));
        }

        private static LinkLabel CreateLink(string text, string url, int y)
        {
            LinkLabel link = new LinkLabel();
            link.Text = text;
            link.SetBounds(15, y, 270, 20);
            link.LinkClicked += delegate { System.Diagnostics.Process.Start(url); };
            return link;
        }
    }
}
