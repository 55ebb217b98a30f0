/*
 * Builds type names for lighting symbols by combining the document context's mounting types with a
 * number read from the DTO. The light fixture type name comes first, followed by each preferred
 * mounting type name that differs from it. The list is cached after the first read. Categories
 * come from the electrical category list.
 */
using Autodesk.Revit.DB;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.EL.Revit.BL.SymbolSystem;
using Melvemex.MiriNor.EL.Revit.BL.Symbols;
using System;
using System.Collections.Generic;
using System.Linq;
using AHFENKABGHMKIENOOLAENJFFINMHIMKBNCIN = Melvemex.MiriNor.EL.Revit.BL.RFAAssemble.RFASimpleSymbol;
using PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ = ElectricalPhaseColoring.ElectricalCategoryExtensions;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
  public class LightingSymbolFamily : AHFENKABGHMKIENOOLAENJFFINMHIMKBNCIN
  {
    public override List<BuiltInCategory> LstFamilyCategories => PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ.LstElectricalCategories;
    private ScElDocumentContext symbolProperties;
    private Melvemex.Shared.General.TransferLayer.GenericDTO genericDto;
    private List<string> familySymbolNames;
    public override List<string> LstFamilySymbolNames
    {
      get
      {
        if (familySymbolNames == null)
        {
          string dtoValue;
          // The return value of TryGetNumber is ignored. A null output is replaced with an empty
          // string so LightFixtureType always gets a non-null value.
          GenericDtoHelper.TryGetNumber(genericDto, out dtoValue);
          if (dtoValue == null)
            dtoValue = string.Empty;
          var symbolType = new LightFixtureType(symbolProperties, dtoValue);
          familySymbolNames = new List<string>();
          familySymbolNames.Add(symbolType.FamilyTypeName);
          // Keeps the preference order and drops entries equal to the fixture name ignoring case:
          // fixture "Ceiling" with mountings ["Wall", "ceiling"] gives ["Ceiling", "Wall"].
          familySymbolNames.AddRange(
              symbolProperties.LstMountingTypesOrderedByPreference.Select(item => item.AsTypeName).Where(item => !string.Equals(item, symbolType.FamilyTypeName, StringComparison.OrdinalIgnoreCase)));
        }
        return familySymbolNames;
      }
    }

    public LightingSymbolFamily(string fileName, HostingTypes aeHostingType, ScElDocumentContext lightingSymbolProperties, GenericDTO dto) : base(fileName, aeHostingType)
    {
      // Detail hosting is rejected here; DetailSymbolFamily requires it.
      CodeContracts.Assert.False(aeHostingType == HostingTypes.Detail);
      symbolProperties = lightingSymbolProperties;
      genericDto = dto;
    }
  }
}
