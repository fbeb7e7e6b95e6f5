using System;
using System.Windows.Forms;

namespace Makro
{
    static class Program
    {
        /// <summary>
        /// Die Makroliste, die Anzeige bearbeitet und Hauptfenster lädt, speichert und abspielt.
        /// </summary>
        public static dateien DATEI = new dateien();

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Hauptfenster());
        }
    }
}
