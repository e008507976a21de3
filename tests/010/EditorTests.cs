/*
 * Tests editor controls: click cycling of a check editor, licence refusal of the radio button and
 * its group manager, and a combo editor's selection over its value list. Click invokes the
 * protected Control.OnClick by reflection, so no window or mouse input is needed.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Raises a click through the protected OnClick, the way a user click would reach the
        /// control.
        /// </summary>
        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ACheckEditorCyclesItsStatesWhenClicked()
        {
            using (UltraCheckEditor check = new UltraCheckEditor())
            {
                int changes = 0;
                check.CheckedChanged += delegate { changes++; };
                // Two clicks go from unchecked to checked and back, counting two changes.
                Click(check);
                Click(check);
                Assert.Equal(CheckState.Unchecked, check.CheckState);

                // With ThreeState on, clicks cycle Checked, Indeterminate, Unchecked, adding three
                // changes for five in all.
                check.ThreeState = true;
                Click(check);
                Assert.Equal(CheckState.Checked, check.CheckState);
                Click(check);
                Assert.Equal(CheckState.Indeterminate, check.CheckState);
                Click(check);
                Assert.Equal(CheckState.Unchecked, check.CheckState);
                Assert.Equal(5, changes);
            }
        }

        [Fact]
        public void TheLicenceProviderRefusesTheRadioButtonAndItsGroupManager()
        {
            Assert.Throws<LicenseException>(() => new UltraRadioButton());
            Assert.Throws<LicenseException>(() => new UltraRadioButtonGroupManager());
        }

        [Fact]
        public void AComboEditorShowsItsValueListAndReportsTheSelectedValue()
        {
            using (UltraComboEditor combo = new UltraComboEditor())
            {
                combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
                combo.Items.Add(1, "one");
                combo.Items.Add(new ValueListItem(2, "two"));
                int selections = 0;
                combo.SelectionChanged += delegate { selections++; };

                // Index 1 is the second item, with data value 2 and text two.
                combo.SelectedIndex = 1;
                Assert.Equal(2, combo.SelectedItem.DataValue);
                Assert.Equal("two", combo.Text);
                Assert.Equal(1, combo.FindString("two"));

                // Clearing the items drops the selection and raises SelectionChanged a second
                // time.
                combo.Items.Clear();
                Assert.Null(combo.SelectedItem);
                Assert.Equal(2, selections);
            }
        }
    }
}
