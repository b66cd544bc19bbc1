using System.Linq;
using System.Xml.Linq;
using MqDashBoard;
using Xunit;

namespace DashEndpoint.Tests
{
    public class DashBoardLayoutTests
    {
        [Fact]
        public void SettingsString_ReadsColumnsOneToThreeInOrder_AndWritesThemBack()
        {
            // Keys other than column1 to column3 are ignored. Spaces after commas are trimmed, and
            // positions count from 1 within a column.
            DashBoardLayout objLayout = new DashBoardLayout("column2=15, 17&widgets=4&column3=&column1=1&column4=9");

            Assert.Equal("1:1:1 15:2:1 17:2:2", string.Join(" ", objLayout.InstalledWidgets.Select(w => w.WidgetID + ":" + w.Column + ":" + w.Position)));
            Assert.Equal("column1=1&column2=15,17&column3=", objLayout.GetSettingsString());
            Assert.Equal("column1=&column2=&column3=", new DashBoardLayout("").GetSettingsString());
        }

        [Fact]
        public void AddWidgets_OnlyAvailableAndNotInstalled_ToTheShortestColumn_RemoveWidgets_FromAnyColumn()
        {
            XElement xAvailable = new XElement("UserWidgets", new[] { 1, 15, 17, 20, 22 }.Select(intID => new XElement("UserWidget", new XElement("ID", intID))));
            DashBoardLayout objLayout = new DashBoardLayout("column1=1,15&column2=17&column3=");

            // 15 is already installed and 99 is not available. 20 goes to the empty column3, then
            // 22 goes to column2, the first of the columns holding one widget.
            objLayout.AddWidgets("20,15,99,22", xAvailable);
            Assert.Equal("column1=1,15&column2=17,22&column3=20", objLayout.GetSettingsString());

            objLayout.RemoveWidgets("15,22,99");
            Assert.Equal("column1=1&column2=17&column3=20", objLayout.GetSettingsString());
        }
    }
}
