/*
 * Keeps the main view model's selections consistent after its data changes. It re-picks a
 * cover-type group that fits the previous selection, reloads programs on a series change and makes
 * the first one current, gives every gang the current frame, and copies grid placement from
 * function-group properties onto a function-group view model.
 */
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.Apps.PresentationFramework.MVVM;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
  public partial class MainViewModel : BaseViewModel
  {
    private void SelectCoverTypes()
    {
      // With no groups, clearing the selection avoids the fallback below.
      if (!GroupedCoverTypes.Any())
      {
        SelectedCoverTypes.Clear();
        return;
      }

      // Takes the first group whose Ids all appear in _selectedCoverTypes; for example, group
      // {1,2} fits selection {1,2,3}. If none fits, the first group is used.
      SelectedCoverTypes
          = GroupedCoverTypes.FirstOrDefault(
                item => !item.Value.Select(ct => ct.Id).Except(_selectedCoverTypes.Select(sct => sct.Id)).Any()).Value
             ?? GroupedCoverTypes.FirstOrDefault().Value;
    }

    private void SeriesChanged()
    {
      LoadPrograms();

      // LoadPrograms refills Programs first, so this picks the new series' first program, or the
      // default when it is empty.
      CurrentProgram = Programs.FirstOrDefault();
    }

    private void SetCurrentFrameOnFunctionGroup()
    {
      // Each item is cast to GangViewModel by the foreach and gets the same frame.
      foreach (GangViewModel gangViewModel in SwitchRangeViewModel.Items)
      {
        gangViewModel.CurrentFrame = _currentFrame;
      }
    }

    private void
        SetGangViewModelPosition(FunctionGroupViewModel functionGroupViewModel,
                                 FunctionGroupProperties functionGroupProperties)
    {
      functionGroupViewModel.Column = functionGroupProperties.ColumnPosition;
      functionGroupViewModel.Row = functionGroupProperties.RowPosition;
      functionGroupViewModel.ColumnSpan = functionGroupProperties.ColumnSpan;
      functionGroupViewModel.RowSpan = functionGroupProperties.RowSpan;
    }
  }
}
