using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebNavigator;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;

namespace WebSite
{
    /// <summary>
    /// The classic controls' page: a text editor, a schedule and a calendar whose picked day comes
    /// back to the server; the tree, menu, date chooser and day view are refused their licence, and
    /// the page lists the refusals.
    /// </summary>
    public class ClassicPage : Page
    {
        protected WebTextEdit Name;
        protected WebScheduleInfo Schedule;
        protected WebCalendar Calendar;
        protected Label Picked;
        protected BulletedList Refused;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.Calendar.ValueChanged += delegate(object sender, ValueChangedEventArgs args) { this.Picked.Text = args.Value.ToString("yyyy-MM-dd"); };
            Func<Control>[] licensed = { () => new UltraWebTree(), () => new UltraWebMenu(), () => new WebDateChooser(), () => new WebDayView() };
            foreach (Func<Control> create in licensed)
            {
                try
                {
                    this.Form.Controls.Add(create());
                }
                catch (LicenseException ex)
                {
                    this.Refused.Items.Add(ex.Message);
                }
            }
        }
    }
}
