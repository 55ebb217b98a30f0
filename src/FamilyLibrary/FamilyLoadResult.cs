/*
 * Pairs a Revit family with a result of a caller-chosen type; the private setters mean only the
 * constructor assigns either value.
 */
namespace FamilyLibrary
{
    /// <summary>
    /// TResult has no constraint, so any value or reference type can be carried.
    /// </summary>
    public class FamilyLoadResult<TResult>
    {
        /// <summary>
        /// 族
        /// </summary>
        private Autodesk.Revit.DB.Family family;
        /// <summary>
        /// 族
        /// </summary>
        public Autodesk.Revit.DB.Family Family
        {
            get { return family; }
            private set { family = value; }
        }
        /// <summary>
        /// 功能结果
        /// </summary>
        private TResult functionResult;
        /// <summary>
        /// 功能结果
        /// </summary>
        public TResult FunctionResult
        {
            get { return functionResult; }
            private set { functionResult = value; }
        }
        /// <summary>
        /// 用于族加载结果返回的类。
        /// </summary>
        /// <param name="family">族</param>
        /// <param name="result">功能结果</param>
        public FamilyLoadResult(Autodesk.Revit.DB.Family family, TResult result)
        {
            // Runs before either property is assigned, so if it throws, no result object is
            // created.
            RuntimeSupport.Guard.Run();
            // Both arguments are stored as passed, including null, with no validation.
            Family = family;
            FunctionResult = result;
        }
    }
}
