using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;

namespace PlacementServices
{
    /// <summary>
    /// Writes a gang's electrical data (function, power) onto its placed cover.
    /// </summary>
    public class ElectroService
    {
        private readonly SharedParameterService sharedParameterService;

        public ElectroService(SharedParameterService sharedParameterService)
        {
            this.sharedParameterService = sharedParameterService;
        }

        public void SetElectricalData(FamilyInstance cover, CoverProperties coverProperties)
        {
            sharedParameterService.Set(cover, ApplicationParametersNames.Function, coverProperties.FunctionId);
            sharedParameterService.Set(cover, ApplicationParametersNames.Power, coverProperties.Power);
        }
    }
}
