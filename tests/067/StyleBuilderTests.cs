using System;
using System.Drawing;
using System.Web.UI.WebControls;
using Xunit;

namespace Tests
{
    public class StyleBuilderTests
    {
        [Fact]
        public void StyleBuilderBuildsCssText()
        {
            Type type = typeof(Infragistics.Web.UI.ListControls.DropDownDataBindingManager).Assembly.GetType("Infragistics.Documents.StyleBuilder");
            object builder = Activator.CreateInstance(type, true);
            Assert.False((bool)type.GetProperty("HasStyles").GetValue(builder));
            type.GetMethod("AddStyle", new[] { typeof(string), typeof(Unit) }).Invoke(builder, new object[] { "width", Unit.Pixel(25) });
            type.GetMethod("AddStyle", new[] { typeof(string), typeof(Enum) }).Invoke(builder, new object[] { "text-align", HorizontalAlign.NotSet });
            type.GetMethod("AddStyle", new[] { typeof(string) }).Invoke(builder, new object[] { "color:red" });
            type.GetMethod("AddBorder").Invoke(builder, new object[] { "border", BorderStyle.Solid, Unit.Pixel(1), Color.Red });
            type.GetMethod("AddBorder").Invoke(builder, new object[] { "border-top", BorderStyle.NotSet, Unit.Empty, Color.Blue });
            string nl = Environment.NewLine;
            Assert.Equal("\twidth: 25px;" + nl + "color:red;" + nl + "\tborder: Solid 1px Red;" + nl + "\tborder-top-color: Blue;" + nl, builder.ToString());
        }
    }
}
