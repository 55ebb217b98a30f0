/*
 * Holds one int per phase, all zeroed by Clear, and adds to them as counters. Add(p) adds 1, so
 * Add(p) followed by Add(p, 4) leaves 5 for phase p.
 */
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public class PhaseIntValues : PhaseValues<int>
	{
		public override void Clear()
		{
			Melvemex.EL.InterfaceLayer.EPhases[] allPhases = PhaseValues<int>.AllPhases;
			foreach (Melvemex.EL.InterfaceLayer.EPhases phase in allPhases)
			{
				values[(int)phase] = 0;
			}
		}

		public void Add(Melvemex.EL.InterfaceLayer.EPhases phase)
		{
			values[(int)phase] = values[(int)phase] + 1;
		}

		public void Add(Melvemex.EL.InterfaceLayer.EPhases phase, int value)
		{
			values[(int)phase] = values[(int)phase] + value;
		}
	}

}
