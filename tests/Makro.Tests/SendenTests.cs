/*
 * Tests for Senden: one shows a form with a focused text box, lets Senden.TextSenden type into it
 * and compares what arrived with fixed text or with SendKeys output, the other checks
 * countsubstring's counts.
 */
using System;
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
            // The form must be shown, its messages pumped and the box focused, so that sent
            // keystrokes land in the box.
            f.Show();
            Application.DoEvents();
            f.Activate();
            box.Focus();
            // Leert die Box, lässt senden tippen und gibt zurück, was ankam.
            Func<Action, string> getippt = senden => { box.Text = ""; senden(); Application.DoEvents(); return box.Text; };
            // Each pair is input and expected text; "xBackD2" types x, erases it with Back and
            // leaves "2".
            foreach (string[] fall in new[] { new[] { "ShiftaD1", "A1" }, new[] { "D1SpaceD2", "1 2" }, new[] { "xBackD2", "2" } })
                Assert.Equal(fall[1], getippt(() => Senden.TextSenden(fall[0])));
            // Längere Namen, die einen kürzeren enthalten, tippen dieselbe Taste wie ihr SendKeys-Code.
            foreach (string[] fall in new[] { new[] { "F10", "{F10}" }, new[] { "PageDown", "{PGDN}" }, new[] { "PrintScreen", "{PRTSC}" } })
                Assert.Equal(getippt(() => SendKeys.SendWait(fall[1])), getippt(() => Senden.TextSenden(fall[0])));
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
