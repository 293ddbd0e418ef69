/*
 * Keeps a static, sorted cache of favourite songs read from favoritos.m3u in the lists folder,
 * each flagged rojo, celeste or verde. Rojo comes from ClassListaRoja, celeste from answers to
 * EsCelesteEvent, and verde covers the rest. getFavoritos loads the cache on first use. The change
 * handlers and Add update the cache, sort it again and raise ReloadEvent so views can redraw, and
 * the handlers do nothing before the cache exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using alleTia.Properties;

namespace alleTia.clases
{
    public class misFavoritos
    {
        private static ClassListaRoja rojos = ClassListaRoja.Instance;

        /// <summary>
        /// The flag values double as sort keys: ShowFavorito sorts ascending, so verde entries come
        /// first, then celeste, then rojo.
        /// </summary>
        const int _imageVerde = 1;
        const int _imageCeleste = 2;
        const int _imageRojo = 3;

        /// <summary>
        /// This event is used as a query, with the handler setting e.Celeste. With no subscriber,
        /// every song that isn't rojo is verde.
        /// </summary>
        public static event EventHandler<esCelesteEventArgs> EsCelesteEvent;

        public static event EventHandler<EventArgs> ReloadEvent;


        private static List<ShowFavorito> _fav;

        public static void initFavoritos()
        {
            List<string> item = new List<string>();
            string archivo = Path.Combine(Settings.Default.folderListas, "favoritos.m3u");
            item.AddRange(ClassM3U.getAudiosFromM3U(archivo));
            _fav = new List<ShowFavorito>();
            bool esrojo;
            bool esceleste;
            esCelesteEventArgs e;
            int bandera;
            ShowFavorito show;
            foreach (string f in item)
            {
                esrojo = rojos.esRoja(f);
                if (EsCelesteEvent != null)
                {
                    e = new esCelesteEventArgs(f);
                    EsCelesteEvent(null, e);
                    esceleste = e.Celeste;
                }
                else
                {
                    esceleste = false;
                }
                // Rojo wins over celeste, so a song in both lists gets flag 3.
                if (esrojo)
                {
                    bandera = _imageRojo;
                }
                else
                {
                    bandera = (esceleste) ? _imageCeleste : _imageVerde;
                }
                show = new ShowFavorito(f, Path.GetFileName(f), bandera);
                _fav.Add(show);
            }
            _fav.Sort();
        }

        /// <summary>
        /// Asks again only about verde entries, so this can promote a song to celeste but never
        /// demote one. It reads _fav without a null check, so the cache must be loaded first, and
        /// it sorts and notifies only if a flag changed.
        /// </summary>
        public static void initCelestesEnFavoritos()
        {
            bool cambio = false;
            for (int I = 0; I < _fav.Count; I++)
            {
                ShowFavorito item = _fav[I];
                if (item.Bandera == _imageVerde)
                {
                    bool esceleste;
                    if (EsCelesteEvent != null)
                    {
                        esCelesteEventArgs e = new esCelesteEventArgs(item.FullName);
                        EsCelesteEvent(null, e);
                        esceleste = e.Celeste;
                    }
                    else
                    {
                        esceleste = false;
                    }
                    if (esceleste)
                    {
                        item.Bandera = _imageCeleste;
                        cambio = true;
                    }
                    _fav[I] = item;
                }
            }
            if (cambio) reload();

        }

        public static List<ShowFavorito> getFavoritos()
        {
            if (_fav == null) initFavoritos();
            return _fav;
        }

        public static void OnlistaRojaChanged(ListaRojaEventArgs e)
        {
            if (_fav == null) return;
            string archivo = e.Cancion;
            // Only the first entry with an exactly equal path is updated. Leaving the rojo list
            // sets verde without asking again about celeste.
            int bandera = (e.EliminadaDeLista) ? (_imageVerde) : _imageRojo;
            for (int I = 0; I < _fav.Count; I++)
            {
                if (_fav[I].FullName == archivo)
                {
                    _fav[I].Bandera = bandera;
                    reload();
                    return;
                }
            }
        }

        public static void OnCelesteChanged(ListaCelesteEventArgs e)
        {
            if (_fav == null) return;
            string archivo = e.Cancion;
            int bandera = (e.EliminadaDeLista) ? (_imageVerde) : _imageCeleste;
            for (int I = 0; I < _fav.Count; I++)
            {
                if (_fav[I].FullName == archivo)
                {
                    _fav[I].Bandera = bandera;
                    reload();
                    return;
                }
            }
        }
        /// <summary>
        /// Sorting before ReloadEvent lets listeners read the list already in flag order.
        /// </summary>
        private static void reload()
        {
            _fav.Sort();
            if (ReloadEvent != null)
            {
                ReloadEvent(null, null);
            }
        }

        /// <summary>
        /// Reads the file fresh and matches exactly and case-sensitively, so a path that differs
        /// only in case is added again. After saving, the cache is rebuilt from the file before
        /// listeners are notified.
        /// </summary>
        public static void Add(string nuevoFavorito)
        {
            string archivo = Path.Combine(Settings.Default.folderListas, "favoritos.m3u");
            List<string> items = ClassM3U.getAudiosFromM3U(archivo);
            if (!items.Contains(nuevoFavorito))
            {
                items.Add(nuevoFavorito);
                ClassM3U.saveAsM3U(archivo, items);
                misFavoritos.initFavoritos();
                misFavoritos.reload();
            }
        }
    }
}
