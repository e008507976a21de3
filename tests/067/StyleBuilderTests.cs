/*
 * AddStyle and AddBorder each append one line, tab-indented except the raw declaration; NotSet and
 * empty values are dropped, so the alignment writes nothing and the top border writes only its
 * color.
 */
using System;
using System.Drawing;
using System.Web.UI.WebControls;
using Infragistics.Documents;
using Xunit;

namespace Tests
{
    public class StyleBuilderTests
    {
        [Fact]
        public void StyleBuilderBuildsCssText()
        {
            StyleBuilder builder = new StyleBuilder();
            Assert.False(builder.HasStyles);
            builder.AddStyle("width", Unit.Pixel(25));
            // The cast selects the Enum overload of AddStyle.
            builder.AddStyle("text-align", (Enum)HorizontalAlign.NotSet);
            builder.AddStyle("color:red");
            builder.AddBorder("border", BorderStyle.Solid, Unit.Pixel(1), Color.Red);
            builder.AddBorder("border-top", BorderStyle.NotSet, Unit.Empty, Color.Blue);
            string nl = Environment.NewLine;
            Assert.True(builder.HasStyles);
            Assert.Equal("\twidth: 25px;" + nl + "color:red;" + nl + "\tborder: Solid 1px Red;" + nl + "\tborder-top-color: Blue;" + nl, builder.ToString());
        }
    }
}
