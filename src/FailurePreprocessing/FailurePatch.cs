/*
 * Describes how one Revit failure definition should be handled by FailurePatchPreprocessor. It
 * holds a resolution type to apply, an optional default-resolution caption that must match, and
 * whether to roll back the transaction instead. Every setter is private, so a patch is fixed once
 * a constructor has filled it in.
 */
using Autodesk.Revit.DB;

namespace FailurePreprocessing
{
    /// <summary>
    /// failure definition patch class. (class for internal use)
    /// </summary>
    public class FailurePatch
    {
        private FailureDefinitionId failureDefinitionId;
        private FailureResolutionType failureResolutionType;
        /// <summary>
        /// Null or empty means the preprocessor accepts the error whatever its default resolution
        /// caption is; otherwise the two captions are compared ordinally, ignoring case.
        /// </summary>
        private string defaultResolutionCaption;
        /// <summary>
        /// When true and this patch could not resolve the error, the preprocessor records the error
        /// and returns ProceedWithRollBack.
        /// </summary>
        private bool rollback;

        public FailureDefinitionId FailureDefinitionId
        {
            get
            {
                return this.failureDefinitionId;
            }
            private set
            {
                this.failureDefinitionId = value;
            }
        }

        public FailureResolutionType FailureResolutionType
        {
            get
            {
                return this.failureResolutionType;
            }
            private set
            {
                this.failureResolutionType = value;
            }
        }

        public string DefaultResolutionCaption
        {
            get
            {
                return this.defaultResolutionCaption;
            }
            private set
            {
                this.defaultResolutionCaption = value;
            }
        }

        public bool Rollback
        {
            get
            {
                return this.rollback;
            }
            private set
            {
                this.rollback = value;
            }
        }

        /// <summary>
        /// Matches by id only; the resolution type is the enum's zero value, so an error is
        /// resolved only if it offers that type.
        /// </summary>
        public FailurePatch(FailureDefinitionId failureDefinitionId)
        {
            this.FailureDefinitionId = failureDefinitionId;
            this.FailureResolutionType = default(FailureResolutionType);
            this.DefaultResolutionCaption = null;
            this.Rollback = false;
        }

        public FailurePatch(FailureDefinitionId failureDefinitionId, FailureResolutionType failureResolutionType, string defaultResolutionCaption)
        {
            this.FailureDefinitionId = failureDefinitionId;
            this.FailureResolutionType = failureResolutionType;
            this.DefaultResolutionCaption = defaultResolutionCaption;
            this.Rollback = false;
        }

        /// <summary>
        /// This keeps the zero resolution type and no caption, so an error that offers that type is
        /// resolved before the rollback check is reached.
        /// </summary>
        public FailurePatch(FailureDefinitionId failureDefinitionId, bool rollback)
        {
            this.FailureDefinitionId = failureDefinitionId;
            this.FailureResolutionType = default(FailureResolutionType);
            this.DefaultResolutionCaption = null;
            this.Rollback = rollback;
        }
    }
}
