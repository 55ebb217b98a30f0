/*
 * Holds one double per phase, all zeroed by Clear, and adds to them. Add(p) adds 1.0, so Add(p)
 * followed by Add(p, 2.5) leaves 3.5 for phase p.
 */
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public class PhaseDoubleValues : PhaseValues<double>
	{
		public override void Clear()
		{
			Melvemex.EL.InterfaceLayer.EPhases[] allPhases = PhaseValues<double>.AllPhases;
			foreach (Melvemex.EL.InterfaceLayer.EPhases phase in allPhases)
			{
				values[(int)phase] = 0.0;
			}
		}

		public void Add(Melvemex.EL.InterfaceLayer.EPhases phase)
		{
			values[(int)phase] = values[(int)phase] + 1.0;
		}

		public void Add(Melvemex.EL.InterfaceLayer.EPhases phase, double value)
		{
			values[(int)phase] = values[(int)phase] + value;
		}
	}

}
