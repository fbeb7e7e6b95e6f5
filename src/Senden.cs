using System;
using System.Windows.Forms;

namespace Makro
{
    /// <summary>
    /// Turns a sequence of recorded key names into a SendKeys string and types it into the window
    /// that has focus.
    /// </summary>
    public class Senden
    {
        public static void TextSenden(string Text)
        {
            string Temp = string.Empty;

            foreach (char C in Text.ToCharArray())
            {

                // Characters SendKeys treats as special are wrapped in braces first, so they are
                // typed literally and later braces added by the key-name table are not escaped
                // again.
                if (C == '{') { Temp += "{{}"; } else
                    if (C == '}') { Temp += "{}}"; } else
                        if (C == '[') { Temp += "{[}"; } else
                            if (C == ']') { Temp += "{]}"; } else
                                if (C == '+') { Temp += "{+}"; } else
                                    if (C == '^') { Temp += "{^}"; } else
                                        if (C == '%') { Temp += "{%}"; } else
                                            if (C == '~') { Temp += "{~}"; } else
                                                if (C == '(') { Temp += "{(}"; } else
                                                    if (C == ')') { Temp += "{)}"; } else
                                     Temp += C.ToString();
            }


            Text = Temp;

            // Alt, Control and Shift hold their modifier for the one key that follows them, as
            // SendKeys' own % ^ + do; "AltAB" becomes "%AB".
            Text = Text.Replace("Alt", "%");

            Text = Text.Replace("Control", "^");

            Text = Text.Replace("Shift", "+");

            // Replacements run in this order and match substrings, so a later name can hit text
            // produced by an earlier one; "Up" also matches inside "PageUp" only if "PageUp" had
            // not been replaced before it, and so "PageDown" and "PrintScreen" go before "Down"
            // and "Print".
            Text = Text.Replace("Back", "{BS}");
            Text = Text.Replace("Pause", "{BREAK}");
            Text = Text.Replace("CapsLock", "{CAPSLOCK}");
            Text = Text.Replace("Capital", "{CAPSLOCK}");
            Text = Text.Replace("Delete", "{DEL}");
            Text = Text.Replace("End", "{END}");
            Text = Text.Replace("Enter", "{ENTER}");
            Text = Text.Replace("Return", "{ENTER}");
            Text = Text.Replace("Escape", "{ESC}");
            Text = Text.Replace("Help", "{HELP}");
            Text = Text.Replace("Home", "{HOME}");
            Text = Text.Replace("Insert", "{INSERT}");
            Text = Text.Replace("Left", "{LEFT}");
            Text = Text.Replace("NumLock", "{NUMLOCK}");
            Text = Text.Replace("Next", "{PGDN}");
            Text = Text.Replace("PageDown", "{PGDN}");
            Text = Text.Replace("Down", "{DOWN}");
            Text = Text.Replace("Prior", "{PGUP}");
            Text = Text.Replace("PageUp", "{PGUP}");
            Text = Text.Replace("PrintScreen", "{PRTSC}");
            Text = Text.Replace("Print", "{PRTSC}");
            Text = Text.Replace("Snapshot", "{PRTSC}");
            Text = Text.Replace("Right", "{RIGHT}");
            Text = Text.Replace("Scroll", "{SCROLLLOCK}");
            Text = Text.Replace("Tab", "{TAB}");
            Text = Text.Replace("Up", "{UP}");
            // "F1" is replaced before "F10" to "F16", so those first become "{F1}0" and so on;
            // their own lines then turn that into "{F10}".
            Text = Text.Replace("F1", "{F1}");
            Text = Text.Replace("F2", "{F2}");
            Text = Text.Replace("F3", "{F3}");
            Text = Text.Replace("F4", "{F4}");
            Text = Text.Replace("F5", "{F5}");
            Text = Text.Replace("F6", "{F6}");
            Text = Text.Replace("F7", "{F7}");
            Text = Text.Replace("F8", "{F8}");
            Text = Text.Replace("F9", "{F9}");
            Text = Text.Replace("{F1}0", "{F10}");
            Text = Text.Replace("{F1}1", "{F11}");
            Text = Text.Replace("{F1}2", "{F12}");
            Text = Text.Replace("{F1}3", "{F13}");
            Text = Text.Replace("{F1}4", "{F14}");
            Text = Text.Replace("{F1}5", "{F15}");
            Text = Text.Replace("{F1}6", "{F16}");
            Text = Text.Replace("Add", "{ADD}");
            Text = Text.Replace("Subtract", "{SUBTRACT}");
            Text = Text.Replace("Multiply", "{MULTIPLY}");
            Text = Text.Replace("Divide", "{DIVIDE}");
            Text = Text.Replace("Space", " ");
            // "D0" runs before "NumPad0", so the "d0" inside "NumPad0" is not matched because
            // Replace is case-sensitive.
            Text = Text.Replace("D0", "0");
            Text = Text.Replace("NumPad0", "0");
            Text = Text.Replace("D1", "1");
            Text = Text.Replace("NumPad1", "1");
            Text = Text.Replace("D2", "2");
            Text = Text.Replace("NumPad2", "2");
            Text = Text.Replace("D3", "3");
            Text = Text.Replace("NumPad3", "3");
            Text = Text.Replace("D4", "4");
            Text = Text.Replace("NumPad4", "4");
            Text = Text.Replace("D5", "5");
            Text = Text.Replace("NumPad5", "5");
            Text = Text.Replace("D6", "6");
            Text = Text.Replace("NumPad6", "6");
            Text = Text.Replace("D7", "7");
            Text = Text.Replace("NumPad7", "7");
            Text = Text.Replace("D8", "8");
            Text = Text.Replace("NumPad8", "8");
            Text = Text.Replace("D9", "9");
            Text = Text.Replace("NumPad9", "9");
            // Decimal is typed as a comma and Separator as a minus sign.
            Text = Text.Replace("Decimal", ",");
            Text = Text.Replace("Separator", "-");

            // SendWait blocks until the target application has processed the keystrokes.
            SendKeys.SendWait(Text);
        }

        /// <summary>
        /// Counts non-overlapping occurrences by how much the text shrinks when they are removed;
        /// "AltxAlt" with "Alt" gives 6 / 3 = 2. An empty substring divides by zero.
        /// </summary>
        public static int countsubstring(string stext, string substring)
        {
            int lengthstring = stext.Length - stext.Replace(substring, "").Length;
            return lengthstring / substring.Length;

        }
    }
}
