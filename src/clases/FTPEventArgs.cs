/*
 * Event data with a result flag; Horario is stamped from datos.Now only on success.
 */
using System;

namespace alleTia.clases
{
	public class FTPEventArgs : EventArgs
	{
		public FTPEventArgs(bool resultado)
		{
			Resultado = resultado;
			if (resultado)
			{
				Horario = datos.Now;
			}
		}

		public bool Resultado { get; set; }
		public DateTime? Horario { get; set; }
	}
}
