using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;
using Melvemex.MiriNor.Shared.Revit.UL.General;
using Xunit;

namespace Tests.P8
{
    [Collection("WinForms")]
    public class SelectionScopeFormTests
    {
        [Fact]
        public void ScopeDefaultsToTheSelectionWhenThereIsOneElseToTheFloorPlan()
        {
            using (var withSelection = new SelectionScopeForm(true))
            {
                Assert.Equal(ESelectionType.ECurrentSelection, withSelection.SelectionType);
            }
            using (var withoutSelection = new SelectionScopeForm(false))
            {
                Assert.Equal(ESelectionType.ECurrentFloorplan, withoutSelection.SelectionType);
            }
        }
    }
}
