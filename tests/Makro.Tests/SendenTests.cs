using System.Windows.Forms;
using Xunit;

namespace Makro.Tests
{
    public class SendenTests
    {
        [Fact]
        public void Tastennamen_werden_getippt()
        {
            Form f = new Form();
            TextBox box = new TextBox();
            f.Controls.Add(box);
            f.Show();
            Application.DoEvents();
            // The window must be active and the box focused, or the sent keys go elsewhere.
            f.Activate();
            box.Focus();
            // "ShiftaD1" types "A1", "D1SpaceD2" types "1 2", and the "x" in "xBackD2" is erased
            // by Back before "2".
            foreach (string[] fall in new[] { new[] { "ShiftaD1", "A1" }, new[] { "D1SpaceD2", "1 2" }, new[] { "xBackD2", "2" } })
            {
                box.Text = "";
                Senden.TextSenden(fall[0]);
                Application.DoEvents();
                Assert.Equal(fall[1], box.Text);
            }
            // Längere Namen, die einen kürzeren enthalten, tippen dieselbe Taste wie ihr SendKeys-Code.
            foreach (string[] fall in new[] { new[] { "F10", "{F10}" }, new[] { "PageDown", "{PGDN}" }, new[] { "PrintScreen", "{PRTSC}" } })
            {
                box.Text = "";
                // The result of the SendKeys code becomes the expectation, so the test does not
                // assume what that key types.
                SendKeys.SendWait(fall[1]);
                Application.DoEvents();
                string erwartet = box.Text;
                box.Text = "";
                Senden.TextSenden(fall[0]);
                Application.DoEvents();
                Assert.Equal(erwartet, box.Text);
            }
            f.Close();
        }

        [Fact]
        public void countsubstring_zaehlt_Vorkommen()
        {
            // "AltxAlt" holds two separate occurrences.
            Assert.Equal(2, Senden.countsubstring("AltxAlt", "Alt"));
            Assert.Equal(0, Senden.countsubstring("Shift", "Alt"));
        }
    }
}
