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
            f.Activate();
            box.Focus();
            foreach (string[] fall in new[] { new[] { "ShiftaD1", "A!" }, new[] { "D1SpaceD2", "1 2" }, new[] { "xBackD2", "2" } })
            {
                box.Text = "";
                Senden.TextSenden(fall[0]);
                Application.DoEvents();
                Assert.Equal(fall[1], box.Text);
            }
            f.Close();
        }

        [Fact]
        public void countsubstring_zaehlt_Vorkommen()
        {
            Assert.Equal(2, Senden.countsubstring("AltxAlt", "Alt"));
            Assert.Equal(0, Senden.countsubstring("Shift", "Alt"));
        }
    }
}
