/*
 * Checks engine-level types. UidSettings keeps its constructor options and raises PropertyChanged.
 * UiEngineException survives binary serialization with its code, and UiEngineErrorCode rejects
 * values outside its table.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Fdi.Ui;
using Fdi.Ui.ViewModel;
using Xunit;

namespace Tests.Ui
{
    public class EngineTests
    {
        [Fact]
        public void UidSettingsKeepTheChosenOptions()
        {
            var layout = new UidLayoutSettings();
            var settings = new UidSettings(false, layout, validateUidInput: false);
            Assert.False(settings.ValidateUidInput);
            Assert.Same(layout, settings.LayoutSettings);
            // ValidateUidInput follows the third argument, here true; the fourth argument is a
            // GaugeColorEddType.
            Assert.True(new UidSettings(false, layout, true, GaugeColorEddType.Default).ValidateUidInput);

            string changed = null;
            settings.PropertyChanged += (s, e) => changed = e.PropertyName;
            settings.Specialist = true;
            Assert.Equal("Specialist", changed);
            // A null layout settings argument throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new UidSettings(true, null, false));
        }

        [Fact]
        public void EngineExceptionKeepsItsCodeAcrossSerialization()
        {
            var exception = new UiEngineException(UiEngineErrorCode.UipHtmlFilePathIsEmptyOrNotSpecified);
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, exception);
                // Rewinds so that Deserialize reads from the start of what was just written.
                stream.Position = 0;
                var copy = (UiEngineException)formatter.Deserialize(stream);
                Assert.True(copy.ErrorCode == UiEngineErrorCode.UipHtmlFilePathIsEmptyOrNotSpecified);
                Assert.Equal(exception.Message, copy.Message);
            }
        }

        [Fact]
        public void ErrorCodesOutsideTheTableAreRejected()
        {
            // Converting 51 to UiEngineErrorCode throws ArgumentException, whereas 1 and 2 are
            // accepted and give different messages.
            Assert.Throws<ArgumentException>(() => { UiEngineErrorCode code = 51; });
            // The default value 0 is not rejected; its text reports it as unknown.
            Assert.Equal("Unknown error code 0", default(UiEngineErrorCode).ToString());
            Assert.NotEqual(new UiEngineException(1).Message, new UiEngineException(2).Message);
        }
    }
}
