using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace DorriZo
{
    /// <summary>
    /// Wrapper-Klasse für <see cref="Group"/>
    /// </summary>
    public class GroupData
    {
        /// <summary>
        /// Backing-Field für <see cref="Name"/>
        /// </summary>
        private string sName;
        /// <summary>
        /// Backing-Field für <see cref="LstMembers"/>
        /// </summary>
        private List<ElementId> lstMembers;
        #region --Öffentliche Eigenschaften--

        /// <summary>
        /// Enthält den Namen der Gruppe.
        /// </summary>
        public string Name
        {
            get { return sName; }
            private set { sName = value; }
        }
        /// <summary>
        /// Enthält die IDs der Mitglieder der Gruppe.
        /// </summary>
        public List<ElementId> LstMembers
        {
            get { return lstMembers; }
            private set { lstMembers = value; }
        }
        #endregion
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="GroupData"/>-Klasse.
        /// </summary>
        /// <param name="aGroup">Die Gruppe.</param>
        public GroupData(Group aGroup)
        {
            Name = aGroup.Name;
            // Member ids are copied into a list now, so they survive the deletion of the group.
            LstMembers = aGroup.GetMemberIds().ToList();
        }
    }
    /// <summary>
    /// Löst Gruppen eines Dokuments vorübergehend auf und stellt sie wieder her.
    /// </summary>
    public class ElementGroupManager
    {
        /// <summary>
        /// Das Dokument der Elemente.
        /// </summary>
        private Document pDocument;
        /// <summary>
        /// Die aufgelösten Gruppen.
        /// </summary>
        private List<GroupData> lstGroupData;
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ElementGroupManager"/>-Klasse.
        /// </summary>
        public ElementGroupManager() { }
        /// <summary>
        /// Löse alle Gruppen auf, denen die Elemente angehören, und speichere die Gruppen.
        /// </summary>
        /// <param name="lstElements">Die Liste der Elemente.</param>
        public void Start(List<Element> lstElements)
        {
            // An empty list leaves the document null; the loop does nothing and RestoreGroups
            // later skips its work.
            pDocument = lstElements.Any() ? lstElements.First().Document : null;

            var lstGroups = new List<Group>();

            foreach (Element pElement in lstElements)
            {
                if (!pElement.GroupId.IsNullOrInvalid())
                {
                    Group pGroup = pDocument.GetElement(pElement.GroupId) as Group;
                    // Several elements can share one group. The comparer keeps each group once, so
                    // it is not ungrouped twice.
                    if (!lstGroups.Contains(pGroup, ElementEqualityComparer<Element>.Instance))
                    {
                        lstGroups.Add(pGroup);
                    }
                }
            }
            // Name and member ids are captured before ungrouping, because the Group element is
            // gone afterwards and this snapshot is the only way to rebuild it.
            lstGroupData = lstGroups.Select(item => new GroupData(item)).ToList();
            foreach (Group item in lstGroups)
            {
                // Each group is ungrouped in its own transaction, so one failure does not undo
                // groups already split.
                TransactionHelper.Do(pDocument, NewTransaction.Required, (Action)(() => item.UngroupMembers()));
            }
        }
        /// <summary>
        /// Erstelle die Gruppen neu.
        /// </summary>
        public void RestoreGroups()
        {
            // Without a successful Start there is nothing to rebuild, and calling this is then
            // harmless.
            if (pDocument != null && lstGroupData != null)
            {
                foreach (GroupData item in lstGroupData)
                {
                    // Rebuilding makes a new group from the stored member ids and renames its
                    // group type to the old name. The old type outlives the ungrouping and holds
                    // that name: when no group uses it any more it is deleted first; when other
                    // groups still use it, the new type keeps its own name. Taking over the old
                    // type would swap the members for its stale copies. This assumes all members
                    // still exist.
                    TransactionHelper.Do(pDocument, NewTransaction.Required, (Action)(() =>
                    {
                        Group pNewGroup = pDocument.Create.NewGroup(item.LstMembers);
                        GroupType pExistingType = new FilteredElementCollector(pDocument).OfClass(typeof(GroupType)).Cast<GroupType>()
                            .FirstOrDefault(t => t.Name == item.Name && t.Id != pNewGroup.GroupType.Id);
                        if (pExistingType != null && pExistingType.Groups.Size == 0)
                        {
                            pDocument.Delete(pExistingType.Id);
                            pExistingType = null;
                        }
                        if (pExistingType == null)
                        {
                            pNewGroup.GroupType.Name = item.Name;
                        }
                    }));
                }
            }
        }
    }
    /// <summary>
    /// Hilfsklasse.
    /// </summary>
    public static class ElementGroupHelper
    {
        /// <summary>
        /// Führe eine Aktion aus, während die Gruppen der Elemente aufgelöst sind.
        /// </summary>
        [DebuggerStepThrough]
        public static void ExecuteUngrouped(List<Element> lstElements, Action pAction)
        {
            ElementGroupManager pElementGroupManager = new ElementGroupManager();
            // Groups are restored in finally, so they are rebuilt even when the action throws; the
            // exception still propagates.
            try
            {
                pElementGroupManager.Start(lstElements);
                pAction();
            }
            finally
            {
                pElementGroupManager.RestoreGroups();
            }
        }
        /// <summary>
        /// Führe eine Funktion aus, während die Gruppen der Elemente aufgelöst sind.
        /// </summary>
        [DebuggerStepThrough]
        public static TResult ExecuteUngrouped<TResult>(List<Element> lstElements, Func<TResult> pFunction)
        {
            // The default value is only a placeholder; an exception from the function skips the
            // return.
            TResult pResult = default(TResult);
            ElementGroupManager pElementGroupManager = new ElementGroupManager();
            try
            {
                pElementGroupManager.Start(lstElements);
                pResult = pFunction();
            }
            finally
            {
                pElementGroupManager.RestoreGroups();
            }
            return pResult;
        }
        /// <summary>
        /// Führe eine Aktion aus, während die Gruppen der Instanzen aufgelöst sind.
        /// </summary>
        [DebuggerStepThrough]
        public static void ExecuteUngrouped(List<FamilyInstance> lstInstances, Action pAction)
        {
            // The cast only widens the element type, so this behaves like the Element overload.
            ExecuteUngrouped(lstInstances.Cast<Element>().ToList(), pAction);
        }
        /// <summary>
        /// Führe eine Funktion aus, während die Gruppen der Instanzen aufgelöst sind.
        /// </summary>
        [DebuggerStepThrough]
        public static TResult ExecuteUngrouped<TResult>(List<FamilyInstance> lstInstances, Func<TResult> pFunction)
        {
            return ElementGroupHelper.ExecuteUngrouped<TResult>(lstInstances.Cast<Element>().ToList(), pFunction);
        }
    }

    /// <summary>
    /// Unique identifier.
    /// </summary>
    public class FamilyTypesIdentifier
    {
        /// <summary>
        /// Der Familienname.
        /// </summary>
        private string sFamilyName;
        /// <summary>
        /// Die Typen der Familie.
        /// </summary>
        private List<string> lstTypes;
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="FamilyTypesIdentifier"/>-Klasse.
        /// </summary>
        /// <param name="aFamilyName">Der Familienname.</param>
        /// <param name="aTypes">Die Typen der Familien.</param>
        public FamilyTypesIdentifier(string aFamilyName, List<string> aTypes)
        {
            Guard.ArgumentNotNull(aFamilyName, "aFamilyName");
            Guard.ArgumentNotNull(aTypes, "aTypes");
            sFamilyName = aFamilyName;
            lstTypes = aTypes;
        }
        /// <summary>
        /// Übersetze diese Instanz in eine Zeichenkette.
        /// </summary>
        /// <returns>Eine Zeichenkette.</returns>
        public override string ToString()
        {
            // Types are sorted ordinally and concatenated with no separator, so the same set gives
            // the same name in any order. For example, family "Lamp" with types ["B","A"] gives
            // "Lamp_AB", and with no types it gives "Lamp". Dots in the names are kept, so
            // "Cable" with types ["1.5"] gives "Cable_1.5".
            return lstTypes.Any() ? string.Join(@"_", new string[] { sFamilyName, string.Join("", lstTypes.OrderBy(item => item, StringComparer.Ordinal)) }) : sFamilyName;
        }
    }
}
