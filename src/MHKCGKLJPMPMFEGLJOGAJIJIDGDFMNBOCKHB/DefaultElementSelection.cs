namespace MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB
{
    using Autodesk.Revit.DB;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Revit Element对象筛选的默认实现.
    /// </summary>
    public class DefaultElementSelection : ModelConnections.ConnectionFilter
    {
        #region 给getter默认实现
        /// <summary> 
        /// 筛选条件: 默认接受所有构件.
        /// </summary>
        /// <param name="element">要判定的构件.</param>
        /// <returns>构件是否我们想要的.</returns>
        public virtual bool IsAccepted(Autodesk.Revit.DB.Element element)
        {
            // Every element passes, including null. Subclasses override this to narrow the
            // selection.
            return true;
        }

        /// <summary> 
        /// 筛选条件: 默认不提供构件集.
        /// </summary>
        /// <returns>空的构件集.</returns>
        public virtual IEnumerable<ElementId> GetAdditionalElements()
        {
            // The default supplies no candidate elements, so code that iterates this set gets
            // nothing to test unless a subclass overrides it.
            return Enumerable.Empty<ElementId>(); // 返回一个空的IEnumerable<ElementId>
        }
        #endregion
    }
}
