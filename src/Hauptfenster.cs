using System;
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
    }
}
