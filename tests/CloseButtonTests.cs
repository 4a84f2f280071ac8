/*
 * Checks that CloseButton.Disable and Enable change the static IsEnable flag with each call on two
 * shown forms.
 */
using System.Windows.Forms;
using ObEyUtility;
using Xunit;

namespace Tests
{
    public class CloseButtonTests
    {
        [Fact]
        public void DisableThenEnableGraysAndRestoresTheCloseItem()
        {
            using (Form first = new Form())
            using (Form second = new Form())
            {
                first.Show();
                second.Show();
                CloseButton.Disable(first);
                Assert.False(CloseButton.IsEnable);
                CloseButton.Disable(second);
                // IsEnable is expected true here although the second form is still disabled, so it
                // follows the last call rather than each form.
                CloseButton.Enable(first);
                Assert.True(CloseButton.IsEnable);
                CloseButton.Enable(second);
                Assert.True(CloseButton.IsEnable);
            }
        }
    }
}
