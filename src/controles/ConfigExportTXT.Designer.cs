namespace alleTia.controles
{
    partial class ConfigExportTXT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigExportTXT));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.checkUltimasActual = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checkSeparador = new DevExpress.XtraEditors.CheckEdit();
            this.checkParentesis = new DevExpress.XtraEditors.CheckEdit();
            this.spinCant = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtEjemplo = new DevExpress.XtraEditors.TextEdit();
            this.checkSoloNombre = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.checkEspeciales = new DevExpress.XtraEditors.CheckEdit();
            this.checkMayusculas = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.image24 = new DevExpress.Utils.ImageCollection();
            this.txtCancionSiguiente = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.txtUltimas = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.botCarpeta = new DevExpress.XtraEditors.SimpleButton();
            this.txtCancionActual = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkUltimasActual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSeparador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkParentesis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEjemplo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSoloNombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEspeciales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMayusculas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCancionSiguiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUltimas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCancionActual.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl2.Controls.Add(this.checkUltimasActual);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.checkSeparador);
            this.panelControl2.Controls.Add(this.checkParentesis);
            this.panelControl2.Controls.Add(this.spinCant);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.txtEjemplo);
            this.panelControl2.Controls.Add(this.checkSoloNombre);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.checkEspeciales);
            this.panelControl2.Controls.Add(this.checkMayusculas);
            this.panelControl2.Location = new System.Drawing.Point(10, 168);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(546, 225);
            this.panelControl2.TabIndex = 82;
            // 
            // checkUltimasActual
            // 
            this.checkUltimasActual.Location = new System.Drawing.Point(324, 146);
            this.checkUltimasActual.Name = "checkUltimasActual";
            this.checkUltimasActual.Properties.Caption = "En ultimas canciones incluir actual";
            this.checkUltimasActual.Size = new System.Drawing.Size(207, 19);
            this.checkUltimasActual.TabIndex = 76;
            this.checkUltimasActual.CheckedChanged += new System.EventHandler(this.checkUltimasActual_CheckedChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(10, 19);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(426, 13);
            this.labelControl6.TabIndex = 75;
            this.labelControl6.Text = "Para mejorar la lectura en receptores RDS seleccione como alleTia exporta los textos";
            // 
            // checkSeparador
            // 
            this.checkSeparador.Location = new System.Drawing.Point(9, 121);
            this.checkSeparador.Name = "checkSeparador";
            this.checkSeparador.Properties.Caption = "borrar separador ( \"-\" , \".\")";
            this.checkSeparador.Size = new System.Drawing.Size(165, 19);
            this.checkSeparador.TabIndex = 74;
            this.checkSeparador.CheckedChanged += new System.EventHandler(this.checkSeparador_CheckedChanged);
            // 
            // checkParentesis
            // 
            this.checkParentesis.Location = new System.Drawing.Point(9, 145);
            this.checkParentesis.Name = "checkParentesis";
            this.checkParentesis.Properties.Caption = "borrar textos entre parentesis";
            this.checkParentesis.Size = new System.Drawing.Size(180, 19);
            this.checkParentesis.TabIndex = 73;
            this.checkParentesis.CheckedChanged += new System.EventHandler(this.checkParentesis_CheckedChanged);
            // 
            // spinCant
            // 
            this.spinCant.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinCant.Location = new System.Drawing.Point(424, 120);
            this.spinCant.Name = "spinCant";
            this.spinCant.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCant.Properties.IsFloatValue = false;
            this.spinCant.Properties.Mask.EditMask = "N00";
            this.spinCant.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinCant.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinCant.Size = new System.Drawing.Size(80, 20);
            this.spinCant.TabIndex = 72;
            this.spinCant.EditValueChanged += new System.EventHandler(this.spinCant_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(330, 123);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(88, 13);
            this.labelControl5.TabIndex = 71;
            this.labelControl5.Text = "Ultimas canciones:";
            // 
            // txtEjemplo
            // 
            this.txtEjemplo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEjemplo.Location = new System.Drawing.Point(59, 191);
            this.txtEjemplo.Name = "txtEjemplo";
            this.txtEjemplo.Size = new System.Drawing.Size(473, 20);
            this.txtEjemplo.TabIndex = 2;
            // 
            // checkSoloNombre
            // 
            this.checkSoloNombre.Location = new System.Drawing.Point(9, 49);
            this.checkSoloNombre.Name = "checkSoloNombre";
            this.checkSoloNombre.Properties.Caption = "escribir solo el nombre";
            this.checkSoloNombre.Size = new System.Drawing.Size(144, 19);
            this.checkSoloNombre.TabIndex = 68;
            this.checkSoloNombre.CheckedChanged += new System.EventHandler(this.checkSoloNombre_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(11, 195);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(41, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Ejemplo:";
            // 
            // checkEspeciales
            // 
            this.checkEspeciales.Location = new System.Drawing.Point(9, 97);
            this.checkEspeciales.Name = "checkEspeciales";
            this.checkEspeciales.Properties.Caption = "borrar caracteres especiales ( \"~\" ,  quitar acentos)";
            this.checkEspeciales.Size = new System.Drawing.Size(283, 19);
            this.checkEspeciales.TabIndex = 70;
            this.checkEspeciales.CheckedChanged += new System.EventHandler(this.checkEspeciales_CheckedChanged);
            // 
            // checkMayusculas
            // 
            this.checkMayusculas.Location = new System.Drawing.Point(9, 73);
            this.checkMayusculas.Name = "checkMayusculas";
            this.checkMayusculas.Properties.Caption = "escribir en mayusculas";
            this.checkMayusculas.Size = new System.Drawing.Size(144, 19);
            this.checkMayusculas.TabIndex = 69;
            this.checkMayusculas.CheckedChanged += new System.EventHandler(this.checkMayusculas_CheckedChanged);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.ImageIndex = 0;
            this.simpleButton2.ImageList = this.image24;
            this.simpleButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton2.Location = new System.Drawing.Point(501, 127);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(51, 32);
            this.simpleButton2.TabIndex = 81;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "folder_browse.png");
            this.image24.Images.SetKeyName(1, "lista.png");
            this.image24.Images.SetKeyName(2, "encendido.png");
            // 
            // txtCancionSiguiente
            // 
            this.txtCancionSiguiente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCancionSiguiente.Location = new System.Drawing.Point(106, 131);
            this.txtCancionSiguiente.Name = "txtCancionSiguiente";
            this.txtCancionSiguiente.Size = new System.Drawing.Size(389, 20);
            this.txtCancionSiguiente.TabIndex = 80;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 133);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 13);
            this.labelControl3.TabIndex = 79;
            this.labelControl3.Text = "Siguiente Canción:";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.ImageIndex = 0;
            this.simpleButton1.ImageList = this.image24;
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(501, 38);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(51, 32);
            this.simpleButton1.TabIndex = 78;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // txtUltimas
            // 
            this.txtUltimas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUltimas.Location = new System.Drawing.Point(106, 44);
            this.txtUltimas.Name = "txtUltimas";
            this.txtUltimas.Size = new System.Drawing.Size(389, 20);
            this.txtUltimas.TabIndex = 77;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(90, 13);
            this.labelControl2.TabIndex = 76;
            this.labelControl2.Text = "Ultimas Canciones:";
            // 
            // botCarpeta
            // 
            this.botCarpeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botCarpeta.ImageIndex = 0;
            this.botCarpeta.ImageList = this.image24;
            this.botCarpeta.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.botCarpeta.Location = new System.Drawing.Point(501, 82);
            this.botCarpeta.Name = "botCarpeta";
            this.botCarpeta.Size = new System.Drawing.Size(51, 32);
            this.botCarpeta.TabIndex = 75;
            this.botCarpeta.Click += new System.EventHandler(this.botCarpeta_Click);
            // 
            // txtCancionActual
            // 
            this.txtCancionActual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCancionActual.Location = new System.Drawing.Point(106, 88);
            this.txtCancionActual.Name = "txtCancionActual";
            this.txtCancionActual.Size = new System.Drawing.Size(389, 20);
            this.txtCancionActual.TabIndex = 74;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 91);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 13);
            this.labelControl1.TabIndex = 73;
            this.labelControl1.Text = "Canción Actual:";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Location = new System.Drawing.Point(14, 12);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(286, 13);
            this.labelControl7.TabIndex = 77;
            this.labelControl7.Text = "Ruta de archivos .TXT con la siguiente información:";
            // 
            // ConfigExportTXT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.txtCancionSiguiente);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.txtUltimas);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.botCarpeta);
            this.Controls.Add(this.txtCancionActual);
            this.Controls.Add(this.labelControl1);
            this.Name = "ConfigExportTXT";
            this.Size = new System.Drawing.Size(570, 405);
            this.Load += new System.EventHandler(this.ConfigExportTXT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkUltimasActual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSeparador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkParentesis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEjemplo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSoloNombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEspeciales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMayusculas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCancionSiguiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUltimas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCancionActual.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit checkUltimasActual;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit checkSeparador;
        private DevExpress.XtraEditors.CheckEdit checkParentesis;
        private DevExpress.XtraEditors.SpinEdit spinCant;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtEjemplo;
        private DevExpress.XtraEditors.CheckEdit checkSoloNombre;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit checkEspeciales;
        private DevExpress.XtraEditors.CheckEdit checkMayusculas;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.TextEdit txtCancionSiguiente;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit txtUltimas;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton botCarpeta;
        private DevExpress.XtraEditors.TextEdit txtCancionActual;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.ImageCollection image24;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
    }
}
