/*
 * Works out how many poles an electrical symbol has and which Revit electrical system type goes
 * with that count. The public overloads take a symbol or a power type, and a part type or a
 * distribution-board flag. They all lead to the private Get, which returns 3 for distribution
 * boards, 1 for parts without power, and otherwise a count from the power type.
 * GetElectricalSystemType reuses that count: one pole maps to PowerBalanced and more than one to
 * PowerUnBalanced.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public class NumberOfPoles
	{

		/// <summary>
		/// PartTypeHelper turns the part type into the distribution-board flag.
		/// </summary>
		public static int Get(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.DTOELSymbol dtoElSymbol, Autodesk.Revit.DB.PartType partType, bool bHasPower)
		{
			{
				return NumberOfPoles.Get(dtoElSymbol, PartTypeHelper.IsDistributionBoardType(partType), bHasPower);
			}
		}

		public static int Get(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.DTOELSymbol dtoElSymbol, bool bIsDistributionPanel, bool bHasPower)
		{
			{
				return NumberOfPoles.Get(dtoElSymbol.PowerType, bIsDistributionPanel, bHasPower);
			}
		}

		public static int Get(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType powerType, Autodesk.Revit.DB.PartType partType, bool bHasPower)
		{
			{
				return NumberOfPoles.Get(powerType, PartTypeHelper.IsDistributionBoardType(partType), bHasPower);
			}
		}

		/// <summary>
		/// The board flag is checked first. A distribution board gives 3 even when bHasPower is
		/// false, and the power type is read only for powered non-board parts.
		/// </summary>
		private static int Get(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType powerType, bool bIsDistributionPanel, bool bHasPower)
		{
			int result;
			if (!bIsDistributionPanel)
			{
				if (bHasPower)
				{
					result = NumberOfPoles.GetPolesFromPowerType(powerType);
				}
				else
				{
					result = 1;
				}
			}
			else
			{
				result = 3;
			}
			return result;
		}

		public static Autodesk.Revit.DB.Electrical.ElectricalSystemType GetElectricalSystemType(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.DTOELSymbol dtoElSymbol, Autodesk.Revit.DB.PartType partType, bool bHasPower)
		{
			{
				return NumberOfPoles.GetElectricalSystemType(dtoElSymbol.PowerType, PartTypeHelper.IsDistributionBoardType(partType), bHasPower);
			}
		}

		public static Autodesk.Revit.DB.Electrical.ElectricalSystemType GetElectricalSystemType(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.DTOELSymbol dtoElSymbol, bool bIsDistributionPanel, bool bHasPower)
		{
			{
				return NumberOfPoles.GetElectricalSystemType(dtoElSymbol.PowerType, bIsDistributionPanel, bHasPower);
			}
		}

		public static Autodesk.Revit.DB.Electrical.ElectricalSystemType GetElectricalSystemType(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType powerType, bool bIsDistributionPanel, bool bHasPower)
		{
			// Example: a powered TwoPhase non-board part gives 2 and so PowerUnBalanced. The same
			// part without power gives 1 and so PowerBalanced.
			if (NumberOfPoles.Get(powerType, bIsDistributionPanel, bHasPower) <= 1)
			{
				return Autodesk.Revit.DB.Electrical.ElectricalSystemType.PowerBalanced;
			}
			return Autodesk.Revit.DB.Electrical.ElectricalSystemType.PowerUnBalanced;
		}

		private static int GetPolesFromPowerType(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType powerType)
		{
			int poles = 0;
			switch (powerType)
			{
			case Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType.ThreePhase:
			case Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType.ThreePhaseNeutral:
			case Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType.ThreePhaseStar:
			case Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType.ThreePhaseDelta:
				poles = 3;
				break;
			case Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType.TwoPhase:
				poles = 2;
				break;
			// Every power type not listed above counts as one pole.
			default:
				poles = 1;
				break;
			}
			return poles;
		}
	}
}
