using Melvemex.MiriNor.EL.Revit.BL.Shared;

namespace Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver
{
    /// <summary>
    /// Abstract Factory for all types of SymbolNameSolver.
    /// </summary>
    public class FamilyNameSolverFactory
    {
        /// <summary>
        /// Selects which solver Create builds; Normal maps to the face-based solver, which also
        /// tries fallback files.
        /// </summary>
        public enum FamilyFolder
        {
            Normal,
            Schedule,
            ThreeDimensional,
            Tag
        }

        private static FamilyNameSolverFactory instance;

        /// <summary>
        /// Returns an instance of the <see cref = "FamilyNameSolverFactory" />.
        /// </summary>
        public static FamilyNameSolverFactory Instance
        {
            get
            {
                // Lazy creation without locking; assumes it is only called from a single thread.
                if (instance == null)
                {
                    instance = new FamilyNameSolverFactory();
                }

                return instance;
            }
        }

        // Singleton Pattern
        private FamilyNameSolverFactory() { }

        /// <summary>
        /// Create the appropriate nameSolver from the received folder of the family.
        /// </summary>
        /// <param name = "familyFolder">The folder where the family is located.</param>
        /// <param name = "iFamilySymbolNameSolver">The reference for other builders.</param>
        /// <param name = "refreshFileCache">Whether the file cache is refreshed.</param>
        /// <returns>The created nameSolver.</returns>
        public IFamilyNameSolver Create(FamilyNameSolverFactory.FamilyFolder                 familyFolder,
                                        IFamilySymbolNameSolver iFamilySymbolNameSolver, Melvemex.MiriNor.EL.Revit.BL.Shared.RefreshFileCache refreshFileCache)
        {
            // Every new FamilyFolder value needs a case here, otherwise Create returns null.
            switch (familyFolder)
            {
                case FamilyNameSolverFactory.FamilyFolder.Tag:

                    return new TagFamilyNameSolver(iFamilySymbolNameSolver, refreshFileCache);

                case FamilyNameSolverFactory.FamilyFolder.ThreeDimensional:
                    
                    return new ThreeDimensionalFamilyNameSolver(iFamilySymbolNameSolver, refreshFileCache);

                case FamilyNameSolverFactory.FamilyFolder.Schedule:

                    return new ScheduleFamilyNameSolver(iFamilySymbolNameSolver, refreshFileCache);

                case FamilyNameSolverFactory.FamilyFolder.Normal:

                    return new FaceBasedSingleFamilyNameSolver(iFamilySymbolNameSolver, refreshFileCache);
            }

            // Reached only for enum values with no case, such as values cast from out-of-range
            // integers.
            return null;
        }
    }
}
