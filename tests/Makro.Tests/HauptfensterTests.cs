using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Makro.Tests
{
    /// <summary>
    /// Startet das Hauptfenster wie Program und drückt die Knöpfe der Anzeige.
    /// </summary>
    public class HauptfensterTests : IDisposable
    {
        static readonly string makrodatei = Path.Combine(Application.StartupPath, "Makro.xml");
        static readonly string einstellungsdatei = Path.Combine(Application.StartupPath, "Einstellung.xml");

        /// <summary>
        /// Every test starts without either file, so defaults and an empty list apply. The tests
        /// share these files and the static Program.DATEI, which is why they never run in parallel.
        /// </summary>
        public HauptfensterTests()
        {
            File.Delete(makrodatei);
            File.Delete(einstellungsdatei);
        }

        // Ein gescheiterter Test lässt sonst sein Fenster für die folgenden offen.
        public void Dispose()
        {
            // ToArray copies the list because closing removes forms from OpenForms. Invoke reaches
            // forms that belong to the program thread of the last test.
            foreach (Form offen in Application.OpenForms.Cast<Form>().ToArray())
                offen.Invoke((MethodInvoker)offen.Close);
        }

        static Hauptfenster Starten()
        {
            Hauptfenster f = new Hauptfenster();
            f.Show();
            // Pending window messages are handled before the test reads the controls.
            Application.DoEvents();
            return f;
        }

        static Control Teil(Form f, string name)
        {
            // The controls sit inside anzeige1, so they are found by name there.
            return f.Controls["anzeige1"].Controls[name];
        }

        static void Druecken(Form f, string knopf)
        {
            ((Button)Teil(f, knopf)).PerformClick();
        }

        static string[] Eintraege(Form f, string box)
        {
            return ((ComboBox)Teil(f, box)).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>
        /// The steps alternate delay and key, so an odd count fails on the missing key.
        /// </summary>
        static void MakroHinzufuegen(Form f, string ausloeser, params string[] schritte)
        {
            Teil(f, "co_makroausloeseradd").Text = ausloeser;
            Druecken(f, "btn_addmakro");
            for (int i = 0; i < schritte.Length; i += 2)
                SchrittSetzen(f, schritte[i], schritte[i + 1], "btn_addsubmakro");
        }

        static void SchrittSetzen(Form f, string ms, string taste, string knopf)
        {
            ((NumericUpDown)Teil(f, "num_ms")).Value = decimal.Parse(ms);
            Teil(f, "co_makrotasten").Text = taste;
            Druecken(f, knopf);
        }

        static void Waehlen(Form f, string box, int index)
        {
            ((ComboBox)Teil(f, box)).SelectedIndex = index;
        }

        static int Gewaehlt(Form f, string box)
        {
            return ((ComboBox)Teil(f, box)).SelectedIndex;
        }

        [Fact]
        public void Makros_hinzufuegen_umbenennen_loeschen()
        {
            Hauptfenster f = Starten();
            // Ohne Makro tun Ändern und Del nichts.
            Teil(f, "co_makroausloeseradd").Text = "F9";
            Druecken(f, "btn_makroausloeser_change");
            Druecken(f, "btn_delmakro");
            Assert.Empty(Eintraege(f, "co_makroausloeser"));
            Assert.Empty(Program.DATEI.Liste);

            MakroHinzufuegen(f, "F1", "100", "A");
            MakroHinzufuegen(f, "F2");
            Assert.Equal(new[] { "F1", "F2" }, Eintraege(f, "co_makroausloeser"));
            // A new macro becomes the selection and starts without steps.
            Assert.Equal(1, Gewaehlt(f, "co_makroausloeser"));
            Assert.Empty(Eintraege(f, "co_submakro"));
            Waehlen(f, "co_makroausloeser", 0);
            Assert.Equal(new[] { "100 ms A" }, Eintraege(f, "co_submakro"));

            Teil(f, "co_makroausloeseradd").Text = "F3";
            Druecken(f, "btn_makroausloeser_change");
            Assert.Equal(new[] { "F3", "F2" }, Eintraege(f, "co_makroausloeser"));
            // Renaming replaces only entry 0 and keeps the steps.
            Assert.Equal(new[] { "F3", "100", "A" }, Program.DATEI.Liste[0]);

            // Nach makrolisteladen ist kein Makro gewählt: die Knöpfe tun dann nichts.
            ((Anzeige)f.Controls["anzeige1"]).makrolisteladen();
            foreach (string knopf in new[] { "btn_makroausloeser_change", "btn_delmakro", "btn_addsubmakro", "btn_submakro_change", "btn_delsubmakro" })
                Druecken(f, knopf);
            Assert.Equal(new[] { "F3", "F2" }, Eintraege(f, "co_makroausloeser"));
            Assert.Equal(new[] { "F3", "100", "A" }, Program.DATEI.Liste[0]);
            Assert.Equal(new[] { "F2" }, Program.DATEI.Liste[1]);
            Waehlen(f, "co_makroausloeser", 0);

            Druecken(f, "btn_delmakro");
            Assert.Equal(new[] { "F2" }, Eintraege(f, "co_makroausloeser"));
            // After the first macro is deleted, the remaining one moves to index 0 and stays
            // selected.
            Assert.Equal(0, Gewaehlt(f, "co_makroausloeser"));
            Assert.Equal(new[] { "F2" }, Program.DATEI.Liste.Single());
            Assert.Empty(Eintraege(f, "co_submakro"));
            Druecken(f, "btn_delmakro");
            Assert.Empty(Eintraege(f, "co_makroausloeser"));
            Assert.Empty(Program.DATEI.Liste);
            f.Close();
        }

        [Fact]
        public void Schritte_hinzufuegen_aendern_loeschen()
        {
            Hauptfenster f = Starten();
            MakroHinzufuegen(f, "F1", "100", "A", "50", "B", "20", "C");
            Assert.Equal(new[] { "100 ms A", "50 ms B", "20 ms C" }, Eintraege(f, "co_submakro"));
            // Each added step becomes the selected one.
            Assert.Equal(2, Gewaehlt(f, "co_submakro"));

            // Die Wahl eines Schritts füllt Verzögerung und Taste.
            Waehlen(f, "co_submakro", 1);
            Assert.Equal(50m, ((NumericUpDown)Teil(f, "num_ms")).Value);
            Assert.Equal("B", Teil(f, "co_makrotasten").Text);
            SchrittSetzen(f, "70", "D", "btn_submakro_change");
            Assert.Equal(new[] { "100 ms A", "70 ms D", "20 ms C" }, Eintraege(f, "co_submakro"));
            Assert.Equal(new[] { "F1", "100", "A", "70", "D", "20", "C" }, Program.DATEI.Liste[0]);

            // Ein mittlerer Schritt: die Wahl bleibt an seiner Stelle.
            Druecken(f, "btn_delsubmakro");
            Assert.Equal(new[] { "100 ms A", "20 ms C" }, Eintraege(f, "co_submakro"));
            Assert.Equal(new[] { "F1", "100", "A", "20", "C" }, Program.DATEI.Liste[0]);
            Assert.Equal(1, Gewaehlt(f, "co_submakro"));
            Assert.Equal("C", Teil(f, "co_makrotasten").Text);

            // Der letzte Schritt: die Wahl rückt eins zurück.
            Druecken(f, "btn_delsubmakro");
            Assert.Equal(new[] { "100 ms A" }, Eintraege(f, "co_submakro"));
            Assert.Equal(new[] { "F1", "100", "A" }, Program.DATEI.Liste[0]);
            Assert.Equal(0, Gewaehlt(f, "co_submakro"));

            // Der einzige Schritt: nur der Auslöser bleibt.
            Druecken(f, "btn_delsubmakro");
            Assert.Empty(Eintraege(f, "co_submakro"));
            Assert.Equal(new[] { "F1" }, Program.DATEI.Liste[0]);

            // Ein Schritt ohne Taste.
            SchrittSetzen(f, "10", "", "btn_addsubmakro");
            // A step shows as "<ms> ms <key>", so an empty key leaves a trailing space.
            Assert.Equal(new[] { "10 ms " }, Eintraege(f, "co_submakro"));
            Assert.Equal(new[] { "F1", "10", "" }, Program.DATEI.Liste[0]);
            Assert.Equal("", Teil(f, "co_makrotasten").Text);
            f.Close();
        }

        [Fact]
        public void Makroliste_bleibt_ueber_Neustart()
        {
            Hauptfenster f = Starten();
            MakroHinzufuegen(f, "F1", "100", "A", "50", "B");
            // Step text is stored exactly as entered.
            MakroHinzufuegen(f, "F2", "0", "ShiftaD1");
            f.Close();

            f = Starten();
            Assert.Equal(new[] { "F1", "F2" }, Eintraege(f, "co_makroausloeser"));
            // After the restart, Load selects the first macro and the display selects its first
            // step.
            Assert.Equal(0, Gewaehlt(f, "co_makroausloeser"));
            Assert.Equal(new[] { "100 ms A", "50 ms B" }, Eintraege(f, "co_submakro"));
            Assert.Equal(0, Gewaehlt(f, "co_submakro"));
            Assert.Equal(new[] { "F2", "0", "ShiftaD1" }, Program.DATEI.Liste[1]);
            f.Close();

            // Eine fehlende und eine unlesbare Datei geben eine leere Liste.
            File.Delete(makrodatei);
            f = Starten();
            Assert.Empty(Eintraege(f, "co_makroausloeser"));
            Assert.Empty(Program.DATEI.Liste);
            f.Close();
            // Plain text is not a readable macro file.
            File.WriteAllText(makrodatei, "keine Makros");
            f = Starten();
            Assert.Empty(Eintraege(f, "co_makroausloeser"));
            Assert.Empty(Program.DATEI.Liste);
            f.Close();
        }

        [Fact]
        public void Einstellungen_bleiben_ueber_Neustart()
        {
            // On the first close, the default path is written into the settings.
            Starten().Close();
            Einstellungen e = Einstellungen.LoadValues();
            Assert.Equal(Application.StartupPath + @"\Makro.xml", e.smakrodatei);

            string eigene = Path.Combine(Path.GetTempPath(), "Makro-Test.xml");
            File.Delete(eigene);
            e.smakrodatei = eigene;
            e.sstart_stop = "F12";
            e.sms = "250";
            e.bms = true;
            e.bnacheinander = true;
            e.SaveValues();

            // This run loads the custom file, and its close saves there, not in the program
            // folder.
            Hauptfenster f = Starten();
            MakroHinzufuegen(f, "F5");
            f.Close();

            e = Einstellungen.LoadValues();
            Assert.Equal(eigene, e.smakrodatei);
            Assert.Equal("F12", e.sstart_stop);
            Assert.Equal("250", e.sms);
            Assert.True(e.bms);
            Assert.True(e.bnacheinander);
            Assert.Equal(new[] { "F5" }, dateien.LoadValues(eigene).Liste.Single());
            File.Delete(eigene);
        }

        /// <summary>
        /// Drückt eine echte Taste, wie xdotool sie schickt, und lässt dem Programm Zeit dafür.
        /// </summary>
        static void Taste(string name)
        {
            // The real key goes to the active window, and the pause lets the program thread handle
            // it before the next check.
            Process.Start("xdotool", "key " + name).WaitForExit();
            Thread.Sleep(500);
        }

        [Fact]
        public void Ausloeser_spielt_seine_Schritte_einmal()
        {
            // Program.Main läuft in seinem eigenen Thread mit seiner Nachrichtenschleife.
            Thread programm = new Thread(() => typeof(Hauptfenster).Assembly.EntryPoint.Invoke(null, null));
            programm.SetApartmentState(ApartmentState.STA);
            programm.IsBackground = true;
            programm.Start();
            Hauptfenster f;
            // Invoke needs a created handle, so the test waits for both the form and its handle.
            while ((f = Application.OpenForms.OfType<Hauptfenster>().LastOrDefault()) == null || !f.IsHandleCreated)
                Thread.Sleep(50);
            Control box = null;
            // The controls belong to the program thread, so they are changed only through Invoke.
            f.Invoke((MethodInvoker)(() =>
            {
                MakroHinzufuegen(f, "F2", "0", "ShiftaD1", "100", "D2");
                MakroHinzufuegen(f, "Return", "0", "D3");
                MakroHinzufuegen(f, "Shift", "0", "Space");
                // "123" ist der Zahlwert von F12, aber kein Tastenname.
                MakroHinzufuegen(f, "123", "0", "D5");
                box = Teil(f, "co_makroausloeseradd");
                box.Text = "";
                // The empty, focused box collects whatever the macros type.
                box.Focus();
            }));
            Func<string> text = () => (string)f.Invoke((Func<string>)(() => box.Text));
            Taste("F3");
            // F3 has no macro, and F12 matches only the numeric "123", so nothing is typed.
            Taste("F12");
            Assert.Equal("", text());
            Taste("F2");
            // "ShiftaD1" types "A1", and then "D2" types "2".
            Assert.Equal("A12", text());
            // Keypad Enter is expected to arrive as Return and play "D3".
            Taste("KP_Enter");
            // Shift_L arrives as ShiftKey and is looked up as Shift.
            Taste("Shift_L");
            Assert.Equal("A123 ", text());
            f.Invoke((MethodInvoker)f.Close);
            // Closing the form ends Application.Run, so Main returns and the thread finishes.
            programm.Join();
        }
    }
}
