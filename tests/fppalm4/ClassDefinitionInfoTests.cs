using Melvemex.MiriNor.EL.Revit.BL.General;
using Melvemex.Revit.Utilities.Cache;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Xunit;

namespace Tests.Fppalm4
{
    /// <summary>
    /// A symbol's class definition name comes from the electrical dictionary through the symbol's
    /// reference; an unknown symbol has none.
    /// </summary>
    public class ClassDefinitionInfoTests
    {
        [Fact]
        public void TheSymbolsClassDefinitionNameIsLookedUpInTheDictionary()
        {
            Tests.Biz.DictionaryServiceTests.EnsureElectricalDictionary();
            var socket = new DTOClassDefinition("Socket", new DTOPropertyDefinition[0]) { Id = 72 };
            new BLELSymbolManager().UpdateOrInsert(new DTOELSymbol { Name = "SYM-Class", DTOClassDefinitionReference = new SoftDTOReference(socket) });
            SessionCache.Instance.SymbolDefinitionCache.Reset();

            Assert.Equal("Socket", ClassDefinitionInfo.Instance.GetClassDefinitionName("SYM-Class"));
            Assert.Equal(string.Empty, ClassDefinitionInfo.Instance.GetClassDefinitionName("SYM-None"));
        }
    }
}
