/*
 * Event data for the rojo and celeste filter hooks. Each wraps its path list by reference, so a
 * handler's changes reach the caller's list, and the rojo variant adds an Extricto flag.
 */
using System.Collections.Generic;

namespace alleTia
{
	#region sacador de rojos 1
	public class SacaRojoEventArgs : System.EventArgs
	{
        public SacaRojoEventArgs(List<string> lista, bool extricto)
		{
			this.Listado = lista;
			this.Extricto = extricto;
		}
        public List<string> Listado { get; set; }
		public bool Extricto {get;set;}
	}
	#endregion
	#region sacador de Celestes
	public class SacaCelesteEventArgs : System.EventArgs
	{
        public SacaCelesteEventArgs(List<string> lista)
		{
			this.Listado = lista;
		}
        public List<string> Listado { get; set; }
	}
	#endregion
}
