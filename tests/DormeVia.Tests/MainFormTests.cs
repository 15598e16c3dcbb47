/*
 * Checks that constructing MainForm registers it as MainForm.Instance, reports a connection and
 * starts with the voltage display.
 */
using Xunit;

namespace DormeVia.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsAndReportsTheDeviceConnected()
        {
            using (MainForm form = new MainForm())
            {
                Assert.Same(form, MainForm.Instance);
                Assert.True(form.Connected);
                Assert.Equal(ShockDisplay.ShockDisplayVoltage, form.Display);
            }
        }
    }
}
