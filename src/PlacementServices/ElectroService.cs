using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;

namespace PlacementServices
{
    /// <summary>
    /// Writes a gang's electrical data onto its placed cover: its function (the cover's annotation)
    /// and power.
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
            sharedParameterService.Set(cover, ApplicationParametersNames.Annotation, coverProperties.FunctionId);
            sharedParameterService.Set(cover, ApplicationParametersNames.Power, coverProperties.Power);
        }
    }
}
