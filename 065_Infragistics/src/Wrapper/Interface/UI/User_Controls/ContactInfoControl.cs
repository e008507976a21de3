using System;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.FormattedLinkLabel;

namespace Infragistics.Wrapper.Interface.UI.User_Controls
{
    /// <summary>
    /// A control that displays basic contact information such as region, phone numbers and email.
    /// </summary>
    public partial class ContactInfoControl : UserControl
    {
        /// <summary>
        /// The name of the region the corresponding contact information is for.
        /// </summary>
        [Localizable(true)]
        public string RegionName
        {
            get { return this.lblRegion.Text; }
            set { this.lblRegion.Text = value; } 
        }

        /// <summary>
        /// The phone numbers to display for the phone number region.
        /// </summary>
        [Localizable(true)]
        public string PhoneNumbers
        {
            get { return this.lblPhoneNumbers.Text; }
            set { this.lblPhoneNumbers.Text = value; }
        }

        /// <summary>
        /// The description text displayed with the email address.
        /// </summary>
        [Localizable(true)]
        public string EmailDescription
        {
            get { return this.lblEmailDescription.Text; }
            set { this.lblEmailDescription.Text = value; }
        }

        /// <summary>
        /// The email address being displayed.  Clicking the email address link, will launch another email application if available to do so with the email address being set as the receipients email address.
        /// </summary>
        [Localizable(true)]
        public string EmailAddress
        {
            get { return this.linklabelEmailAddress.Text; }
            set { this.linklabelEmailAddress.Value = String.Format("<a href=\"{0}\">{0}</a>", value); }
        }

        /// <summary>
        /// Creates an instance of a contact information control to provide basic company information.
        /// </summary>
        public ContactInfoControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this resource string replaces any description the
            // designer resources applied.
            this.EmailDescription = SR.GetString("IWI_ContactInfo_EmailDescription");
        }

        /// <summary>
        /// Called when a link is clicked.
        /// </summary>
        /// <param name="sender">The object that sent the event to be handled.</param>
        /// <param name="e">Information about the link clicked event.</param>
        private void linklabelEmailAddress_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            try
            {
                // The mailto address is built from the label's Text, and the default mail handler
                // opens it.
                System.Diagnostics.Process.Start(String.Format("mailto:{0}", this.linklabelEmailAddress.Text));
            }
            catch (Exception)
            {
                // Any failure to start the mail program, such as no registered handler, ends here
                // and shows the address instead.
                MessageBox.Show(this.ParentForm, SR.GetString("IWI_Error_CouldNotCreateEmail", this.linklabelEmailAddress.Text));
            }
        }
    }
}
