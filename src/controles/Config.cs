/*
 * Hosts a settings screen with a navigation bar on the left and a content panel on the right. Each
 * navigation click empties the right panel and docks a freshly created settings page in it. Two of
 * those pages raise events that this control re-raises as its own public events, with itself as
 * the sender. A flag records whether the general options page is the one showing, so that a change
 * in visibility can rebuild that page.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using alleTia.controles.Configurar;
using alleTia.manager;

namespace alleTia.controles
{
    public partial class Config : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Backing delegate for NuevoOrigenDeTandas. It is null while nothing is subscribed, so
        /// every raise checks for null first.
        /// </summary>
        private EventHandler<EventArgs> _onCambiarOrigenTandas;
        private EventHandler<CompresorAudioEventArgs> _onCambiarCompresor;
        /// <summary>
        /// True only while the ConfigGeneral page fills the right panel. Every other navigation
        /// handler sets it back to false, and Config_VisibleChanged reads it.
        /// </summary>
        bool mostrandoConfigGeneral;

        public event EventHandler<EventArgs> NuevoOrigenDeTandas
        {
            // Delegate.Combine appends the handler to the invocation list. Delegate.Remove drops
            // the last matching entry, returns the list unchanged if none matches, and returns
            // null once the list is empty.
            add { _onCambiarOrigenTandas = (EventHandler<EventArgs>)Delegate.Combine(_onCambiarOrigenTandas, value); }
            remove { _onCambiarOrigenTandas = (EventHandler<EventArgs>)Delegate.Remove(_onCambiarOrigenTandas, value); }
        }

        public event EventHandler<CompresorAudioEventArgs> CambiarCompresorAudio
        {
            add { _onCambiarCompresor = (EventHandler<CompresorAudioEventArgs>)Delegate.Combine(_onCambiarCompresor, value); }
            remove { _onCambiarCompresor = (EventHandler<CompresorAudioEventArgs>)Delegate.Remove(_onCambiarCompresor, value); }
        }

        /// <summary>
        /// No page is placed here, so the right panel stays empty until a navigation link is
        /// clicked.
        /// </summary>
        public Config()
        {
            InitializeComponent();
            mostrandoConfigGeneral = false;
        }

        private void navCarpetas_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The panel is cleared before adding so that only one settings page occupies it at a
            // time. The same pattern repeats in every navigation handler.
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new configCarpetasAudios() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = false;
        }

        private void navBarItem1_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            Configurar.configNubeTanda cfg = new Configurar.configNubeTanda();
            cfg.Dock = DockStyle.Fill;
            // The page is a new instance on each click, so the handler is attached to that
            // instance only.
            cfg.NuevoOrigenDeTandas += new EventHandler<EventArgs>(cfg_NuevoOrigenDeTandas);
            split.Panel2.Controls.Add(cfg);
            mostrandoConfigGeneral = false;
        }

        /// <summary>
        /// Forwards the page's event with this control as the sender, so subscribers never see the
        /// inner page. The event args pass through unchanged.
        /// </summary>
        void cfg_NuevoOrigenDeTandas(object sender, EventArgs e)
        {
            if (_onCambiarOrigenTandas!=null)
            {
                _onCambiarOrigenTandas(this, e);
            }
            mostrandoConfigGeneral = false;
        }

        private void navHisto_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new ConfigExportTXT() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = false;
        }

        private void navTiemposMezclador_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new ConfigMixer() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = false;
        }

        private void navTarjetas_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new ConfigSalidas() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = false;
        }

        private void navSilencio_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new configSilencio() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = false;
        }

        private void navFTP_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new configSubirFTP() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = false;
        }

        private void navRadiologo_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new ConfigRadioLogo() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = false;
        }

        private void navSatelite_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new configAutoSatelite() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = false;
        }

        private void navInicio_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            mostrarConfigGeneral();
        }

        /// <summary>
        /// Shared by the Opciones link and the visibility handler. Each call replaces the page with
        /// a new ConfigGeneral instance.
        /// </summary>
        private void mostrarConfigGeneral()
        {
            split.Panel2.Controls.Clear();
            split.Panel2.Controls.Add(new ConfigGeneral() { Dock = DockStyle.Fill });
            mostrandoConfigGeneral = true;
        }

        /// <summary>
        /// VisibleChanged fires both when the control is shown and when it is hidden. In either
        /// case, if the general page was the last one shown, it is recreated. Other pages are left
        /// as they are.
        /// </summary>
        private void Config_VisibleChanged(object sender, EventArgs e)
        {
            if (split.Panel2.Controls != null && mostrandoConfigGeneral)
                mostrarConfigGeneral();
        }

        private void navCompresor_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            split.Panel2.Controls.Clear();
            alleTia.controles.Configurar.configProcesadores configCompresor = new Configurar.configProcesadores() { Dock = DockStyle.Fill };
            // Routes the page's compressor changes to onCambiarCompresor, which relays them
            // outward.
            configCompresor.CambiarCompresor += new EventHandler<CompresorAudioEventArgs>(onCambiarCompresor);
            split.Panel2.Controls.Add(configCompresor);
            mostrandoConfigGeneral = false;
        }

        /// <summary>
        /// Re-raises the event with a newly built CompresorAudioEventArgs that carries the same
        /// Encendido, indexPreset, Threshold, Ratio, Attack, Release and Gain values. Subscribers
        /// therefore receive Config as the sender and an args object separate from the page's.
        /// </summary>
        private void onCambiarCompresor(object sender, CompresorAudioEventArgs e)
        {
            if(_onCambiarCompresor!=null)
                _onCambiarCompresor(this,new CompresorAudioEventArgs(e.Encendido, e.indexPreset, e.Threshold, e.Ratio, e.Attack, e.Release, e.Gain));
        }
    }
}
