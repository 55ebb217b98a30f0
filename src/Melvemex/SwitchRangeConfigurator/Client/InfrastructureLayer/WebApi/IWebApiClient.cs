using System.Collections.Generic;
using System.Threading.Tasks;
using JJKPMDAPKNKFHFJFOFBGPOGLPCJHNCDHOBEO;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi
{
    /// <summary>
    /// The catalogue web API as the configurator's view models call it. Series, FrameTypes and
    /// CoverTypes are the same client, grouped the way the callers read.
    /// </summary>
    public interface IWebApiClient
    {
        string Language { get; set; }

        string Localization { get; set; }

        IWebApiClient Series { get; }

        IWebApiClient FrameTypes { get; }

        IWebApiClient CoverTypes { get; }

        Task<IEnumerable<DTOSeries>> GetSeriesAsync();

        Task<IEnumerable<DTOProgram>> GetProgramsBySeriesIdAsync(int seriesId);

        Task<IEnumerable<DTOFrameType>> GetFrameTypesByProgramIdAsync(int programId);

        Task<DTOFrameType> GetFrameTypeByGTINAsync(string frameGTIN);

        Task<IEnumerable<DTOFrame>> GetFramesByFrameTypeIdAsync(int frameTypeId);

        Task<DTOResourceInfo> GetFramePreviewByFrameIdAsync(int frameId);

        Task<IEnumerable<DTOCoverType>> GetCoverTypesByUniqueFrameTypeIdAsync(int frameTypeId);

        Task<int> GetCoverTypeInitialPositionAsync(string coverGTIN);

        Task<IEnumerable<DTOConfiguration>> GetConfigurationsAsync(int frameId, List<int> coverTypeIds, ElementOrientations orientation);

        Task<IEnumerable<DTOJunctionBox>> GetJunctionBoxes(int frameProductLineId, WallType wallType, ElementOrientations orientation, decimal maxElementNumber);

        Task<DTOResourceInfo> GetCoverFunctionImageAsync(Functions function);

        Task<DTOResourceInfo> GetFloorProbeFunctionImageAsync(Functions function);

        Task<DTOCategory> GetCategoryAsync(FunctionCategory category);

        Task<IEnumerable<DTOSpout>> GetSpoutsAsync(int frameProductLineId);
    }
}
