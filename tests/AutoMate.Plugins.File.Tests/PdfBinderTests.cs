/*
 * Checks SetBinder's own rules. Its rows of field names and values must survive a Save into
 * AmlParam and a Load from a copy. UseSession must follow ResourceTypeConnection, and the enum's
 * TypeConverter must map it to and from the session controls' integer tab index.
 */
using System.ComponentModel;
using System.Linq;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.File.PDFUtility;
using Xunit;

namespace AutoMate.Plugins.File.Tests
{
    /// <summary>The PDF binders' own rules: Set's rows and the session choice.</summary>
    public class PdfBinderTests
    {
        // Set: the rows live in the step's parameters.

        [Fact]
        public void SetRowsSurviveSaveAndLoad()
        {
            var saved = new SetBinder();
            // The values hold commas, quotes, percent signs and apostrophes, so a round trip that
            // splits on separators or drops quoting would fail.
            saved.ListItems.Add(new FieldBindingListItem { FieldNames = "Name", FieldValues = "Smith, \"Jo\"" });
            saved.ListItems.Add(new FieldBindingListItem { FieldNames = "City", FieldValues = "%city%,'x'" });
            var parameters = new AmlParam();
            // The pane is null, so saving the rows must not depend on a pane.
            saved.Save(parameters, null);

            var copy = new AmlParam();
            // The parameters are copied through enumeration, so Load sees only the name-value
            // pairs Save wrote, not the same object.
            foreach (var parameter in parameters)
                copy[parameter.Key] = parameter.Value;
            var loaded = new SetBinder();
            loaded.Load(copy);

            // The rows must also come back in the order they were saved.
            Assert.Equal(new[] { "Name", "City" }, loaded.ListItems.Select(item => item.FieldNames));
            Assert.Equal(new[] { "Smith, \"Jo\"", "%city%,'x'" }, loaded.ListItems.Select(item => item.FieldValues));
        }

        [Theory]
        [InlineData(ResourceTypeConnection.File, false)]
        [InlineData(ResourceTypeConnection.Session, true)]
        public void SetUsesSessionExactlyWhenTheSessionIsChosen(ResourceTypeConnection connection, bool useSession)
        {
            Assert.Equal(useSession, new SetBinder { ResourceTypeConnection = connection }.UseSession);
        }

        // The session controls' tab index binds to ResourceTypeConnection: tab 0 the file, tab 1 the session.

        [Fact]
        public void SessionTabIndexConvertsToAndFromTheConnection()
        {
            // TypeDescriptor looks up the converter registered for the enum, and the test holds
            // that it maps Session to 1 and back.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(ResourceTypeConnection));

            Assert.Equal(1, converter.ConvertTo(ResourceTypeConnection.Session, typeof(int)));
            Assert.Equal(ResourceTypeConnection.Session, converter.ConvertFrom(1));
        }
    }
}
