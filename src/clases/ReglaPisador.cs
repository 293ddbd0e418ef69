/*
 * Holds one XML-serializable rule pairing a Pisar file path with a Pisador file path, plus when it
 * applies (always, or a time window and weekdays), intro or outro position, Atenuar and Ganancia.
 * Members marked XmlIgnore are derived for display and are not saved: schedule text, bare file
 * names, and flag values that become -1 when an error flag is set. Rules sort by Orden through
 * IComparable.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace alleTia.clases
{
	public class ReglaPisador : IComparable
	{
		private const int imgArte = 5;
		private const int imgError = -1;

		public bool Activo { get; set; }

		public int Orden { get; set; }

		public string Pisar { get; set; }

		public int TipoAPisar { get; set; }

		public bool PisarSiempre { get; set; }
		public DateTime Desde { get; set; }
		public DateTime Hasta { get; set; }
		public bool Lun { get; set; }
		public bool Mar { get; set; }
		public bool Mie { get; set; }
		public bool Jue { get; set; }
		public bool Vie { get; set; }
		public bool Sab { get; set; }
		public bool Dom { get; set; }

		[XmlIgnore]
		public string CuandoPisarStr
		{
			get
			{

				if (PisarSiempre)
					return "pisar siempre";
				// Times use 24-hour HH:mm; with Lun and Vie set this gives, for example,
				// "08:00-12:30, Lu, Vi".
				String str = String.Format("{0:HH:mm}-{1:HH:mm}", Desde, Hasta);
				if (Lun)
				{
					str += ", Lu";
				}
				if (Mar)
				{
					str += ", Ma";
				}
				if (Mie)
				{
					str += ", Mi";
				}
				if (Jue)
				{
					str += ", Ju";
				}
				if (Vie)
				{
					str += ", Vi";
				}
				if (Sab)
				{
					str += ", Sa";
				}
				if (Dom)
				{
					str += ", Do";
				}

				return str;
			}
		}

		[XmlIgnore]
		public bool ErrorPisar { get; set; }

		[XmlIgnore]
		public int BanderaPisar
		{
			get
			{
				// An error takes precedence, so the result is -1 whatever TipoAPisar holds.
				if (ErrorPisar)
					return imgError;
				
				return TipoAPisar;
			}
		}

		[XmlIgnore]
		public string PisarStr
		{
			get { return Path.GetFileName(Pisar); }
		}

		public string Pisador { get; set; }

		public int TipoPisador { get; set; }

		[XmlIgnore]
		public bool ErrorPisador { get; set; }

		[XmlIgnore]
		public int BanderaPisador
		{
			get
			{
				if (ErrorPisador)
					return imgError;
				// A TipoPisador of 0 maps to 5, so 0 and 5 yield the same value.
				if (TipoPisador == 0)
					return imgArte;
				
				return TipoPisador;
			}
		}

		[XmlIgnore]
		public string PisadorStr
		{
			get { return Path.GetFileName(Pisador); }
		}

		public bool PisarIntro { get; set; }

		[XmlIgnore]
		public string PosicionStr
		{
			get 
			{
				if (PisarIntro)
				{
					return "intro";
				}
				return "outro";
			}
		}

		public int Atenuar { get; set; }

		public int Ganancia { get; set; }

		public ReglaPisador()
		{
			ErrorPisar = false;
			ErrorPisador = false;
		}

		int IComparable.CompareTo(object obj)
		{
			// A non-ReglaPisador argument makes this cast throw; a null argument throws on the
			// Orden read.
			ReglaPisador regla = (ReglaPisador)obj;
			// This sorts ascending: a rule with Orden 3 compared to one with Orden 1 returns 1.
			if (regla.Orden < Orden)
			{
				return 1;
			}
			if (regla.Orden == Orden)
			{
				return 0;
			}
			return -1;
		}
	}
}
