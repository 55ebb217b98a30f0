using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using DorriZo;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.P5
{
    public class ElementGroupTests
    {
        [Fact]
        public void ActionRunsUngroupedAndTheGroupComesBack()
        {
            var document = new Document(new Application());
            var lamp = document.Add(new FamilyInstance());
            var socket = document.Add(new FamilyInstance());
            TransactionHelper.Do(document, NewTransaction.Required, () => document.Create.NewGroup(new List<ElementId> { lamp.Id, socket.Id }).GroupType.Name = "Range 1");

            bool groupedInside = true;
            ElementGroupHelper.ExecuteUngrouped(new List<FamilyInstance> { lamp, socket }, () => groupedInside = !lamp.GroupId.IsNullOrInvalid());

            Assert.False(groupedInside);
            var group = (Group)document.GetElement(lamp.GroupId);
            Assert.Equal("Range 1", group.GroupType.Name);
            Assert.Equal(socket.GroupId, lamp.GroupId);
        }

        [Fact]
        public void TypeNameIsFamilyAndSortedTypes()
        {
            Assert.Equal("Lamp_AB", new FamilyTypesIdentifier("Lamp", new List<string> { "B", "A" }).ToString());
            Assert.Equal("Lamp.v2", new FamilyTypesIdentifier("Lamp.v2", new List<string>()).ToString());
        }
    }
}
