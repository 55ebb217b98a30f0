/*
 * Small classes each hold the values that one step of mapping a switch range into a Revit document
 * needs, and each exposes one method that performs that step. The steps are placing a family
 * instance in one of several ways, copying tags onto a new part, comparing junction-box distances,
 * flipping or rotating an instance, writing cover properties, checking for tags in a view, and
 * swapping circuit members. Several classes reach their data through an Outer reference to another
 * such object, so that object must be filled in before the method runs. Points are converted from
 * millimetres to feet before placement, except in the face placement, which passes its point
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE
{
    public partial class SwitchRangeToRevitModelMapper
    {
		private sealed partial class ajc
		{
			/// <summary>
			/// Converts Point to feet and places Symbol with no host or level, as a non-structural
			/// instance.
			/// </summary>
			internal Autodesk.Revit.DB.FamilyInstance PlaceUnhosted()
			{
				return Mapper.revitDocument.Create.NewFamilyInstance((Autodesk.Revit.DB.XYZ)MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.PointUnits.MillimetersToFeet(Point), Symbol, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
			}

			/// <summary>
			/// Places Symbol on HostFace at the converted Point, using HandOrientation as the
			/// reference direction for the instance's orientation on the face.
			/// </summary>
			internal Autodesk.Revit.DB.FamilyInstance PlaceOnHostFace()
			{
				return Mapper.revitDocument.Create.NewFamilyInstance(HostFace, (Autodesk.Revit.DB.XYZ)MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.PointUnits.MillimetersToFeet(Point), HandOrientation, Symbol);
			}

			/// <summary>
			/// Uses the level returned by the level lookup on the mapper's main switch-range
			/// instance, so the new part is tied to that same level.
			/// </summary>
			internal Autodesk.Revit.DB.FamilyInstance PlaceOnLevel()
			{
				return Mapper.revitDocument.Create.NewFamilyInstance((Autodesk.Revit.DB.XYZ)MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.PointUnits.MillimetersToFeet(Point), Symbol, (Autodesk.Revit.DB.Level)MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetLevel(Mapper.MainSwitchRangeFamilyInstance), Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
			}
		}

		private sealed class ajd
		{
			public Autodesk.Revit.DB.XYZ ReferenceDirection;
			public Autodesk.Revit.DB.Element Host;
			public ajc Outer;

			public ajd()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// Takes the point, symbol and mapper from Outer, so Outer must be set before this
			/// runs, and places the instance on Host with ReferenceDirection.
			/// </summary>
			internal Autodesk.Revit.DB.FamilyInstance PlaceOnHost()
			{
				Autodesk.Revit.DB.FamilyInstance instance = Outer.Mapper.revitDocument.Create.NewFamilyInstance((Autodesk.Revit.DB.XYZ)MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.PointUnits.MillimetersToFeet(Outer.Point), Outer.Symbol, ReferenceDirection, Host, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
				// After placement, the family of the placed instance's symbol is marked work-plane
				// based.
				MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyTraits.SetWorkPlaneBased(instance.Symbol.Family, true);
				return instance;
			}
		}

		private sealed class aje
		{
			public SwitchRangeToRevitModelMapper Mapper;
			public Autodesk.Revit.DB.PlanarFace Face;
			public Autodesk.Revit.DB.XYZ Point;
			public Autodesk.Revit.DB.FamilySymbol Symbol;

			public aje()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// Point is passed without millimetre conversion, so it must already be in Revit's
			/// internal feet; XYZ.Zero is given as the reference direction.
			/// </summary>
			internal Autodesk.Revit.DB.FamilyInstance PlaceOnFace()
			{
				return Mapper.revitDocument.Create.NewFamilyInstance(Face, Point, Autodesk.Revit.DB.XYZ.Zero, Symbol);
			}
		}

		private sealed class ajf
		{
			public EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPart Target;
			public List<Autodesk.Revit.DB.IndependentTag> Tags;
			public SwitchRangeToRevitModelMapper Mapper;
			public Autodesk.Revit.DB.View View;

			public ajf()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// Builds one Reference to the target part's instance and recreates each source tag in
			/// View against it; a tag whose type does not resolve to a FamilySymbol is skipped.
			/// </summary>
			internal void CopyTagsToTarget()
			{
				Autodesk.Revit.DB.Reference referenceParameter = new Autodesk.Revit.DB.Reference(Target.FamilyInstance);
				foreach (Autodesk.Revit.DB.IndependentTag independentTag in Tags)
				{
					if (independentTag.Document.GetElement(independentTag.GetTypeId()) is Autodesk.Revit.DB.FamilySymbol independentTagType)
					{
						Autodesk.Revit.DB.TagMode tagMode;
						// Material is checked first, then multicategory, with category as the
						// fallback, so a tag reporting both flags is added by material.
						if (independentTag.IsMaterialTag)
						{
							tagMode = Autodesk.Revit.DB.TagMode.TM_ADDBY_MATERIAL;
						}
						else if (independentTag.IsMulticategoryTag)
						{
							tagMode = Autodesk.Revit.DB.TagMode.TM_ADDBY_MULTICATEGORY;
						}
						else
						{
							tagMode = Autodesk.Revit.DB.TagMode.TM_ADDBY_CATEGORY;
						}
						// The new tag copies the source tag's leader setting, orientation and head
						// position.
						Autodesk.Revit.DB.IndependentTag tag = Autodesk.Revit.DB.IndependentTag.Create(Mapper.revitDocument, View.Id, referenceParameter, independentTag.HasLeader, tagMode, independentTag.TagOrientation, independentTag.TagHeadPosition);
						// The source tag's type is applied after creation, then the head position
						// is assigned again after the type change.
						tag.ChangeTypeId(independentTagType.Id);
						tag.TagHeadPosition = independentTag.TagHeadPosition;
					}
				}
			}
		}

		private sealed class ajg
		{
			public List<EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox> Boxes;

			public ajg()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}
		}

		private sealed class ajh
		{
			public int Index;
			public ajg Outer;

			public ajh()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// Treats two boxes as level when their distances differ by less than 0.01; for example
			/// 1.234 and 1.240 differ by 0.006 and match, while 1.23 and 1.25 do not. Index must be
			/// valid in Outer.Boxes, and the box at Index always matches itself.
			/// </summary>
			internal bool IsAtSameDistance(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox candidate)
			{
				return Math.Abs(candidate.Distance - Outer.Boxes[Index].Distance) < 0.01;
			}
		}

		private sealed class aji
		{
			public Autodesk.Revit.DB.FamilyInstance Instance;
			public SwitchRangeToRevitModelMapper Mapper;

			public aji()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// Assigns true rather than toggling, so repeated calls leave the work plane flipped.
			/// </summary>
			internal void FlipWorkPlane()
			{
				Instance.IsWorkPlaneFlipped = true;
			}
		}

		private sealed class ajj
		{
			public double Angle;
			public aji Outer;

			public ajj()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			internal void Rotate()
			{
				// The axis is vertical through the instance's location point; a Location that is
				// not a LocationPoint makes the cast null and this line throws.
				Autodesk.Revit.DB.Line axis = Autodesk.Revit.DB.Line.CreateUnbound((Outer.Instance.Location as Autodesk.Revit.DB.LocationPoint).Point, Autodesk.Revit.DB.XYZ.BasisZ);
				// Angle is in radians, as RotateElement expects.
				Autodesk.Revit.DB.ElementTransformUtils.RotateElement(Outer.Mapper.revitDocument, Outer.Instance.Id, axis, Angle);
			}
		}

		private sealed class ajk
		{
			public EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover Cover;
			public Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties CoverProperties;
			public double DAGNEAHPKMDOOGLHPEPGFPEJGKLMKLGNLOMK;
			public double BOAFDBNBOACOECDAPAAGIMBOEFFGHBDOBIAD;
			public int? MGHILICIOALBIHIJIEHPIACODMJAEKAGMKGB;
			public double CJGCOPPNLKPCKEGFIJEPJFPFFAAHIBJNHNNM;
			public double JKMMNPFPEHPJDFHPNDJDGHCKJANMKLJFJNKF;

			public ajk()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// Power, function id, StabiCAD code, position and the first two stored doubles are
			/// always written; the nullable int and the two doubles after it are written only when
			/// it has a value, so null leaves those three untouched.
			/// </summary>
			internal void WriteProperties()
			{
				Cover.NOGIDOCLHCLLOIDNGIHEKNLLCALABAGBDCCA(CoverProperties.Power);
				Cover.EINPHAPHMBAAJCBIHHGIKJDFHPDDMPJEFFAA(CoverProperties.FunctionId);
				Cover.OJJIMDBHLMNBILCBMADBEBLNNJGEKLLGKFPC(CoverProperties.StabiCADFunctionCode);
				Cover.SetElementNumber(CoverProperties.Position);
				Cover.KNIBMHHMHFBKDMCDIKDLJLCJPFDMFJNFLBJJ(DAGNEAHPKMDOOGLHPEPGFPEJGKLMKLGNLOMK);
				Cover.AAKGMMMHJOPDHFCELGPPPFNNAOBDBFAOOIMJ(BOAFDBNBOACOECDAPAAGIMBOEFFGHBDOBIAD);
				if (MGHILICIOALBIHIJIEHPIACODMJAEKAGMKGB.HasValue)
				{
					Cover.OLGOPFMHEEFKIDOFKHAPNGOJGPGPKHHMKHGJ(MGHILICIOALBIHIJIEHPIACODMJAEKAGMKGB.Value);
					Cover.LKJDFLHMDBGEFBFHPIHGDGFAKPBLNBIEHOHG(CJGCOPPNLKPCKEGFIJEPJFPFFAAHIBJNHNNM);
					Cover.HJCNPAIFJEPJPJGIGMCJEOHFDCBPMCLHBNLD(JKMMNPFPEHPJDFHPNDJDGHCKJANMKLJFJNKF);
				}
			}
		}

		private sealed class ajl
		{
			public EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover Cover;
			public Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties CoverProperties;

			public ajl()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// Writes the same power, StabiCAD code and position as the fuller variant, but 0 in
			/// place of FunctionId, and none of the extra values.
			/// </summary>
			internal void WriteProperties()
			{
				Cover.NOGIDOCLHCLLOIDNGIHEKNLLCALABAGBDCCA(CoverProperties.Power);
				Cover.EINPHAPHMBAAJCBIHHGIKJDFHPDDMPJEFFAA(0);
				Cover.OJJIMDBHLMNBILCBMADBEBLNNJGEKLLGKFPC(CoverProperties.StabiCADFunctionCode);
				Cover.SetElementNumber(CoverProperties.Position);
			}
		}

		private sealed class ajm
		{
			public Autodesk.Revit.DB.View View;

			public ajm()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// True when the tag lookup finds no tags on the cover's instance in View; the insert
			/// and junction-box checks below do the same for their instances.
			/// </summary>
			internal bool CoverHasNoTags(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover item)
			{
				return MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetTags(item.FamilyInstance, View).Count == 0;
			}

			internal bool InsertHasNoTags(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert item)
			{
				return MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetTags(item.FamilyInstance, View).Count == 0;
			}

			internal bool JunctionBoxHasNoTags(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox item)
			{
				return MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetTags(item.FamilyInstance, View).Count == 0;
			}
		}

		private sealed class ajn
		{
			public Autodesk.Revit.DB.Electrical.ElectricalSystem Circuit;
			public Autodesk.Revit.DB.FamilyInstance Target;
			public Autodesk.Revit.DB.FamilyInstance Source;

			public ajn()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			/// <summary>
			/// Adds Target to Circuit first and removes Source afterwards, so the circuit keeps a
			/// member between the two calls.
			/// </summary>
			internal void ReplaceSourceWithTarget()
			{
				Circuit.AddToCircuit((Autodesk.Revit.DB.ElementSet)MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.ToElementSet(Target));
				Circuit.RemoveFromCircuit((Autodesk.Revit.DB.ElementSet)MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.ToElementSet(Source));
			}
		}
	}
}
