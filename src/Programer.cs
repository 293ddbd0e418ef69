/*
 * Expands a source path (a single audio, folder, list, sequence or rotation) into a flat list of
 * playable paths. The constructor classifies the path. getAudios then repeats rounds, each
 * programming either the whole source or its next item, and flattens nested sources through
 * obtenerSoloReproducibles until the requested count is reached. Antirepeat's static state
 * supplies random picks, records programmed songs, stores a position for each source and holds the
 * filter hooks for the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using alleTia.clases;

namespace alleTia
{
    public class Programer
    {
        /// <summary>
        /// These hooks are handed to Antirepeat when rojo songs are not accepted, and each picked
        /// audio is filtered through them.
        /// </summary>
        public clases.SACAROJOS sacadorDeRojos;

        public clases.SACACELESTES sacadorDeCelestes;


        public readonly ClassFuente Entrada;
        List<string> Items;
        List<string> Salida;

        public Programer(string fuente)
        {
            var f = File.Exists(fuente);
            var d = Directory.Exists(fuente);
            // A path that is neither file nor folder leaves Entrada null, and getAudios then
            // returns an empty list.
            if (!f && !d)
            {
                log.writeLine(string.Format(" Error no existe! Intentando programar con {0}", fuente), LogType.Error);
                this.Entrada = null;
            }
            else
            {
                this.Entrada = new ClassFuente(fuente, false);
            }

        }
        private List<string> getItems()
        {
            if (this.Entrada == null) return new List<string>();
            return ClassM3U.getItems(this.Entrada.fileName);
        }
        public List<string> getAudios(int cantAProgramar)
        {
            this.Salida = new List<string>();
            if (this.Entrada == null)
            {
                return this.Salida;
            }

            try
            {
                // Antirepeat's hooks are static, so these assignments apply to every programar
                // call until the next getAudios changes them.
                if (!Properties.Settings.Default.aceptaRojos)
                {
                    Antirepeat.sacadorDeRojos = this.sacadorDeRojos;
                    Antirepeat.sacadorDeCelestes = this.sacadorDeCelestes;
                }
                else
                {
                    Antirepeat.sacadorDeRojos = null;
                    Antirepeat.sacadorDeCelestes = null;
                }
                // && binds tighter than ||. A single audio is returned as is only when rojo songs
                // are accepted, while Arte and HTH always are. Otherwise a lone audio goes through
                // the loop and its filters.
                if (this.Entrada.Tipo == TipoAudio.Audio && Properties.Settings.Default.aceptaRojos || this.Entrada.Tipo == TipoAudio.Arte || this.Entrada.Tipo == TipoAudio.HTH)
                {
                    this.Salida.Add(this.Entrada.fileName);
                }
                else
                {
                    this.Items = this.getItems();


                    int I = 0;
                    // Rotations, and lists holding non-playable entries, are walked item by item
                    // from this source's stored position; a list of plain audios picks a random
                    // entry each round. A stored index past the end restarts at 0, for example 8
                    // with 6 items.
                    bool indexador = (this.Entrada.Tipo == TipoAudio.Lista && !Programer.todosReproducibles(this.Items)) || this.Entrada.Tipo == TipoAudio.Rotacion;
                    if (indexador)
                    {
                        I = Antirepeat.ObtenerIndice(this.Entrada.fileName);
                        if (I >= this.Items.Count) I = 0;
                    }

                    int noagregaron = 0;

                    // The count is checked only before each round, and a sequence round can add
                    // several paths, so the result may exceed cantAProgramar. Asking for 2 from a
                    // 3-item sequence returns 3.
                    while (this.Salida.Count < cantAProgramar)
                    {
                        int antes = this.Salida.Count;
                        List<string> temp;
                        if (this.Entrada.Tipo == TipoAudio.Secuencia || (!indexador && this.Entrada.Tipo == TipoAudio.Lista) || this.Entrada.Tipo == TipoAudio.Audio) // si realmente es una lista escojo al azar
                            temp = Programer.programar(this.Entrada.fileName);
                        else
                            temp = Programer.programar(this.Items[I]);

                        this.Salida.AddRange(Programer.obtenerSoloReproducibles(temp));
                        // antes now holds how many paths this round added.
                        antes = this.Salida.Count - antes;

                        // Empty rounds are counted in total, not consecutively, and the sixth ends
                        // the loop, so filters that reject everything cannot keep it running.
                        if (antes == 0) noagregaron++;

                        if (indexador)
                        {
                            I++;
                            if (I >= this.Items.Count) I = 0;
                            Antirepeat.AsentarIndice(this.Entrada.fileName, I);
                        }
                        if (noagregaron > 5)
                        {
                            break;
                        }

                    }
                }
                return this.Salida;
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Error programando lista {0} {1}", ex.Source, ex.Message), LogType.Error);
                this.Salida.Clear();
                return this.Salida;
            }
        }
        /// <summary>
        /// busca un item reproducible
        /// </summary>
        private static List<string> programar(string entrada)
        {
            // Arte and HTH pass straight through. An audio is recorded in Antirepeat and the hooks
            // may then edit Faux in place. Folders and lists yield one random pick, sequences and
            // rotations yield all their entries, and other types yield nothing.
            ClassFuente item = new ClassFuente(entrada, false);
            List<string> Faux = new List<string>();
            switch (item.Tipo)
            {
                case TipoAudio.Arte:
                case TipoAudio.HTH:
                    Faux.Add(entrada);
                    break;
                case TipoAudio.Audio:
                    Antirepeat.AsentarCancion(entrada);
                    Faux.Add(entrada);
                    if (Antirepeat.sacadorDeRojos != null)
                    {
                        Antirepeat.sacadorDeRojos(null, new SacaRojoEventArgs(Faux, true));
                    }
                    if (Antirepeat.sacadorDeCelestes != null)
                    {
                        Antirepeat.sacadorDeCelestes(null, new SacaCelesteEventArgs(Faux));
                    }
                    break;
                case TipoAudio.Carpeta:
                    Faux.Add(Antirepeat.getAleatorioFromCarpeta(entrada));
                    break;
                case TipoAudio.Lista:
                    Faux.Add(Antirepeat.getAleatorioFromLista(entrada));
                    break;
                case TipoAudio.Secuencia:
                    Faux.AddRange(ClassM3U.getAudiosFromSeq(entrada));
                    break;
                case TipoAudio.Rotacion:
                    Faux.AddRange(ClassM3U.getAudiosFromRot(entrada, true));
                    break;
            }
            for (int I = 0; I < Faux.Count; I++)
            {
                if (Faux[I] == "")
                {
                    Faux.RemoveAt(I);
                    I--;
                }
            }
            return Faux;
        }

        /// <summary>
        /// Este metodo repite la operacion si ve que una lista contiene una lista, secuencia o carpeta.
        /// devuelve una lista con TODOS los elementos reproducibles que contenia la secuencia, carpeta o lista pasada por parametro
        /// </summary>
        private static List<string> obtenerSoloReproducibles(List<string> items)
        {
            // Each pass runs programar again on every entry, including ones already playable, so
            // audio entries are recorded and filtered again. One level of nesting is resolved per
            // pass.
            List<string> faux = new List<string>();
            faux.AddRange(items);
            while (!todosReproducibles(faux))
            {
                List<string> temp = new List<string>();
                foreach (string item in faux)
                {
                    temp.AddRange(Programer.programar(item)); // programo items de la lista por si algun item es una lista, secuencia o carpeta!;
                }
                faux = temp;
            }
            return faux;
        }

        /// <summary>
        /// Indica si todos los items de la lista son reproducibles
        /// </summary>
        private static bool todosReproducibles(List<string> items)
        {
            // An empty list counts as all playable.
            bool ret = true;
            foreach (string item in items)
            {
                ClassFuente fuente = new ClassFuente(item, false);
                if (fuente.Tipo != TipoAudio.Audio && fuente.Tipo != TipoAudio.Arte && fuente.Tipo != TipoAudio.HTH)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
    }
    /// <summary>
    /// Event data holding a playback list that starts empty.
    /// </summary>
    public class GetListaCelesteEventArgs : EventArgs
    {
        public GetListaCelesteEventArgs()
        {
            this.ListaReproduccion = new List<string>();
        }
        public List<string> ListaReproduccion { get; set; }
    }
}
