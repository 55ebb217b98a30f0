/*
 * Adapts a Revit ElementId to the IObjectId interface, comparing, ordering and hashing ids by
 * their integer value. IsNull treats -1, the integer of InvalidElementId, as the empty id.
 */
using System;
using ObjectModel;
namespace Melvemex.DaltavoCAD.Shared.Revit.BL.Platform
{
	public class RevitObjectId : IObjectId, IEquatable<IObjectId>
	{
		/// <summary>
		/// The parameterless constructor yields an id for which IsNull is true.
		/// </summary>
		public RevitObjectId()
		{
			ModuleGuard.Runtime.Initialize();
			this.Id = Autodesk.Revit.DB.ElementId.InvalidElementId;
		}

		public RevitObjectId(int id)
		{
			ModuleGuard.Runtime.Initialize();
			this.Id = new Autodesk.Revit.DB.ElementId(id);
		}

		public RevitObjectId(Autodesk.Revit.DB.ElementId id)
		{
			ModuleGuard.Runtime.Initialize();
			this.Id = id;
		}

		public Autodesk.Revit.DB.ElementId Id { get; set; }

		public int InternalId
		{
			get
			{
				return this.Id.IntegerValue;
			}
		}

		/// <summary>
		/// Any IObjectId with the same InternalId counts as equal, whatever its type.
		/// </summary>
		public bool Equals(IObjectId otherId)
		{
			return this.InternalId == otherId.InternalId;
		}

		public bool IsNull()
		{
			return this.InternalId == -1;
		}

		public bool LessThan(IObjectId otherId)
		{
			return this.InternalId < otherId.InternalId;
		}

		/// <summary>
		/// Accepts only RevitObjectId, so another IObjectId type with the same number is unequal
		/// here but equal through the IObjectId overload.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is RevitObjectId && this.Equals((IObjectId)obj);
		}

		/// <summary>
		/// Hashes the same integer that Equals compares, so equal ids hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return this.InternalId.GetHashCode();
		}
	}
}
