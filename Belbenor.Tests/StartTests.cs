using System.Windows.Forms;
using IPSTRDataIFLib;
using Xunit;

namespace Belbenor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartPicksTheReceiverAndReadsItsPages()
        {
            using (Started app = new Started("EU"))
            {
                Assert.True(app.Form.Visible);
                Assert.Equal(enumModelDestination.EU, ModelInfo.GetDestination());
                // what the receiver holds is on the Network page: its name and address
                Assert.Equal("AV Receiver", app.Get<Label>("labelNetName").Text);
                Assert.Equal("127", app.Get<TextBox>("textBoxNetIPAd1").Text);
                Assert.False((bool)app.Call("IsParamUpdated"));
            }
        }
    }
}
