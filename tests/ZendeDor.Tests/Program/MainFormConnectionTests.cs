using System.Windows.Forms;
using Xunit;

namespace ZendeDor.Tests
{
    [Collection("ui")]
    public class MainFormConnectionTests : IClassFixture<RegisterStandIn>
    {
        readonly RegisterStandIn register;
        public MainFormConnectionTests(RegisterStandIn register_) { register = register_; }

        [Fact]
        public void Lan_VersionButton_ShowsRegisterVersion()
        {
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                Assert.Equal(register.LanPort.ToString(), Ui.Get<TextBox>(form, "MainConnectionLanPort_text").Text);
                Ui.Get<RadioButton>(form, "MainConnectionLan_radio").Checked = true;
                Assert.True(form.Command_OK(Solrerex.CMD.GET_VER, "?"));
                // A successful command must raise no message box.
                Assert.Empty(dialogs);
            });
        }
    }
}
