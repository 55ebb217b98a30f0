using System.Collections.Generic;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.Shared.General.Exceptions;
using Xunit;

namespace Tests.P2
{
    public class FamilyNameSolverTests
    {
        private sealed class NoCandidates : IFamilySymbolNameSolver
        {
            public List<string> LstFamilyNames => new List<string>();
            public List<string> LstFamilySymbolNames => new List<string>();
            public List<BuiltInCategory> LstFamilyCategories => new List<BuiltInCategory>();
            public List<string> LstFamilyNamesWithExtension => new List<string>();
            public EStabiException GetFamilyNotFoundException() => new EStabiException(42);
        }

        [Fact]
        public void FactoryPicksTheSolverForTheFolderAndMissingFamiliesAreReported()
        {
            var factory = FamilyNameSolverFactory.Instance;
            var symbol = new NoCandidates();
            Assert.IsType<TagFamilyNameSolver>(factory.Create(FamilyNameSolverFactory.FamilyFolder.Tag, symbol, RefreshFileCache.No));
            Assert.IsType<ScheduleFamilyNameSolver>(factory.Create(FamilyNameSolverFactory.FamilyFolder.Schedule, symbol, RefreshFileCache.No));
            var normal = factory.Create(FamilyNameSolverFactory.FamilyFolder.Normal, symbol, RefreshFileCache.No);
            Assert.IsType<FaceBasedSingleFamilyNameSolver>(normal);
            Assert.Equal(42, Assert.Throws<EStabiException>(() => normal.FileInfo).ErrorCode);
            Assert.Null(factory.Create(FamilyNameSolverFactory.FamilyFolder.ThreeDimensional, symbol, RefreshFileCache.No).FileInfo);
            Assert.Null(factory.Create((FamilyNameSolverFactory.FamilyFolder)99, symbol, RefreshFileCache.No));
        }
    }
}
