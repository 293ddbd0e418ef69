/*
 * Fills a DevExpress tree list with the audio files found directly in one folder, and gives each
 * node a state image for its type and its red or light-blue flag. It then fills the intro and
 * repeat-count columns from each file's tags. InitFiles adds the nodes synchronously and then
 * calls BuscarTags, which starts a background worker that passes each file's tag reading back to
 * the UI thread. Red status comes from the shared ClassListaRoja singleton, while light-blue
 * status is asked of whoever handles EsCelesteEvent. onCelesteChanged and the tag callbacks update
 * existing nodes through node-iterator operations that match the full-path column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.IO;
using alleTia.clases;

namespace alleTia
{
    public class ArbolLista:ArbolBase
    {
        #region variables
        static ClassListaRoja rojos = ClassListaRoja.Instance;
        public event EventHandler<esCelesteEventArgs> EsCelesteEvent;
        /// <summary>
        /// One event-args instance is reused for every query: GetImagedeTipo writes the song path
        /// into it, raises EsCelesteEvent, and reads Celeste back after the handlers return.
        /// </summary>
        readonly esCelesteEventArgs _esCeleste = new esCelesteEventArgs();

        /// <summary>
        /// Paths found by the latest InitFiles; _audiosConTags keeps only the entries of type
        /// Audio, which are the ones whose tags the worker reads.
        /// </summary>
        List<string> _archivos;
        List<Audio> _audiosConTags;

        private IContainer components;
        private BackgroundWorker backTags;
        #endregion

        #region constructor
        public ArbolLista()
        {
            InitializeComponent();
        }
        #endregion

        #region control celeste
        /// <summary>
        /// cambia la bandera de una cancion
        /// </summary>
        public void onCelesteChanged(ListaCelesteEventArgs e)
        {
            string a="";
            if (e.EliminadaDeLista)
            {
                a=e.Cancion;
            }
            // A song leaving the light-blue list gets its plain flag recomputed without asking
            // about light blue, while a song joining it gets image 10. Red (4) then overrides
            // either result, so a red song stays red whatever the list change.
            int bandera =e.EliminadaDeLista?GetImageSinCelestes(new Audio(a)):10;
            if (rojos.esRoja(e.Cancion)) bandera = 4;
            // The iterator applies ReemplazaBandera to every node, and the song is matched through
            // colFull.
            ReemplazaBandera oper = new ReemplazaBandera(colFull, e.Cancion, bandera);
            try
            {
                treeList1.NodesIterator.DoOperation(oper);
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Arbol cambiando celestes: {0} - {1}", ex.Message, Path.GetFileName(e.Cancion)), LogType.Error);
            }
        }
        #endregion

        #region imagen arbol
        /// <summary>
        /// Starts from the type image, then lets the Aviso subtype (12) and then Artistico (11)
        /// replace it; these subtype checks apply whatever the Tipo.
        /// </summary>
        public override int GetImage(Audio item)
        {
            int im = GetImagedeTipo(item);
            if (item.SubTipo == SubTipo.Aviso) im = 12;
            if (item.SubTipo == SubTipo.Artistico) im = 11;
            return im;
        }

        /// <summary>
        /// devuelve la imagen del archivo de audio, banderas verde/roja/celeste
        /// o carpeta o lista
        /// </summary>
        public int GetImagedeTipo(Audio item)
        {
            switch (item.Tipo)
            {
                case TipoAudio.Audio:
                    // With flags hidden, every audio file shows image 0 and neither the red list
                    // nor the event is consulted.
                    if (!ShowBanderas) return 0;
                    int img;
                    if (rojos.esRoja(item.FullName)) img = 4;
                    else
                    {
                        _esCeleste.Cancion = item.FullName;
                        if (EsCelesteEvent != null) EsCelesteEvent(this, _esCeleste);
                        else _esCeleste.Celeste = false;
                        if (_esCeleste.Celeste) img = 10;
                        else img = 3;
                    }
                    return img;
                case TipoAudio.Carpeta:
                    return 2;
                case TipoAudio.Lista:
                    return 1;
                case TipoAudio.Secuencia:
                    return 8;
                case TipoAudio.Rotacion:
                    return 7;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// devuelve la imagen del archivo de audio, banderas verde/roja/celeste
        /// </summary>
        private int GetImageSinCelestes(Audio item)
        {
            // Same mapping as GetImagedeTipo, except that audio files never get the light-blue
            // image 10, only red 4 or 3.
            switch (item.Tipo)
            {
                case TipoAudio.Audio:
                    if (!ShowBanderas) return 0;
                    int img;
                    if (rojos.esRoja(item.FullName)) img = 4;
                    else  img = 3;
                    return img;
                case TipoAudio.Carpeta:
                    return 2;
                case TipoAudio.Lista:
                    return 1;
                case TipoAudio.Secuencia:
                    return 8;
                case TipoAudio.Rotacion:
                    return 7;
                default:
                    return -1;
            }
        }
        #endregion

        #region carga archivos
        public override void InitFiles(string path, TreeListNode pNode)
        {
            try
            {
                string[] extensiones = obtieneTodaslasExtensiones();
            
                _archivos = new List<string>();
                foreach (string ex in extensiones)
                  _archivos.AddRange(Directory.GetFiles(path, "*" + ex, SearchOption.TopDirectoryOnly));
                _audiosConTags = new List<Audio>();
                TreeListNode chld;
                foreach (string item in _archivos)
                {
                    // Each file has its own try, so a file that fails is logged and skipped while
                    // the rest still get nodes.
                    try
                    {
                        var audio = new Audio(item);
                        if (audio.Tipo == TipoAudio.Audio)
                            _audiosConTags.Add(audio);
                        int img = GetImage(audio);
                        audio.ToStringOptions = toString_OPCIONES.NOMBRE_EXTENSION;
                        // Node values in column order are full path, displayed name with
                        // extension, intro and repeat count; the Tag also holds the full path, and
                        // HasChildren false leaves files without an expand button.
                        chld = treeList1.AppendNode(new object[] { audio.FullName, audio.ToString(), audio.IntroStr, audio.VecesStr }, pNode);
                        chld.Tag = audio.FullName;
                        chld.StateImageIndex = img;
                        chld.HasChildren = false;
                    }
                    catch (Exception ex)
                    {
                        log.writeLine(string.Format("Arbol init files: {0}", ex.Message), LogType.Error);
                    }
                }

                // Tags are read only after all nodes exist, so CompletaTags can find each file's
                // node.
                BuscarTags();

            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Arbol init files: {0}", ex.Message), LogType.Error);
            }
        }

        /// <summary>
        /// Handler for an Audio's ReadyTag, where the sender must be that Audio. It skips files
        /// with no intro, outro or count text, and writes only intro and count to the columns.
        /// </summary>
        private void onReadyTag(object sender, EventArgs e)
        {
            var audio = (Audio)sender;
            if (audio.IntroStr != "" || audio.OutroStr != "" || audio.VecesStr != "")
            {
                var oper = new CompletaTags(colFull, colIntro, colVeces, audio.FullName, audio.IntroStr, audio.VecesStr);
                try
                {
                    
                    if (oper != null) treeList1.NodesIterator.DoOperation(oper);
                    
                }
                catch (Exception ex)
                {
                    log.writeLine(string.Format("Arbol completando intro: {0} - {1}", ex.Message, audio.Name), LogType.Error);
                }
            }
            
        }

        /// <summary>
        /// Only subscribes onReadyTag to a fresh Audio for the song; the columns change when that
        /// object raises ReadyTag.
        /// </summary>
        internal void refrescarTags(string cancion)
        {
            var aud = new Audio(cancion);
            aud.ReadyTag += onReadyTag;
        }

        private void BuscarTags()
        {
            Cursor = Cursors.WaitCursor;
            // A running scan is asked to cancel, and the UI loop keeps pumping messages until the
            // worker stops, because RunWorkerAsync on a busy worker throws
            // InvalidOperationException.
            if (backTags.IsBusy) backTags.CancelAsync();
            // The finishing scan clears _audiosConTags, so this folder's songs are put back after it.
            var audios = new List<Audio>(_audiosConTags);
            while (backTags.IsBusy) Application.DoEvents();
            _audiosConTags = audios;
            backTags.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread but does no reading itself: each file's leerTags and column
        /// update are wrapped in a delegate and posted to the UI thread with BeginInvoke, because
        /// tree list nodes belong to the thread that created the control.
        /// </summary>
        private void backTags_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (Audio item in _audiosConTags)
            {
                var ping = new MethodInvoker(() =>
                {
                    item.leerTags();
                    if (item.IntroStr != "" || item.VecesStr != "")
                    {
                        var oper = new CompletaTags(colFull, colIntro, colVeces, item.FullName, item.IntroStr, item.VecesStr);
                        treeList1.NodesIterator.DoOperation(oper);
                    }
                });
                if (InvokeRequired) BeginInvoke(ping);
                else ping();
            }
        }
        /// <summary>
        /// Runs when the DoWork loop ends, while delegates posted by BeginInvoke may still be
        /// pending; each holds its own Audio, so clearing the list does not affect them. This also
        /// resets the wait cursor set in BuscarTags.
        /// </summary>
        private void backTags_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _audiosConTags.Clear();
            Cursor = Cursors.Default;
        }
        #endregion

        #region diseñador
        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the worker's handlers and enables the cancellation that BuscarTags requests.
        /// </summary>
        private void InitializeComponent()
        {
            backTags = new BackgroundWorker();
            SuspendLayout();
            backTags.WorkerSupportsCancellation = true;
            backTags.DoWork += backTags_DoWork;
            backTags.RunWorkerCompleted += backTags_RunWorkerCompleted;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ArbolLista";
            ResumeLayout(false);
        }
        #endregion
    }
}
