/*
 * Lists the entries of a tanda file as read by ClassM3U, one row per entry with its 1-based
 * position, file name and duration, and sums what it can measure into a footer. Assigning Tanda is
 * the only way in, and each assignment rebuilds the list. Files are only read, never written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleTia.clases;

namespace alleTia.controles
{
    /// <summary>
    /// Muestra los audios de un archivo de tanda (.m3u) en su orden, con la duración de cada uno y
    /// el total. Lee la lista como TipoTanda calcula su duración, sin tocar el archivo.
    /// </summary>
    public class EditorVerTanda : XtraForm
    {
        public EditorVerTanda()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ruta del archivo de la tanda.
        /// </summary>
        public string Tanda
        {
            set { cargarTanda(value); }
        }

        private void cargarTanda(string archivo)
        {
            // Cleared first, so assigning Tanda twice replaces the rows instead of appending to
            // them.
            listAudios.Items.Clear();
            double total = 0;
            List<string> audios = ClassM3U.getAudiosFromM3U(archivo);
            for (int i = 0; i < audios.Count; i++)
            {
                string audio = audios[i];
                string duracion;
                if (audio.StartsWith("HTH - "))
                {
                    // Hora, temperatura o humedad: se arman al reproducir, no tienen duración fija.
                    duracion = "";
                }
                else if (!File.Exists(audio))
                {
                    duracion = "no se encuentra";
                }
                else
                {
                    double d = BassInterface.getDuracion(audio);
                    // A negative duration from getDuracion is shown as unreadable and left out of
                    // the total.
                    if (d < 0)
                    {
                        duracion = "no se puede leer";
                    }
                    else
                    {
                        duracion = BassInterface.GetDurationStr(d, true);
                        total += d;
                    }
                }
                ListViewItem item = new ListViewItem((i + 1).ToString());
                item.SubItems.Add(Path.GetFileName(audio));
                item.SubItems.Add(duracion);
                // The full path goes in the tooltip because the Audio column shows only the file
                // name.
                item.ToolTipText = audio;
                listAudios.Items.Add(item);
            }
            // The count includes entries without a duration. For example, three entries, one
            // missing and two of 30 and 45 seconds, show 3 audios with a 75-second total.
            lblTotal.Text = string.Format("{0} audios, duración total {1}", audios.Count, BassInterface.GetDurationStr(total, true));
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.listAudios = new System.Windows.Forms.ListView();
            this.colOrden = new System.Windows.Forms.ColumnHeader();
            this.colAudio = new System.Windows.Forms.ColumnHeader();
            this.colDuracion = new System.Windows.Forms.ColumnHeader();
            this.panelBotones = new System.Windows.Forms.Panel();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.botCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.panelBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // listAudios
            // 
            this.listAudios.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOrden,
            this.colAudio,
            this.colDuracion});
            this.listAudios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAudios.FullRowSelect = true;
            this.listAudios.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listAudios.MultiSelect = false;
            this.listAudios.Name = "listAudios";
            this.listAudios.ShowItemToolTips = true;
            this.listAudios.TabIndex = 0;
            this.listAudios.View = System.Windows.Forms.View.Details;
            // 
            // colOrden
            // 
            this.colOrden.Text = "#";
            this.colOrden.Width = 30;
            // 
            // colAudio
            // 
            this.colAudio.Text = "Audio";
            this.colAudio.Width = 340;
            // 
            // colDuracion
            // 
            this.colDuracion.Text = "Duración";
            this.colDuracion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colDuracion.Width = 100;
            // 
            // panelBotones
            // 
            this.panelBotones.Controls.Add(this.lblTotal);
            this.panelBotones.Controls.Add(this.botCerrar);
            this.panelBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBotones.Name = "panelBotones";
            this.panelBotones.Size = new System.Drawing.Size(494, 40);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 13);
            this.lblTotal.Name = "lblTotal";
            // 
            // botCerrar
            // 
            this.botCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botCerrar.Location = new System.Drawing.Point(407, 8);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new System.Drawing.Size(75, 23);
            this.botCerrar.TabIndex = 1;
            this.botCerrar.Text = "Cerrar";
            this.botCerrar.Click += new System.EventHandler(this.botCerrar_Click);
            // 
            // EditorVerTanda
            // 
            this.AcceptButton = this.botCerrar;
            this.CancelButton = this.botCerrar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 340);
            this.Controls.Add(this.listAudios);
            this.Controls.Add(this.panelBotones);
            this.MinimizeBox = false;
            this.Name = "EditorVerTanda";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tanda";
            this.panelBotones.ResumeLayout(false);
            this.panelBotones.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listAudios;
        private System.Windows.Forms.ColumnHeader colOrden;
        private System.Windows.Forms.ColumnHeader colAudio;
        private System.Windows.Forms.ColumnHeader colDuracion;
        private System.Windows.Forms.Panel panelBotones;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraEditors.SimpleButton botCerrar;
    }
}
