/*
 * Edits or creates one streaming server record, and the caller reads the result from sv after the
 * dialog closes. Load copies the record into the controls, or sets defaults when sv is null, and
 * the combos then enable the fields that apply and show the bitrate kept for the chosen encoder.
 * Guardar validates, creates a record if there was none, writes every field back and sets
 * guardado. FormClosing clears sv whenever guardado is still false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleTia.clases;

namespace alleTia.forms
{
    /// <summary>
    /// Edita un servidor de streaming. sv null al abrir crea uno nuevo; al cerrar, sv queda null
    /// si se canceló. El servidor recibido solo se modifica al Guardar.
    /// </summary>
    public class StreamingServerEdit : XtraForm
    {
        /// <summary>
        /// These names are also the values stored in Encoder and compared in getBitrate and in the
        /// save switch, so all three must stay identical.
        /// </summary>
        private static readonly string[] encoders = { "MP3 Lame", "AAC+ Winamp", "OGG" };
        /// <summary>
        /// The values are boxed integers, so the combo's EditValue holds an int that
        /// Convert.ToInt32 reads back directly.
        /// </summary>
        private static readonly object[] bitrates = { 32, 48, 64, 96, 128, 160, 192, 256, 320 };
        /// <summary>
        /// The list is computed once per form instance, and the missing-encoder label compares the
        /// encoder text against it.
        /// </summary>
        private readonly List<string> encodersInstalados = StreamingClass.detectarEncodersInstalados();
        /// <summary>
        /// Only a successful Guardar sets this, and FormClosing reads it.
        /// </summary>
        private bool guardado;

        public StreamingServidor sv { get; set; }

        public StreamingServerEdit()
        {
            InitializeComponent();
        }

        private void StreamingServerEdit_Load(object sender, EventArgs e)
        {
            if (sv == null)
            {
                Text = "Nuevo servidor";
                // The type combo's index doubles as the TipoServidor value, so its item order must
                // match the enum's.
                comboTipo.SelectedIndex = (int)TipoServidor.IceCast;
                spinPort.Value = 8000;
                spinSID.Value = 1;
                comboEncoder.SelectedIndex = 0;
                comboBitrate.EditValue = 128;
                return;
            }
            Text = "Servidor: " + sv.NombreInterno;
            txtNombre.Text = sv.NombreInterno;
            comboTipo.SelectedIndex = (int)sv.Tipo;
            txtAddress.Text = sv.Address;
            spinPort.Value = sv.Port;
            txtMount.Text = sv.MountPoint;
            spinSID.Value = sv.SID;
            txtPassword.Text = sv.Password;
            txtUsuario.Text = sv.Username;
            txtEstacion.Text = sv.NombreDeEstacion;
            // An encoder name that is not in the list gives -1, which leaves no encoder selected,
            // and Guardar then asks for one.
            comboEncoder.SelectedIndex = Array.IndexOf(encoders, sv.Encoder);
            // This covers the case where setting the index raised no change, such as -1. The empty
            // text then falls through to the MP3 field.
            comboBitrate.EditValue = getBitrate(sv, comboEncoder.Text);
        }

        /// <summary>
        /// Cada encoder guarda su bitrate en su propio campo (lameBitrate, aacBitrate, oggBitrate).
        /// </summary>
        private static int getBitrate(StreamingServidor s, string encoder)
        {
            // Any text other than the AAC and OGG names, including empty, reads the MP3 field. A
            // stored value of 0 or less becomes 128, so an OGG server with oggBitrate 0 shows 128.
            int b = encoder == "AAC+ Winamp" ? s.aacBitrate : encoder == "OGG" ? s.oggBitrate : s.lameBitrate;
            return b > 0 ? b : 128;
        }

        /// <summary>
        /// This handler also fires on Load's own selection, so the fields start enabled or disabled
        /// to match the record.
        /// </summary>
        private void comboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // El punto de montaje es de IceCast; el SID, de ShoutCast v2.
            txtMount.Enabled = comboTipo.SelectedIndex == (int)TipoServidor.IceCast;
            spinSID.Enabled = comboTipo.SelectedIndex == (int)TipoServidor.ShoutCastV2;
        }

        private void comboEncoder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a new server sv is null, so switching encoder keeps whatever bitrate is shown.
            if (sv != null)
                comboBitrate.EditValue = getBitrate(sv, comboEncoder.Text);
            // Conectar busca el programa del encoder en la carpeta codecs.
            lblEncoder.Visible = comboEncoder.SelectedIndex > -1 && !encodersInstalados.Contains(comboEncoder.Text);
        }

        private void botGuardar_Click(object sender, EventArgs e)
        {
            string error = "";
            // Only the first failing check is reported. The mount point is required only for
            // IceCast, and the user name is never required.
            if (string.IsNullOrWhiteSpace(txtNombre.Text))
                error = "Escriba el nombre del servidor";
            else if (string.IsNullOrWhiteSpace(txtAddress.Text))
                error = "Escriba la dirección del servidor";
            else if (comboTipo.SelectedIndex == (int)TipoServidor.IceCast && string.IsNullOrWhiteSpace(txtMount.Text))
                error = "Escriba el punto de montaje";
            else if (comboEncoder.SelectedIndex < 0 || comboBitrate.SelectedIndex < 0)
                error = "Elija el encoder y el bitrate";
            if (error != "")
            {
                datos.Mensaje(error);
                return;
            }

            // A record is created only after validation passes, so a rejected save never leaves a
            // half-filled object in sv.
            if (sv == null)
                sv = nuevoServidor();
            sv.NombreInterno = txtNombre.Text.Trim();
            sv.Tipo = (TipoServidor)comboTipo.SelectedIndex;
            sv.Address = txtAddress.Text.Trim();
            sv.Port = (int)spinPort.Value;
            // The mount point and SID are written for every type, even while their controls are
            // disabled.
            sv.MountPoint = txtMount.Text.Trim();
            sv.SID = (int)spinSID.Value;
            // The password and the station name are stored exactly as typed, without trimming.
            sv.Password = txtPassword.Text;
            sv.Username = txtUsuario.Text.Trim();
            sv.NombreDeEstacion = txtEstacion.Text;
            sv.Encoder = comboEncoder.Text;
            int bitrate = Convert.ToInt32(comboBitrate.EditValue);
            // Only the selected encoder's bitrate field changes. The others keep their earlier
            // values, which come back if the user later switches encoder.
            switch (sv.Encoder)
            {
                case "AAC+ Winamp":
                    sv.aacBitrate = bitrate;
                    break;
                case "OGG":
                    sv.oggBitrate = bitrate;
                    break;
                default:
                    sv.lameBitrate = bitrate;
                    break;
            }
            guardado = true;
            Close();
        }

        /// <summary>
        /// Valores de un servidor nuevo para lo que este diálogo no edita. txNombre quita la ruta
        /// del título que se envía.
        /// </summary>
        private static StreamingServidor nuevoServidor()
        {
            // All three bitrates start at 128, matching getBitrate's fallback, and this also fills
            // the Lame settings that the dialog never shows.
            return new StreamingServidor
            {
                Username = "",
                lameSample = 44100,
                lameModo = "Default",
                lameCalidad = "Speed",
                aacBitrate = 128,
                aacExtension = ".aac",
                oggBitrate = 128,
                lameBitrate = 128,
                Genero = "",
                URLDeEstacion = "",
                txNombre = true
            };
        }

        private void botCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void StreamingServerEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Esc, via CancelButton, and the title-bar close both pass through here. A record
            // passed in stays untouched, because only Guardar writes to it.
            if (!guardado)
                sv = null;
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboTipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtMount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinSID = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuario = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtEstacion = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.comboEncoder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.comboBitrate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblEncoder = new DevExpress.XtraEditors.LabelControl();
            this.botGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.botCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Nombre Interno:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(120, 12);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(220, 20);
            this.txtNombre.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Tipo:";
            // 
            // comboTipo
            // 
            this.comboTipo.Location = new System.Drawing.Point(120, 38);
            this.comboTipo.Name = "comboTipo";
            this.comboTipo.Properties.Items.AddRange(new object[] {
            "ShoutCast",
            "ShoutCast v2",
            "IceCast"});
            this.comboTipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboTipo.Size = new System.Drawing.Size(220, 20);
            this.comboTipo.TabIndex = 1;
            this.comboTipo.SelectedIndexChanged += new System.EventHandler(this.comboTipo_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Dirección:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(120, 64);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(220, 20);
            this.txtAddress.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 93);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Puerto:";
            // 
            // spinPort
            // 
            this.spinPort.Location = new System.Drawing.Point(120, 90);
            this.spinPort.Name = "spinPort";
            this.spinPort.Properties.IsFloatValue = false;
            this.spinPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.spinPort.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinPort.Size = new System.Drawing.Size(80, 20);
            this.spinPort.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 119);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Punto de montaje:";
            // 
            // txtMount
            // 
            this.txtMount.Location = new System.Drawing.Point(120, 116);
            this.txtMount.Name = "txtMount";
            this.txtMount.Size = new System.Drawing.Size(220, 20);
            this.txtMount.TabIndex = 4;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 145);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "SID (v2):";
            // 
            // spinSID
            // 
            this.spinSID.Location = new System.Drawing.Point(120, 142);
            this.spinSID.Name = "spinSID";
            this.spinSID.Properties.IsFloatValue = false;
            this.spinSID.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.spinSID.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinSID.Size = new System.Drawing.Size(80, 20);
            this.spinSID.TabIndex = 5;
            // 
            // labelUsuario (usuario administrador del servidor: oyentes de IceCast, ShoutCast v2)
            // 
            this.labelUsuario.Location = new System.Drawing.Point(212, 145);
            this.labelUsuario.Name = "labelUsuario";
            this.labelUsuario.Text = "Usuario:";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(260, 142);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(80, 20);
            this.txtUsuario.TabIndex = 5;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 171);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 168);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(220, 20);
            this.txtPassword.TabIndex = 6;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 197);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "Nombre Visible:";
            // 
            // txtEstacion
            // 
            this.txtEstacion.Location = new System.Drawing.Point(120, 194);
            this.txtEstacion.Name = "txtEstacion";
            this.txtEstacion.Size = new System.Drawing.Size(220, 20);
            this.txtEstacion.TabIndex = 7;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(12, 223);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Encoder:";
            // 
            // comboEncoder
            // 
            this.comboEncoder.Location = new System.Drawing.Point(120, 220);
            this.comboEncoder.Name = "comboEncoder";
            this.comboEncoder.Properties.Items.AddRange(encoders);
            this.comboEncoder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboEncoder.Size = new System.Drawing.Size(120, 20);
            this.comboEncoder.TabIndex = 8;
            this.comboEncoder.SelectedIndexChanged += new System.EventHandler(this.comboEncoder_SelectedIndexChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(250, 223);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "kbps:";
            // 
            // comboBitrate
            // 
            this.comboBitrate.Location = new System.Drawing.Point(280, 220);
            this.comboBitrate.Name = "comboBitrate";
            this.comboBitrate.Properties.Items.AddRange(bitrates);
            this.comboBitrate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBitrate.Size = new System.Drawing.Size(60, 20);
            this.comboBitrate.TabIndex = 9;
            // 
            // lblEncoder
            // 
            this.lblEncoder.Location = new System.Drawing.Point(120, 246);
            this.lblEncoder.Name = "lblEncoder";
            this.lblEncoder.Text = "falta el encoder en la carpeta codecs";
            this.lblEncoder.Visible = false;
            // 
            // botGuardar
            // 
            this.botGuardar.Location = new System.Drawing.Point(174, 272);
            this.botGuardar.Name = "botGuardar";
            this.botGuardar.Size = new System.Drawing.Size(80, 23);
            this.botGuardar.TabIndex = 10;
            this.botGuardar.Text = "Guardar";
            this.botGuardar.Click += new System.EventHandler(this.botGuardar_Click);
            // 
            // botCancelar
            // 
            this.botCancelar.Location = new System.Drawing.Point(260, 272);
            this.botCancelar.Name = "botCancelar";
            this.botCancelar.Size = new System.Drawing.Size(80, 23);
            this.botCancelar.TabIndex = 11;
            this.botCancelar.Text = "Cancelar";
            this.botCancelar.Click += new System.EventHandler(this.botCancelar_Click);
            // 
            // StreamingServerEdit
            // 
            this.CancelButton = this.botCancelar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 307);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comboTipo);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.spinPort);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtMount);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.spinSID);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labelUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.txtEstacion);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.comboEncoder);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.comboBitrate);
            this.Controls.Add(this.lblEncoder);
            this.Controls.Add(this.botGuardar);
            this.Controls.Add(this.botCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StreamingServerEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Servidor";
            this.Load += new System.EventHandler(this.StreamingServerEdit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StreamingServerEdit_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboTipo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinPort;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtMount;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinSID;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl labelUsuario;
        private DevExpress.XtraEditors.TextEdit txtUsuario;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtEstacion;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit comboEncoder;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBitrate;
        private DevExpress.XtraEditors.LabelControl lblEncoder;
        private DevExpress.XtraEditors.SimpleButton botGuardar;
        private DevExpress.XtraEditors.SimpleButton botCancelar;
    }
}
