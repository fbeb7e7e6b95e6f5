using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace Makro
{
    /// <summary>
    /// User settings that live in one fixed XML file in the program folder.
    /// </summary>
    [Serializable()]
    public class Einstellungen
    {
        // ISerializable ist hier nicht mehr notwendig
        // die Serialisierung/Deserialisierung wird von der Klasse "Einstellungen" gesteuert

        #region Konstruktoren
        // Konstruktoren werden benötigt
        public Einstellungen()
        {
            // Every string starts empty and every flag false, which is also what LoadValues
            // returns when no file can be read.
            s_makrodatei = s_start_stop = s_ms = string.Empty;
            b_ms = b_nacheinander = false;
        }
        #endregion

        #region Felder - Objektvariablen

        /// <summary>
        /// The leading backslash is needed because it is appended directly to
        /// Application.StartupPath, which has no trailing separator.
        /// </summary>
        private const string EINSTELLUNGEN = @"\Einstellung.xml";
        private string s_makrodatei;
        private string s_start_stop;
        /// <summary>
        /// The delay is kept as text as the user entered it; nothing here checks that it is a
        /// number.
        /// </summary>
        private string s_ms;
        private bool b_nacheinander, b_ms;

        #endregion

        #region Eigenschaften

        public string smakrodatei
        {
            get { return s_makrodatei; }
            set { s_makrodatei = value; }
        }
        public string sstart_stop
        {
            get { return s_start_stop; }
            set { s_start_stop = value; }
        }
        public string sms
        {
            get { return s_ms; }
            set { s_ms = value; }
        }
        public bool bnacheinander
        {
            get { return b_nacheinander; }
            set { b_nacheinander = value; }
        }
        public bool bms
        {
            get { return b_ms; }
            set { b_ms = value; }
        }
        #endregion

        #region Zugriffsmethoden - Serialisieren / Deserialisieren

        // Statische Methode um die Konfiguration aus einer XML-Datei zu laden.
        public static Einstellungen LoadValues()
        {
            // The path depends on the program folder, not the working directory, so settings
            // follow the executable.
            string s_datei = Application.StartupPath + EINSTELLUNGEN;
            Einstellungen EinstellObj = new Einstellungen();  // Objekt-Instanz erzeugen

            if (File.Exists(s_datei))
            {
                XmlSerializer s = new XmlSerializer(typeof(Einstellungen));
                FileStream fstr = File.Open(s_datei, FileMode.Open, FileAccess.Read);
                try
                {
                    // DTD processing is prohibited and external references are not resolved while
                    // the file is read.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (XmlReader reader = XmlReader.Create(fstr, settings))
                    {
                        // If deserialization fails the defaults from the constructor are kept and
                        // no message is shown.
                        EinstellObj = (Einstellungen)s.Deserialize(reader);
                    }
                }
                catch
                {
                    // Beim einlesen kam es zu einem Fehler.
                }
                finally
                {
                    fstr.Close();
                }
            }

            return EinstellObj;  // das Konfigurationsobjekt zurückgeben
        }

        // Instanzmethode um die Konfiguration in einer XML-Datei zu speichern.
        public void SaveValues()
        {
            string s_datei = Application.StartupPath + EINSTELLUNGEN;
            XmlSerializer s = new XmlSerializer(typeof(Einstellungen));
            // FileMode.Create overwrites the previous file, so settings are replaced as a whole on
            // each save.
            FileStream fstr = File.Open(s_datei, FileMode.Create, FileAccess.Write);
            try
            {
                s.Serialize(fstr, this);
            }
            catch (Exception e)
            {
                // Errors are reported in a message box; the caller cannot tell whether saving
                // succeeded.
                MessageBox.Show(e.Message);
            }
            finally
            {
                fstr.Close();
            }
        }
    }
    #endregion
}
