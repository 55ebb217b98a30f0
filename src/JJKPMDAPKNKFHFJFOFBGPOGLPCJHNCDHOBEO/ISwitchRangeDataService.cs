/*
 * Asynchronous data contract for switch range catalog data: manufacturers, programs, series,
 * frames and frame types, covers and cover types, junction boxes, spouts, functions and
 * configurations. Language and Localization are read-write properties kept on the service
 * instance. Most list lookups are scoped by a series id, while many single-resource calls return a
 * DTOResourceInfo instead of a typed DTO.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace JJKPMDAPKNKFHFJFOFBGPOGLPCJHNCDHOBEO
{
	public interface ISwitchRangeDataService
	{
		string Language { get; set; }

		string Localization { get; set; }

		Task<DTOCategory> GetCategoryAsync(FunctionCategory functionCategory);

		/// <summary>
		/// Configurations are filtered by series, a list of function ids and an element orientation
		/// at once.
		/// </summary>
		Task<IEnumerable<DTOConfiguration>> GetConfigurationsAsync(int seriesId, List<int> functionIds, ElementOrientations orientation);

		Task<DTOResourceInfo> GetConfigurationAsync(int configurationId);

		Task<DTOResourceInfo> GetFunctionAsync(Functions function);

		Task<DTOResourceInfo> GetFunctionDetailsAsync(Functions function);

		Task<int> GetIdByCodeAsync(string code);

		Task<IEnumerable<DTOCoverType>> GetCoverTypesAsync(int seriesId);

		Task<DTOResourceInfo> GetCoversAsync();

		/// <summary>
		/// includeDetails chooses whether the cover is fetched with its details.
		/// </summary>
		Task<DTOResourceInfo> GetCoverAsync(int coverId, bool includeDetails);

		Task<DTOResourceInfo> GetFrameAsync(int frameId);

		Task<IEnumerable<DTOFrame>> GetFramesAsync(int seriesId);

		Task<DTOFrameType> GetFrameTypeAsync(string code);

		Task<IEnumerable<DTOFrameType>> GetFrameTypesAsync(int seriesId);

		Task<DTOResourceInfo> GetFunctionsAsync();

		/// <summary>
		/// Two overloads share this name: this one filters by series id, wall type, orientation and
		/// a decimal depth and returns many boxes.
		/// </summary>
		Task<IEnumerable<DTOJunctionBox>> GetJunctionBoxesAsync(int seriesId, WallType wallType, ElementOrientations orientation, decimal depth);

		/// <summary>
		/// This overload matches string codes for manufacturer, series, frame type, wall type and
		/// orientation and returns a single box.
		/// </summary>
		Task<DTOJunctionBox> GetJunctionBoxesAsync(string manufacturer, string series, string frameType, string wallType, string orientation);

		Task<DTOResourceInfo> GetJunctionBoxAsync(int junctionBoxId, bool includeDetails);

		Task<IEnumerable<DTOManufacturer>> GetManufacturersAsync();

		Task<DTOResourceInfo> GetManufacturerAsync();

		Task<IEnumerable<DTOProgram>> GetProgramsAsync(int manufacturerId);

		Task<IEnumerable<DTOSeries>> GetSeriesAsync();

		Task<DTOResourceInfo> GetSeriesDetailsAsync(int seriesId);

		Task<IEnumerable<DTOSpout>> GetSpoutsAsync(int seriesId);
	}
}
