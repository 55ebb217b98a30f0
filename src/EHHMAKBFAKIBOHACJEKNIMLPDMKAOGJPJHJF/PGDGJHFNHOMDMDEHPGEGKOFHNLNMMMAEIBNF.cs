using System;
using Autodesk.Revit.DB;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    /// <summary>
    /// Base of the symbol wrappers: reads the type values the part wrappers compare and measure with.
    /// Each key is named after the member that reads it.
    /// </summary>
    public class PGDGJHFNHOMDMDEHPGEGKOFHNLNMMMAEIBNF
    {
        private static readonly MBGOBBBLELKJEMPIGJOAEKDMJGJDEFFBOHPG AngleKey = new MBGOBBBLELKJEMPIGJOAEKDMJGJDEFFBOHPG(nameof(FGEKIKKJNDKBPMJIMJKMANNDJAEIDNBCNDMM));
        private static readonly MBGOBBBLELKJEMPIGJOAEKDMJGJDEFFBOHPG DescriptionCountKey = new MBGOBBBLELKJEMPIGJOAEKDMJGJDEFFBOHPG(nameof(JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK));
        private static readonly MBGOBBBLELKJEMPIGJOAEKDMJGJDEFFBOHPG VersionKey = new MBGOBBBLELKJEMPIGJOAEKDMJGJDEFFBOHPG(nameof(DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA));

        public PGDGJHFNHOMDMDEHPGEGKOFHNLNMMMAEIBNF(FamilySymbol familySymbol)
        {
            FamilySymbol = familySymbol ?? throw new ArgumentNullException(nameof(familySymbol));
        }

        public FamilySymbol FamilySymbol { get; }

        public Document Document => FamilySymbol.Document;

        /// <summary>The type's code; blank when the type carries none.</summary>
        public string AIGLKFIECOGLMLPBHBEPBLMCPABHMPNGPBHB() => FamilySymbol.get_Parameter(PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB.Guid)?.AsString();

        /// <summary>Two types match when their codes are equal.</summary>
        public bool MAKJCOGDLCIJMLBNJMPOHPKPJIDJEADFPMHH(PGDGJHFNHOMDMDEHPGEGKOFHNLNMMMAEIBNF other) => other != null && string.Equals(AIGLKFIECOGLMLPBHBEPBLMCPABHMPNGPBHB(), other.AIGLKFIECOGLMLPBHBEPBLMCPABHMPNGPBHB(), StringComparison.Ordinal);

        /// <summary>The size a subclass compares its type by; 0 where the type has none.</summary>
        public virtual double HCJABCJFFCHCHEHMDFNLGNJJACEMBLFANPGC() => 0;

        public bool BBKOCNEFLGPOBEHFHKHABHOOAGJKMFHODMKK(PGDGJHFNHOMDMDEHPGEGKOFHNLNMMMAEIBNF other) => other != null && Math.Abs(HCJABCJFFCHCHEHMDFNLGNJJACEMBLFANPGC() - other.HCJABCJFFCHCHEHMDFNLGNJJACEMBLFANPGC()) < 0.01;

        /// <summary>The type's angle in radians.</summary>
        public double FGEKIKKJNDKBPMJIMJKMANNDJAEIDNBCNDMM() => PBMKNDNEPDAEJKFOPABAJLIOIIJJOBPGIBPP.ICEGOAOBHLKBCICOIGDBFKNEBJHMNHKLMHEL(FamilySymbol, AngleKey)?.AsDouble() ?? 0;

        /// <summary>The count of descriptions the gang numbers are spread over.</summary>
        public double JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK() => PBMKNDNEPDAEJKFOPABAJLIOIIJJOBPGIBPP.ICEGOAOBHLKBCICOIGDBFKNEBJHMNHKLMHEL(FamilySymbol, DescriptionCountKey)?.AsDouble() ?? 0;

        /// <summary>The version (yyyymmdd) the type was made with.</summary>
        public string DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA() => PBMKNDNEPDAEJKFOPABAJLIOIIJJOBPGIBPP.ICEGOAOBHLKBCICOIGDBFKNEBJHMNHKLMHEL(FamilySymbol, VersionKey)?.AsString();
    }
}
