using MqWebUI;
using Xunit;

namespace MqWebUI.Tests
{
    public class ListViewSettingsTests
    {
        [Fact]
        public void EmptySettings_ReadTheirDefaultsUntilSetAgain()
        {
            // Setting "" makes the getter return the default, and a later non-empty value is kept
            // as given.
            MqLVUIDetails objDetails = new MqLVUIDetails();
            objDetails.Display.ColHeaders = "";
            objDetails.Filter.DefaultFieldCaption = "";
            objDetails.Selection.ValueFieldName = "";
            objDetails.Selection.IDFieldName = "";

            Assert.Equal("Value", objDetails.Display.ColHeaders);
            Assert.Equal("Value", objDetails.Filter.DefaultFieldCaption);
            Assert.Equal("tName", objDetails.Selection.ValueFieldName);
            Assert.Equal("nID", objDetails.Selection.IDFieldName);

            objDetails.Display.ColHeaders = "Name,Status";
            Assert.Equal("Name,Status", objDetails.Display.ColHeaders);
        }

        [Fact]
        public void UnsetSettings_StayNullAndTheGroupsStartReady()
        {
            MqLVUIDetails objDetails = new MqLVUIDetails();

            // Values never set stay null; defaults replace only an empty string that was set.
            Assert.Null(objDetails.Display.ColHeaders);
            Assert.Null(objDetails.Filter.DefaultFieldCaption);
            Assert.Null(objDetails.Selection.ValueFieldName);
            Assert.Null(objDetails.Selection.IDFieldName);
            Assert.Equal("", objDetails.Display.TemplateFile);
            Assert.Equal(0, objDetails.Display.ColExtLV.Count);
            // Display returns the same object every time, so changes made through it persist.
            Assert.Same(objDetails.Display, objDetails.Display);
        }
    }
}
