using System;
using System.Threading;
using System.Windows.Forms;

namespace Makro
{
    public partial class Hauptfenster : Form
    {
        private Einstellungen einstellungen;

        public Hauptfenster()
        {
            InitializeComponent();
        }

        private void Hauptfenster_Load(object sender, EventArgs e)
        {
            this.einstellungen = Einstellungen.LoadValues();
            // Ohne eingetragene Makrodatei liegt sie wie Einstellung.xml im Programmordner.
            if (string.IsNullOrEmpty(this.einstellungen.smakrodatei))
                this.einstellungen.smakrodatei = Application.StartupPath + @"\Makro.xml";
            Program.DATEI = dateien.LoadValues(this.einstellungen.smakrodatei);
            this.anzeige1.makrolisteladen();
            // Das erste Makro wird gewählt, damit Ändern, Del und die Schritte darauf wirken.
            if (this.anzeige1.co_makroausloeser.Items.Count > 0)
                this.anzeige1.co_makroausloeser.SelectedIndex = 0;
        }

        private void Hauptfenster_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.DATEI.SaveValues(this.einstellungen.smakrodatei);
            this.einstellungen.SaveValues();
        }

        /// <summary>
        /// Spielt jedes Makro, dessen Auslöser (Eintrag 0) die gedrückte Taste benennt. Anders als
        /// KeyDown läuft das unter Mono einmal je Tastendruck, welches Steuerelement auch den Fokus hat.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys taste = keyData & Keys.KeyCode;
            // Die Umschalttasten selbst heißen in der Auslöserliste Alt, Control und Shift.
            if (taste == Keys.Menu)
                taste = Keys.Alt;
            else if (taste == Keys.ControlKey)
                taste = Keys.Control;
            else if (taste == Keys.ShiftKey)
                taste = Keys.Shift;
            bool gespielt = false;
            foreach (string[] makro in Program.DATEI.Liste)
            {
                if (Enum.IsDefined(typeof(Keys), makro[0]) && (Keys)Enum.Parse(typeof(Keys), makro[0]) == taste)
                {
                    // Jeder Schritt: erst seine Verzögerung abwarten, dann seine Tasten senden.
                    for (int i = 1; i + 1 < makro.Length; i += 2)
                    {
                        Thread.Sleep(int.Parse(makro[i]));
                        Senden.TextSenden(makro[i + 1]);
                    }
                    gespielt = true;
                }
            }
            return gespielt || base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
