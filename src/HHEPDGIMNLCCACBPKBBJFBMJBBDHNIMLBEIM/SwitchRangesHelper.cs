/*
 * Caches web API lookups in static fields: the junction box category, and the spout list for each
 * id. On first need, each getter resolves IWebApiClient from the service locator, runs the async
 * call on a thread-pool task and blocks for the result. Later calls are served from the cache
 * until ClearSpoutCache drops the spout entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM
{
    public class SwitchRangesHelper
    {
        private static DTOCategory junctionBoxCategory;

        private static Dictionary<int, List<DTOSpout>> spoutCache;

        public static DTOCategory JunctionBoxCategory
        {
            get
            {
                if (junctionBoxCategory == null)
                {
                    // Task.Run keeps the async call off the caller's synchronization context while
                    // this thread blocks. A failure surfaces here wrapped in an AggregateException
                    // by Result.
                    junctionBoxCategory = Task.Run(() => IBKKGGBLGENDJOEBINJGAMNOJEKGGMEKHIEM.ServiceLocatorAccessor.Instance.Resolve<Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi.IWebApiClient>(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2206)).GetCategoryAsync(FunctionCategory.JunctionBox)).Result;
                }

                return junctionBoxCategory;
            }
        }

        public static List<DTOSpout> GetSpouts(int id)
        {
            int key = id;
            if (spoutCache == null)
            {
                spoutCache = new Dictionary<int, List<DTOSpout>>();
            }

            // Each id is fetched once; an empty list is cached too and is not requested again.
            // GetResult rethrows the original exception, not an AggregateException.
            if (!spoutCache.ContainsKey(key))
            {
                spoutCache.Add(key, Task.Run(() => IBKKGGBLGENDJOEBINJGAMNOJEKGGMEKHIEM.ServiceLocatorAccessor.Instance.Resolve<Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi.IWebApiClient>(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2206)).GetSpoutsAsync(key)).GetAwaiter()
                    .GetResult().ToList());
            }

            return spoutCache[key];
        }

        public static void ClearSpoutCache()
        {
            // The next GetSpouts call creates a fresh dictionary; the cached junction box category
            // is kept.
            spoutCache = null;
        }

        public SwitchRangesHelper()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
