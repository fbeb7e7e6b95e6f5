/*
 * Edits a list of macros kept in Program.DATEI.Liste, where each entry is a string array: element
 * 0 names the trigger key, and the elements after it come in pairs of a delay in milliseconds and
 * a key name. The upper combo box lists the triggers. The lower one lists the steps of the
 * selected trigger as "delay ms key". makrolisteladen fills both boxes from the shared list, and
 * selecting a trigger refills the steps through makroauslesen. The button handlers change the list
 * and the boxes side by side, so trigger item i must keep matching list entry i, and step item k
 * must match array elements 2k+1 and 2k+2.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace Makro
{
    public partial class Anzeige : UserControl
    {
        /// <summary>
        /// Runs after InitializeComponent has created the controls, then fills the trigger picker
        /// and the step key picker with the same fixed key names. Both pickers keep the default
        /// editable style, so the user may also type text that is not in the list.
        /// </summary>
        public Anzeige()
        {
            InitializeComponent();
            this.co_makroausloeseradd.Items.Add("Alt");
            this.co_makroausloeseradd.Items.Add("Control");
            this.co_makroausloeseradd.Items.Add("Shift");
            this.co_makroausloeseradd.Items.Add("Back");
            this.co_makroausloeseradd.Items.Add("Pause");
            this.co_makroausloeseradd.Items.Add("CapsLock");
            this.co_makroausloeseradd.Items.Add("Capital");
            this.co_makroausloeseradd.Items.Add("Delete");
            this.co_makroausloeseradd.Items.Add("Up");
            this.co_makroausloeseradd.Items.Add("Down");
            this.co_makroausloeseradd.Items.Add("Left");
            this.co_makroausloeseradd.Items.Add("Right");
            this.co_makroausloeseradd.Items.Add("End");
            this.co_makroausloeseradd.Items.Add("Enter");
            this.co_makroausloeseradd.Items.Add("Return");
            this.co_makroausloeseradd.Items.Add("Escape");
            this.co_makroausloeseradd.Items.Add("Help");
            this.co_makroausloeseradd.Items.Add("Home");
            this.co_makroausloeseradd.Items.Add("Insert");
            this.co_makroausloeseradd.Items.Add("NumLock");
            this.co_makroausloeseradd.Items.Add("Next");
            this.co_makroausloeseradd.Items.Add("PageDown");
            this.co_makroausloeseradd.Items.Add("Prior");
            this.co_makroausloeseradd.Items.Add("PageUp");
            this.co_makroausloeseradd.Items.Add("Print");
            this.co_makroausloeseradd.Items.Add("PrintScreen");
            this.co_makroausloeseradd.Items.Add("Snapshot");
            this.co_makroausloeseradd.Items.Add("Scroll");
            this.co_makroausloeseradd.Items.Add("Tab");
            this.co_makroausloeseradd.Items.Add("F1");
            this.co_makroausloeseradd.Items.Add("F2");
            this.co_makroausloeseradd.Items.Add("F3");
            this.co_makroausloeseradd.Items.Add("F4");
            this.co_makroausloeseradd.Items.Add("F5");
            this.co_makroausloeseradd.Items.Add("F6");
            this.co_makroausloeseradd.Items.Add("F7");
            this.co_makroausloeseradd.Items.Add("F8");
            this.co_makroausloeseradd.Items.Add("F9");
            this.co_makroausloeseradd.Items.Add("F10");
            this.co_makroausloeseradd.Items.Add("F11");
            this.co_makroausloeseradd.Items.Add("F12");
            this.co_makroausloeseradd.Items.Add("F13");
            this.co_makroausloeseradd.Items.Add("F14");
            this.co_makroausloeseradd.Items.Add("F15");
            this.co_makroausloeseradd.Items.Add("F16");
            this.co_makroausloeseradd.Items.Add("Add");
            this.co_makroausloeseradd.Items.Add("Subtract");
            this.co_makroausloeseradd.Items.Add("Multiply");
            this.co_makroausloeseradd.Items.Add("Divide");
            this.co_makroausloeseradd.Items.Add("Space");
            this.co_makroausloeseradd.Items.Add("D0");
            this.co_makroausloeseradd.Items.Add("NumPad0");
            this.co_makroausloeseradd.Items.Add("D1");
            this.co_makroausloeseradd.Items.Add("NumPad1");
            this.co_makroausloeseradd.Items.Add("D2");
            this.co_makroausloeseradd.Items.Add("NumPad2");
            this.co_makroausloeseradd.Items.Add("D3");
            this.co_makroausloeseradd.Items.Add("NumPad3");
            this.co_makroausloeseradd.Items.Add("D4");
            this.co_makroausloeseradd.Items.Add("NumPad4");
            this.co_makroausloeseradd.Items.Add("D5");
            this.co_makroausloeseradd.Items.Add("NumPad5");
            this.co_makroausloeseradd.Items.Add("D6");
            this.co_makroausloeseradd.Items.Add("NumPad6");
            this.co_makroausloeseradd.Items.Add("D7");
            this.co_makroausloeseradd.Items.Add("NumPad7");
            this.co_makroausloeseradd.Items.Add("D8");
            this.co_makroausloeseradd.Items.Add("NumPad8");
            this.co_makroausloeseradd.Items.Add("D9");
            this.co_makroausloeseradd.Items.Add("NumPad9");
            this.co_makroausloeseradd.Items.Add("Decimal");
            this.co_makroausloeseradd.Items.Add("Separator");

            // The step key picker gets the same names in the same order as the trigger picker
            // above.
            this.co_makrotasten.Items.Add("Alt");
            this.co_makrotasten.Items.Add("Control");
            this.co_makrotasten.Items.Add("Shift");
            this.co_makrotasten.Items.Add("Back");
            this.co_makrotasten.Items.Add("Pause");
            this.co_makrotasten.Items.Add("CapsLock");
            this.co_makrotasten.Items.Add("Capital");
            this.co_makrotasten.Items.Add("Delete");
            this.co_makrotasten.Items.Add("Up");
            this.co_makrotasten.Items.Add("Down");
            this.co_makrotasten.Items.Add("Left");
            this.co_makrotasten.Items.Add("Right");
            this.co_makrotasten.Items.Add("End");
            this.co_makrotasten.Items.Add("Enter");
            this.co_makrotasten.Items.Add("Return");
            this.co_makrotasten.Items.Add("Escape");
            this.co_makrotasten.Items.Add("Help");
            this.co_makrotasten.Items.Add("Home");
            this.co_makrotasten.Items.Add("Insert");
            this.co_makrotasten.Items.Add("NumLock");
            this.co_makrotasten.Items.Add("Next");
            this.co_makrotasten.Items.Add("PageDown");
            this.co_makrotasten.Items.Add("Prior");
            this.co_makrotasten.Items.Add("PageUp");
            this.co_makrotasten.Items.Add("Print");
            this.co_makrotasten.Items.Add("PrintScreen");
            this.co_makrotasten.Items.Add("Snapshot");
            this.co_makrotasten.Items.Add("Scroll");
            this.co_makrotasten.Items.Add("Tab");
            this.co_makrotasten.Items.Add("F1");
            this.co_makrotasten.Items.Add("F2");
            this.co_makrotasten.Items.Add("F3");
            this.co_makrotasten.Items.Add("F4");
            this.co_makrotasten.Items.Add("F5");
            this.co_makrotasten.Items.Add("F6");
            this.co_makrotasten.Items.Add("F7");
            this.co_makrotasten.Items.Add("F8");
            this.co_makrotasten.Items.Add("F9");
            this.co_makrotasten.Items.Add("F10");
            this.co_makrotasten.Items.Add("F11");
            this.co_makrotasten.Items.Add("F12");
            this.co_makrotasten.Items.Add("F13");
            this.co_makrotasten.Items.Add("F14");
            this.co_makrotasten.Items.Add("F15");
            this.co_makrotasten.Items.Add("F16");
            this.co_makrotasten.Items.Add("Add");
            this.co_makrotasten.Items.Add("Subtract");
            this.co_makrotasten.Items.Add("Multiply");
            this.co_makrotasten.Items.Add("Divide");
            this.co_makrotasten.Items.Add("Space");
            this.co_makrotasten.Items.Add("D0");
            this.co_makrotasten.Items.Add("NumPad0");
            this.co_makrotasten.Items.Add("D1");
            this.co_makrotasten.Items.Add("NumPad1");
            this.co_makrotasten.Items.Add("D2");
            this.co_makrotasten.Items.Add("NumPad2");
            this.co_makrotasten.Items.Add("D3");
            this.co_makrotasten.Items.Add("NumPad3");
            this.co_makrotasten.Items.Add("D4");
            this.co_makrotasten.Items.Add("NumPad4");
            this.co_makrotasten.Items.Add("D5");
            this.co_makrotasten.Items.Add("NumPad5");
            this.co_makrotasten.Items.Add("D6");
            this.co_makrotasten.Items.Add("NumPad6");
            this.co_makrotasten.Items.Add("D7");
            this.co_makrotasten.Items.Add("NumPad7");
            this.co_makrotasten.Items.Add("D8");
            this.co_makrotasten.Items.Add("NumPad8");
            this.co_makrotasten.Items.Add("D9");
            this.co_makrotasten.Items.Add("NumPad9");
            this.co_makrotasten.Items.Add("Decimal");
            this.co_makrotasten.Items.Add("Separator");
        }

        /// <summary>
        /// Exposes the delay box as text, so a delay split from a step item can be written straight
        /// back. The setter parses with decimal.Parse, which throws on text that is not a number.
        /// NumericUpDown throws when the value lies outside Minimum (0 by default) and Maximum.
        /// </summary>
        public string ms
        {
            get
            {
                
                return this.num_ms.Value.ToString();
            }
            set
            {
                this.num_ms.Value = decimal.Parse(value);
            }
        }

        /// <summary>
        /// Rebuilds the step box from the list entry of the selected trigger. It does nothing when
        /// the list is empty.
        /// </summary>
        public void makroauslesen()
        {
            if (Program.DATEI.Liste.Count != 0)
            {
                this.co_submakro.Items.Clear();
                // With no trigger selected the index is -1, so the first entry's steps are shown
                // instead.
                var it = this.co_makroausloeser.SelectedIndex ;
                if (it < 0)
                    it = 0;
                // i visits the odd indices 1, 3, 5 and so on, and each pair (i, i+1) is a delay
                // followed by a key. For example, {"F1","100","A","250","B"} gives the items "100
                // ms A" and "250 ms B".
                for (int i = 1; i < Program.DATEI.Liste[it].GetLength(0); i += 2)
                {
                    this.co_submakro.Items.Add(Program.DATEI.Liste[it][i] + " ms " + Program.DATEI.Liste[it][i + 1]);
                }
            }
        }

        /// <summary>
        /// Reloads the trigger names from element 0 of every list entry, then refills the steps
        /// through makroauslesen.
        /// </summary>
        public void makrolisteladen()
        {
            if (Program.DATEI.Liste.Count != 0)
            {
                // Clearing the items drops the selection, so the following makroauslesen sees
                // index -1 and shows the steps of the first entry.
                this.co_makroausloeser.Items.Clear();
                foreach (string[] x in Program.DATEI.Liste)
                {
                    this.co_makroausloeser.Items.Add(x[0]);
                }
            }
            makroauslesen();
        }

        /// <summary>
        /// Renames the selected trigger in both the box and its list entry at the same index; the
        /// entry's steps stay unchanged. It needs a selection, because index -1 would throw on both
        /// sides.
        /// </summary>
        public void makroausloeseraendern(string s)
        {
            this.co_makroausloeser.Items[this.co_makroausloeser.SelectedIndex] = s;
            Program.DATEI.Liste[this.co_makroausloeser.SelectedIndex][0] = s;
        }

        /// <summary>
        /// Appends a trigger with no steps, which is a one-element array, at the same position in
        /// the box and in the list. The text is taken as it is, whether it is empty or already
        /// present.
        /// </summary>
        public void addmakroausloeser(string s)
        {
            this.co_makroausloeser.Items.Add(s);
            string[] x = new string[] { s };
            Program.DATEI.Liste.Add(x);

            // This must come after the list is extended. The selection change fires
            // co_makroausloeser_SelectedIndexChanged, which reads Program.DATEI.Liste at this
            // index and so clears the step box.
            this.co_makroausloeser.SelectedIndex = this.co_makroausloeser.Items.Count - 1;
        }
        /// <summary>
        /// Overwrites the selected step in the box and in the array. Step k is stored at 2k+1 and
        /// 2k+2, so step 1 of {"F1","100","A","250","B"} is at indices 3 and 4.
        /// </summary>
        public void submakroaendern(string sms, string s)
        {
            // A count of 2 or less means the trigger has no steps yet, since a complete entry
            // holds its name plus one pair for each step.
            if (Program.DATEI.Liste[this.co_makroausloeser.SelectedIndex].Count() > 2)
            {
                this.co_submakro.Items[this.co_submakro.SelectedIndex] = sms + " ms " + s;

                Program.DATEI.Liste[this.co_makroausloeser.SelectedIndex][this.co_submakro.SelectedIndex * 2 + 1] = sms;
                Program.DATEI.Liste[this.co_makroausloeser.SelectedIndex][this.co_submakro.SelectedIndex * 2 + 2] = s;
            }
        }

        /// <summary>
        /// Arrays have a fixed length, so the entry is copied into an ArrayList, extended by the
        /// delay and the key, and converted back into a new string[] that replaces it. For example,
        /// {"F1"} with ("100","A") becomes {"F1","100","A"}.
        /// </summary>
        public void addsubmakro(string sms, string s)
        {
            this.co_submakro.Items.Add(sms + " ms " + s);

            ArrayList al = new ArrayList();
            foreach (string x in Program.DATEI.Liste[this.co_makroausloeser.SelectedIndex])
            {
                al.Add(x);
            }
            al.Add(sms);
            al.Add(s);
            string[] arr = (string[])al.ToArray(typeof(string));
            Program.DATEI.Liste[this.co_makroausloeser.SelectedIndex] = arr;


            // Selecting the new step fires co_submakro_SelectedIndexChanged, which copies its
            // delay and key back into the edit controls.
            this.co_submakro.SelectedIndex = this.co_submakro.Items.Count - 1;
        }

        /// <summary>
        /// Adds whatever is typed or picked in the trigger picker as a new macro, with no check for
        /// duplicates or empty text.
        /// </summary>
        private void btn_addmakro_Click(object sender, EventArgs e)
        {
            this.addmakroausloeser(this.co_makroausloeseradd.Text);
        }

        private void btn_makroausloeser_change_Click(object sender, EventArgs e)
        {
            // Without a selected macro there is no entry to rename.
            if (this.co_makroausloeser.SelectedIndex >= 0)
                this.makroausloeseraendern(this.co_makroausloeseradd.Text);
        }

        /// <summary>
        /// Removes the selected macro from the list and from the box at the same index, so list
        /// entries and box items stay aligned.
        /// </summary>
        private void btn_delmakro_Click(object sender, EventArgs e)
        {
            if (this.co_makroausloeser.SelectedIndex >= 0)
            {
                Program.DATEI.Liste.RemoveAt(this.co_makroausloeser.SelectedIndex);
                // The index is saved before the item is removed, because removing the selected
                // item changes SelectedIndex.
                var x = this.co_makroausloeser.SelectedIndex;
                this.co_makroausloeser.Items.RemoveAt(this.co_makroausloeser.SelectedIndex);
                if (this.co_makroausloeser.Items.Count > 0)
                {
                    // The item that moved into the freed slot is selected, or the previous one
                    // when the last item was removed. For example, deleting index 2 of 3 items
                    // selects index 1. When no items remain, nothing is selected.
                    if (x < this.co_makroausloeser.Items.Count)
                        this.co_makroausloeser.SelectedIndex = x;
                    else
                        this.co_makroausloeser.SelectedIndex = x - 1;
                }
            }
        }

        /// <summary>
        /// Appends the values in the delay box and the key picker as a new step. This needs a
        /// selected trigger, because the step is added to that trigger's list entry.
        /// </summary>
        private void btn_addsubmakro_Click(object sender, EventArgs e)
        {
            if (this.co_makroausloeser.SelectedIndex >= 0)
                this.addsubmakro(this.num_ms.Value.ToString(), this.co_makrotasten.Text);
        }

        private void btn_submakro_change_Click(object sender, EventArgs e)
        {
            // A macro must be selected and have at least one step before a step can be changed.
            if(this.co_makroausloeser.SelectedIndex >= 0 && this.co_submakro.Items.Count > 0)
                this.submakroaendern(this.num_ms.Value.ToString(),this.co_makrotasten.Text);
        }

        /// <summary>
        /// Removes the selected step by copying the entry into a new array while skipping the pair
        /// at 2k+1 and 2k+2. Deleting step 0 of {"F1","100","A","250","B"} skips indices 1 and 2
        /// and gives {"F1","250","B"}.
        /// </summary>
        private void btn_delsubmakro_Click(object sender, EventArgs e)
        {
            if (this.co_makroausloeser.SelectedIndex >= 0 && this.co_submakro.Items.Count > 0)
            {
                string[] alt = Program.DATEI.Liste[this.co_makroausloeser.SelectedIndex];
                int sel = this.co_submakro.SelectedIndex;
                // The new array is exactly two elements shorter, because one step takes up one
                // delay and one key.
                string[] arr = new string[alt.Length - 2];
                int j = 0;
                // The j bound stops the copy once the shorter array is full.
                for (int i = 0; i < alt.Length && j < arr.Length; ++i)
                {
                    if (i != sel * 2 + 1 && i != sel * 2 + 2)
                    {
                        arr[j] = alt[i];
                        j++;
                    }

                }
                // The old array is replaced rather than changed, because arrays cannot shrink.
                Program.DATEI.Liste[this.co_makroausloeser.SelectedIndex] = arr;
                // This is the same reselection rule as in btn_delmakro_Click. Selecting a
                // remaining step fires co_submakro_SelectedIndexChanged, which loads that step
                // into the edit controls.
                var d = this.co_submakro.SelectedIndex;
                this.co_submakro.Items.RemoveAt(this.co_submakro.SelectedIndex);
                if (this.co_submakro.Items.Count > 0)
                {
                    if (d < this.co_submakro.Items.Count)
                        this.co_submakro.SelectedIndex = d;
                    else
                        this.co_submakro.SelectedIndex = d - 1;
                }
                    
            }
        }

        /// <summary>
        /// Switching triggers reloads the steps and selects the first one, whose delay and key then
        /// appear in the edit controls. If the trigger has no steps, the edit controls keep their
        /// previous values.
        /// </summary>
        private void co_makroausloeser_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.makroauslesen();
            if (this.co_submakro.Items.Count > 0)
                this.co_submakro.SelectedIndex = 0;
        }

        private void co_submakro_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono fires this while Items.RemoveAt takes the selected step away, with no step
            // selected; the controls then keep their values until the next step is selected.
            if (this.co_submakro.SelectedItem == null)
                return;
            // Each item text has the form "delay ms key", as built in makroauslesen and
            // addsubmakro. Splitting on " ms " puts the delay in x[0] and the key in x[1], which is
            // empty for a step without a key. Both go back into the edit controls, so "Ändern"
            // starts from the step's current values.
            string[] x = this.co_submakro.SelectedItem.ToString().Split(new string[] { " ms " }, StringSplitOptions.None);
            // Delays written by this control come from num_ms.Value.ToString(), so they parse back
            // within the box's range.
            this.ms = x[0];
            this.co_makrotasten.Text = x[1];
        }
    }
}
