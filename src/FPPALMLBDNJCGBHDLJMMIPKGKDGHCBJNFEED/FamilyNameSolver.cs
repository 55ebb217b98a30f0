/*
 * Abstract base for family name solvers that keeps the symbol name solver and the refresh file
 * cache given to its constructor. Subclasses read both through protected getters, and the private
 * setters mean only this class's constructor assigns them. Each subclass supplies the family file
 * through FileInfo.
 */
using System.IO;
using CIKNDBKMIPBLOLLLDJLAOJKADOBBMCLLNKIB = Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver.IFamilyNameSolver;
using DJDFKCHNAMIJJFCEHLBBBPHOMCPELOIFINJJ = Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver.IFamilySymbolNameSolver;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public abstract class FamilyNameSolver : CIKNDBKMIPBLOLLLDJLAOJKADOBBMCLLNKIB
	{
		private DJDFKCHNAMIJJFCEHLBBBPHOMCPELOIFINJJ familySymbolNameSolver;

        private Melvemex.MiriNor.EL.Revit.BL.Shared.RefreshFileCache refreshFileCache;

        /// <summary>
        /// Each subclass supplies the family file this solver works on.
        /// </summary>
        public abstract FileInfo FileInfo { get; }

        protected DJDFKCHNAMIJJFCEHLBBBPHOMCPELOIFINJJ IFamilySymbolNameSolver
		{
			get
			{
				return familySymbolNameSolver;
			}
			private set
			{
				familySymbolNameSolver = value;
			}
		}
        protected Melvemex.MiriNor.EL.Revit.BL.Shared.RefreshFileCache RefreshFileCache
		{
			get
			{
				return refreshFileCache;
			}
			private set
			{
				refreshFileCache = value;
			}
		}
        public FamilyNameSolver(DJDFKCHNAMIJJFCEHLBBBPHOMCPELOIFINJJ nameSolver, Melvemex.MiriNor.EL.Revit.BL.Shared.RefreshFileCache fileCache)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			IFamilySymbolNameSolver = nameSolver;
			RefreshFileCache = fileCache;
		}
    }
}
