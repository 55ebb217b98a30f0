/*
 * Identifies a Revit connector by its owner's element id and its own connector id. It caches the
 * Connector and the owning FamilyInstance, and looks them up again from the Document when a cached
 * object is null or no longer valid. Equality and hashing use only the two ids, so models built at
 * different times for the same connector are equal and work as set or dictionary keys.
 */
using System;
using System.Diagnostics;
using System.Linq;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class ConnectorModel : IEquatable<ConnectorModel> {
        private Connector privateConnector;
        private FamilyInstance privateOwnerAsFamilyInstance;

        public Connector Connector {
            get
            {
                // When the owner is not a FamilyInstance, its connectors are read from the owner
                // element cast to MEPCurve. Single throws unless exactly one connector has this
                // Id.
                if (privateConnector == null || !privateConnector.IsValidObject) {
                    ConnectorManager manager = Owner != null ? Owner.MEPModel.ConnectorManager : ((MEPCurve)this.Document.GetElement(this.OwnerId)).ConnectorManager;
                    privateConnector = manager.Connectors.Cast<Connector>().Where(item => item.Id == this.Id).Single();
                }
                return privateConnector;
            }
        }
        public FamilyInstance Owner
        {
            get
            {
                // If the owner element is not a FamilyInstance, the field stays null, so every
                // access calls GetElement again and returns null.
                if (this.privateOwnerAsFamilyInstance == null || !this.privateOwnerAsFamilyInstance.IsValid() || !this.privateOwnerAsFamilyInstance.IsValidObject) {
                    this.privateOwnerAsFamilyInstance = this.Document.GetElement(this.OwnerId) as FamilyInstance;
                }
                return this.privateOwnerAsFamilyInstance;
            }
        }

        public Document Document { get; private set; }
        public ElementId OwnerId { get; private set; }
        public int Id { get; private set; }

        private string DebuggerDisplay
        {
            get
            {
                return (this.Owner == null ? "null" : this.Owner.GetType().Name + ": " + this.Owner.Name) + ": " + this.OwnerId.IntegerValue.ToString() + ": " + this.Id.ToString();
            }
        }

        public ConnectorModel(Connector connector)
        {
            this.privateConnector = connector;
            // This is null for owners that are not family instances, such as MEP curves, and the
            // Connector getter relies on that to choose the MEPCurve path.
            this.privateOwnerAsFamilyInstance = connector.Owner as FamilyInstance;
            this.Document = connector.Owner.Document;
            this.OwnerId = connector.Owner.Id;
            this.Id = connector.Id;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ConnectorModel);
        }

        public bool Equals(ConnectorModel other) {
            // Cached Revit objects are ignored, so a stale model still equals a fresh one for the
            // same owner and connector.
            if (other != null && other.OwnerId.Equals(this.OwnerId)) {
                return other.Id.Equals(this.Id);
            }
            return false;
        }

        public override int GetHashCode() {
            // This matches Equals because it is built from the same two ids.
            return this.OwnerId.GetHashCode() + this.Id.GetHashCode();
        }
    }

}
