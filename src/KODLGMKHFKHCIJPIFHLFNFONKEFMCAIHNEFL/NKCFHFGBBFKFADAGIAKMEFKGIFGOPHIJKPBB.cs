using System.Collections.Generic;

namespace KODLGMKHFKHCIJPIFHLFNFONKEFMCAIHNEFL
{
    /// <summary>
    /// Information about the open project for usage analytics: its id, whether it may be sent,
    /// and its parameters.
    /// </summary>
    public class NKCFHFGBBFKFADAGIAKMEFKGIFGOPHIJKPBB
    {
        public string BKENAGGDNOODHIAGIPCDELNNNLLKGPHOLJLD { get; set; }

        public bool KJIDEMOCMLOKAEBMPJGEEMMBFEOEMBNBFIFB { get; set; }

        public List<ProjectInformationParameter> FIDHPCOOOJDCJLBELBCONKNBFPDKLLDNDGMG { get; } = new List<ProjectInformationParameter>();
    }

    /// <summary>
    /// One project parameter: name, value, type, owning element and shared-parameter GUID.
    /// </summary>
    public class ProjectInformationParameter
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO { get; set; }

        public int LKPHCDFFMEOBHJDJOLDDBBFMIAEGFPCDGCPA { get; set; }

        public string FKHCKDMHHEGDHLHCNCLIGJIOJDMAHNNPCAGL { get; set; }
    }
}
