/*
 * Holds a named group of Artistico items with display settings (Atenuar, Ganancia, DefaultSize and
 * two colors) and stores the whole group as XML in a .arte file named after the group, inside the
 * folderTile setting folder. Load replaces the current state with the file's contents. Save writes
 * the current state back. Delete removes the file and clears the defaultFileArte setting when that
 * setting names this group. Colors travel through integer ARGB properties because the Color
 * properties are excluded from the XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace alleTia
{
    /// <summary>
    /// The XML round trip in Load and Save uses only XmlSerializer, which needs the public
    /// parameterless constructor below.
    /// </summary>
    [Serializable]
    public class ClassArtisticos
    {
        /// <summary>
        /// Creates a group with an empty item list, Atenuar 30, Ganancia 0, DefaultSize 100, a
        /// DarkTurquoise background and black text.
        /// </summary>
        public ClassArtisticos(string grupo)
        {
            this.Grupo = grupo;
            this.Items = new List<Artistico>();
            setDefaults();
            this.SetDefaultColors();
        }
        /// <summary>
        /// Load also calls this when a file holds DefaultSize 0, so all three values are reset
        /// together. Colors are not touched here.
        /// </summary>
        private void setDefaults()
        {
            Atenuar = 30;
            Ganancia = 0;
            DefaultSize = 100;
        }
        public void SetDefaultColors()
        {
            BackColor = System.Drawing.Color.DarkTurquoise;
            ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// XmlSerializer uses this constructor. It sets nothing, so Items stays null and the
        /// numbers stay 0 until the XML fills them. Callers using it directly must set Items before
        /// Add or CambiarColorATodoslosItems.
        /// </summary>
        public ClassArtisticos()
        {
            //solo para serialization
        }

        [XmlElement("Grupo")]
        public string Grupo
        { get; set; }

        [XmlElement("Atenuar")]
        public int Atenuar
        { get; set; }

        [XmlElement("Ganancia")]
        public int Ganancia
        { get; set; }

        [XmlElement("DefaultSize")]
        public int DefaultSize
        { get; set; }

        /// <summary>
        /// The color is kept only as an ARGB integer in IntForeColor. An unset value of 0 reads
        /// back as fully transparent black.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color ForeColor
        {
            get { return System.Drawing.Color.FromArgb(IntForeColor); }
            set { IntForeColor = value.ToArgb(); }
        }
        [XmlElement("ForeColor")]
        public int IntForeColor
        { get; set; }


        /// <summary>
        /// Uses the same ARGB-integer scheme as ForeColor. Save treats IntBackColor 0 as unset and
        /// restores both default colors.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color BackColor
        {
            get { return System.Drawing.Color.FromArgb(IntBackColor); }
            set { IntBackColor = value.ToArgb(); }
        }
        [XmlElement("BackColor")]
        public int IntBackColor
        { get; set; }

        [XmlElement("Items")]
        public List<Artistico> Items
        { get; set; }

         
        /// <summary>
        /// The defaultFileArte setting is compared with the file name minus its extension, which is
        /// the datos.CleanFileName result. Only the in-memory setting changes here. Any exception
        /// is swallowed by the empty catch.
        /// </summary>
        public void Delete()
        {
            try
            {
                string FILENAME = datos.CleanFileName(this.Grupo) + ".arte";
                string FULLPATHDEFAULT = Path.Combine(Properties.Settings.Default.folderTile, FILENAME);
                File.Delete(FULLPATHDEFAULT);
                string sname = Properties.Settings.Default.defaultFileArte;
                if (sname==Path.GetFileNameWithoutExtension(FULLPATHDEFAULT))
                {
                    Properties.Settings.Default.defaultFileArte = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Items is cleared first. If the file is missing or fails to deserialize, the other values
        /// are kept but the item list ends up empty.
        /// </summary>
        public void Load()
        {
            string grupoClean=datos.CleanFileName(this.Grupo);
            string FILENAME = grupoClean + ".arte";

            if (this.Items!=null) Items.Clear();
            if (!Directory.Exists(Properties.Settings.Default.folderTile)) Directory.CreateDirectory(Properties.Settings.Default.folderTile);
            string FULLPATHDEFAULT = Path.Combine(Properties.Settings.Default.folderTile, FILENAME);
            if (File.Exists(FULLPATHDEFAULT))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer serializer;
                    System.IO.TextReader tr;

                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(ClassArtisticos));
                    tr = new System.IO.StreamReader(FULLPATHDEFAULT);
                    System.Object obj = serializer.Deserialize(tr);
                    tr.Close();

                    // Values are copied into this instance instead of replacing it, so existing
                    // references see the loaded data. Grupo may change to the name stored in the
                    // file.
                    ClassArtisticos d = (ClassArtisticos)obj;
                    Grupo = d.Grupo;
                    Items = d.Items;
                    Atenuar = d.Atenuar;
                    Ganancia = d.Ganancia;
                    DefaultSize = d.DefaultSize;
                    // The check runs after the copy. A zero DefaultSize therefore also overwrites
                    // the just-loaded Atenuar and Ganancia with 30 and 0.
                    if (d.DefaultSize==0) setDefaults(); //cuando sea 0 setea los defaults porque puede ser que no tenga musica
                    ForeColor = d.ForeColor;
                    BackColor = d.BackColor;
                }
                catch { }
            }
        }

        /// <summary>
        /// Pushes the group's two colors onto every item and then persists at once.
        /// </summary>
        public void CambiarColorATodoslosItems()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                this.Items[i].ForeColor = ForeColor;
                this.Items[i].BackColor = BackColor;
            }
            Save();
        }

        public void Save()
        {
            // An IntBackColor of 0 is read as never set, so both colors are reset to their
            // defaults before writing.
            if (IntBackColor == 0)
                this.SetDefaultColors();

            string grupoClean = datos.CleanFileName(Grupo);
            string FILENAME = grupoClean + ".arte";
            // This branch runs when datos.CleanFileName gives nothing for Grupo. The group is then
            // renamed misArtisticos so the file is not named only by its extension.
            if (FILENAME == ".arte")
            {
                FILENAME = "misArtisticos.arte";
                this.Grupo = "misArtisticos";
            }


                if (!Directory.Exists(Properties.Settings.Default.folderTile)) Directory.CreateDirectory(Properties.Settings.Default.folderTile);

                string FULLPATHDEFAULT = Path.Combine(Properties.Settings.Default.folderTile, FILENAME);

                System.Xml.Serialization.XmlSerializer writer =
                new System.Xml.Serialization.XmlSerializer(typeof(ClassArtisticos));
                // StreamWriter truncates any existing file with this name, and the whole object,
                // including Items, is serialized into it.
                System.IO.TextWriter file = new StreamWriter(FULLPATHDEFAULT);
                writer.Serialize(file, this);

                file.Close();
        }

        /// <summary>
        /// Appends with no duplicate check and no save. Call Save to persist.
        /// </summary>
        public void Add(Artistico arte)
        {
            this.Items.Add(arte);
        }

    }
}
