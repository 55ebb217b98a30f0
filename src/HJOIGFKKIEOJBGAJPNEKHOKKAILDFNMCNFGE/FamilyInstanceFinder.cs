/*
 * Resolves one FamilyInstance to work on. It tries the current selection first and, if that gives
 * nothing, asks the user to pick an element. Candidates are reduced to a single result by
 * collecting distinct ids in a case-insensitive dictionary. A valid instance is stored under its
 * own UniqueId. An instance whose link record is not its own is replaced by valid related
 * instances found in range. Any other instance adds only frame ids. The result is returned only
 * when exactly one distinct id remains. If the user cancels a pick, OperationCanceled is set, and
 * callers can read it after a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using Autodesk.Revit.DB;
using RVSCBLFamilySystem.AIAGNODCPDFFEAEOHHCFKNNAIJFCNGCKNKM;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
	public class FamilyInstanceFinder : IFamilyInstanceFinder
	{
		private readonly IRangeBoxElementCollector instanceSource;

		private readonly Document document;

		private readonly ISwitchRangeLinkReader familyHelper;

		private readonly IRevitSelection selection;

		private readonly IRangeBoxGeometry rangeBoxGeometry;

		/// <summary>
		/// Set only by PickInstances when the user cancels. Nothing in this class ever resets it.
		/// </summary>
		private bool operationCanceled;

		/// <summary>
		/// A new class filter is built on every access, which limits collectors to FamilyInstance
		/// elements.
		/// </summary>
		private ElementClassFilter FamilyInstanceFilter => new ElementClassFilter(typeof(FamilyInstance));

		public bool OperationCanceled
		{
			get
			{
				return operationCanceled;
			}
			set
			{
				operationCanceled = value;
			}
		}

		public FamilyInstanceFinder(Document document, IRevitSelection selection, ISwitchRangeLinkReader familyHelper, IRangeBoxElementCollector instanceSource, IRangeBoxGeometry rangeBoxGeometry)
		{
			this.document = document ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181500));
			this.selection = selection ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237898));
			this.familyHelper = familyHelper ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233872));
			this.instanceSource = instanceSource ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237858));
			this.rangeBoxGeometry = rangeBoxGeometry ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236088));
		}

		/// <summary>
		/// Falls back to an interactive pick whenever the selection gives null. That covers three
		/// cases: an empty selection, no allowed instances, and more than one distinct candidate.
		/// </summary>
		public FamilyInstance FindFamilyInstance()
		{
			FamilyInstance instance = FindInSelection();
			if (instance == null)
			{
				instance = PickAndFind();
			}
			return instance;
		}

		/// <summary>
		/// With an empty selection this returns null without building a collector. Otherwise it
		/// keeps FamilyInstances that the selection filter also accepts.
		/// </summary>
		private FamilyInstance FindInSelection()
		{
			FamilyInstance result = null;
			ICollection<ElementId> selectedIds = selection.SelectedElementIds;
			if (selectedIds.Count != 0)
			{
				FilteredElementCollector collector = new FilteredElementCollector(document, selectedIds);
				IEnumerable<FamilyInstance> candidates = collector.WherePasses(FamilyInstanceFilter).Where(IsAllowed).OfType<FamilyInstance>();
				result = FindSingleInstance(candidates);
			}
			return result;
		}

		private FamilyInstance PickAndFind()
		{
			IEnumerable<FamilyInstance> picked = PickInstances();
			return FindSingleInstance(picked);
		}

		/// <summary>
		/// Empty input returns null. Example: an invalid instance whose frame id equals valid
		/// instance A's UniqueId first stores that key with a null value. A then overwrites the
		/// entry with itself, so the count stays 1 and A is returned.
		/// </summary>
		private FamilyInstance FindSingleInstance(IEnumerable<FamilyInstance> instances)
		{
			FamilyInstance result = null;
			Dictionary<string, FamilyInstance> found = new Dictionary<string, FamilyInstance>(StringComparer.OrdinalIgnoreCase);
			foreach (FamilyInstance instance in instances)
			{
				// A valid instance is stored under its own id; one whose link record is not its own
				// (copied, foreign or missing) is replaced by its valid related instances; any other
				// contributes only a key with a null value.
				if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(instance, familyHelper, rangeBoxGeometry).IsValid)
				{
					found[instance.UniqueId] = instance;
				}
				else if (familyHelper.LacksOwnLinkRecord(instance))
				{
					foreach (FamilyInstance related in GetRelatedInstances(instance))
					{
						found[related.UniqueId] = related;
					}
				}
				else
				{
					string key = familyHelper.ReadFrameId(instance);
					if (!string.IsNullOrWhiteSpace(key) && !found.ContainsKey(key))
					{
						found[key] = null;
					}
					string linkedId = familyHelper.ReadParentJunctionBoxId(instance);
					if (!string.IsNullOrWhiteSpace(linkedId) && !found.ContainsKey(linkedId) && document.GetElement(linkedId) is FamilyInstance linked)
					{
						key = familyHelper.ReadFrameId(linked);
						if (!string.IsNullOrWhiteSpace(key) && !found.ContainsKey(key))
						{
							found[key] = null;
						}
					}
				}
				// Two distinct keys already rule out a single answer, so the rest of the input is
				// skipped.
				if (found.Count > 1)
				{
					break;
				}
			}
			if (found.Count == 1)
			{
				// A null value means the entry came from a frame id. In that case the key itself
				// is resolved through the document, and the result is null if that element is not
				// a FamilyInstance.
				result = found.Values.ToList()[0] ?? document.GetElement(found.Keys.ToList()[0]) as FamilyInstance;
			}
			return result;
		}

		/// <summary>
		/// If the extrusion info is valid and its instance is hosted by a FamilyInstance, the range
		/// search starts from that host instead of the instance itself.
		/// </summary>
		private IEnumerable<FamilyInstance> GetRelatedInstances(FamilyInstance instance)
		{
			FamilyInstance root = instance;
			EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchExtrusion hostInfo = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchExtrusion(root, familyHelper);
			if (hostInfo.IsValid && hostInfo.FamilyInstance.Host is FamilyInstance host)
			{
				root = host;
			}
			List<FamilyInstance> result = new List<FamilyInstance>();
			List<FamilyInstance> related = instanceSource.GetFamilyInstancesInRange(root).ToList();
			// Instances holding their own link record are dropped before validation, so only those
			// whose record is copied, foreign or missing can be returned.
			related.RemoveAll(HasOwnLinkRecord);
			foreach (FamilyInstance item in related)
			{
				if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(item, familyHelper, rangeBoxGeometry).IsValid)
				{
					result.Add(item);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns at most one element. If the user cancels, the exception is absorbed and an empty
		/// list is returned, which FindSingleInstance turns into null. Other exceptions propagate.
		/// </summary>
		private IEnumerable<FamilyInstance> PickInstances()
		{
			List<FamilyInstance> result = new List<FamilyInstance>();
			try
			{
				Reference reference = selection.SelectObject;
				if (reference != null && document.GetElement(reference) is FamilyInstance picked)
				{
					result.Add(picked);
				}
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException)
			{
				OperationCanceled = true;
			}
			return result;
		}

		/// <summary>
		/// This is the same filter that the interactive pick uses, so pre-selected and picked
		/// elements are screened alike.
		/// </summary>
		private bool IsAllowed(Element element)
		{
			return selection.SelectionFilter.AllowElement(element);
		}

		private bool HasOwnLinkRecord(FamilyInstance instance)
		{
			return !familyHelper.LacksOwnLinkRecord(instance);
		}
	}
}
