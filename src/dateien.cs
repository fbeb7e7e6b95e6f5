using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Makro
{
    /// <summary>
    /// Holds a macro list as rows of strings and is stored to and read from an XML file chosen by
    /// the caller.
    /// </summary>
    [Serializable()]
    public class dateien
    {
        #region Konstruktoren
        // Konstruktoren werden benötigt
        public dateien() { }

        /// <summary>
        /// XmlSerializer writes this array form; the setter copies it into Liste when a file is
        /// read.
        /// </summary>
        public string[][] sList
        {
            get
            {
                return Liste.ToArray();
            }
            set
            {
                Liste = value.ToList();
            }
        }

        #endregion

        #region Felder - Objektvariablen

        // Liste von String-Arrays
        public List<string[]> Liste = new List<string[]>();

        #endregion

        #region Zugriffsmethoden - Serialisieren / Deserialisieren

        // Statische Methode um die Konfiguration aus einer XML-Datei zu laden.
        public static dateien LoadValues(string s_datei)
        {
            // A missing file or a file that cannot be read yields an empty list instead of an
            // error.
            dateien DateiObj = new dateien();

            if (File.Exists(s_datei))
            {
                XmlSerializer s = new XmlSerializer(typeof(dateien));
                FileStream fstr = File.Open(s_datei, FileMode.Open, FileAccess.Read);
                try
                {
                    // DTDs are refused and no external resolver is used, so the file cannot pull
                    // in outside content while being read.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (XmlReader reader = XmlReader.Create(fstr, settings))
                    {
                        // Any exception from reading is swallowed and the empty object made above
                        // is returned.
                        DateiObj = (dateien)s.Deserialize(reader);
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

            return DateiObj;  // das Konfigurationsobjekt zurückgeben
        }

        public void SaveValues(string s_datei)
        {
            XmlSerializer s = new XmlSerializer(typeof(dateien));
            // FileMode.Create truncates an existing file before writing, so a failed serialization
            // can leave it empty or partial.
            FileStream fstr = File.Open(s_datei, FileMode.Create, FileAccess.Write);
            try
            {
                s.Serialize(fstr, this);
            }
            catch (Exception e)
            {
                // Write errors are shown to the user and not passed on to the caller.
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
