/*
 * Base for per-phase tables: an array sized to the number of EPhases members and indexed by each
 * phase's integer value. The enum's values must therefore run from 0 to count-1 to stay in range.
 */
using Melvemex.EL.InterfaceLayer;
using System;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public abstract class PhaseValues<T> where T : struct
	{
		protected T[] values;
		public static Melvemex.EL.InterfaceLayer.EPhases[] AllPhases;

		public abstract void Clear();

		static PhaseValues()
		{
			PhaseValues<T>.AllPhases = (Melvemex.EL.InterfaceLayer.EPhases[])System.Enum.GetValues(typeof(Melvemex.EL.InterfaceLayer.EPhases));
		}

		public PhaseValues()
		{
			values = new T[PhaseValues<T>.AllPhases.Length];
			// Calls the derived Clear before the subclass constructor body runs.
			Clear();
		}

		public T this[Melvemex.EL.InterfaceLayer.EPhases phase]
		{
			get
			{
				return values[(int)phase];
			}
			set
			{
				values[(int)phase] = value;
			}
		}
	}

}
