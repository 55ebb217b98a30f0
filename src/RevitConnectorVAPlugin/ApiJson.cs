/*
 * Plain data classes that Newtonsoft.Json reads from and writes to JSON, with each property's
 * JsonProperty attribute mapping it to a snake_case key. IpInfo holds an address string and a
 * nested Geo, and Geo nests a GeoLocation with the coordinates. HostInfo separately groups an
 * OperatingSystemInfo and a UserInfo. The classes have no logic or validation, so any key absent
 * from the JSON leaves its property at null.
 */
namespace RevitConnectorVAPlugin
{
    using Newtonsoft.Json;

    /// <summary>
    /// Geo.
    /// </summary>
    public class Geo
    {
        /// <summary>
        /// Backing fields for the properties below; each property only reads and writes its field.
        /// </summary>
        private string continentName;
        private string countryIsoCode;
        private string countryName;
        /// <summary>
        /// Nested object; stays null when the JSON has no "location" key, so callers must check it
        /// before reading coordinates.
        /// </summary>
        private GeoLocation location;

        private string regionName;

        private string cityName;

        /// <summary>
        /// The attribute name, not the property name, decides the JSON key in both directions, so
        /// renaming the property alone does not change the wire format.
        /// </summary>
        [JsonProperty("continent_name")]
        public string ContinentName
        {
            get
            {
                return continentName;
            }

            set
            {
                continentName = value;
            }
        }

        [JsonProperty("country_iso_code")]
        public string CountryIsoCode
        {
            get
            {
                return countryIsoCode;
            }

            set
            {
                countryIsoCode = value;
            }
        }

        [JsonProperty("country_name")]
        public string CountryName
        {
            get
            {
                return countryName;
            }

            set
            {
                countryName = value;
            }
        }

        [JsonProperty("location")]
        public GeoLocation Location
        {
            get
            {
                return location;
            }

            set
            {
                location = value;
            }
        }

        [JsonProperty("region_name")]
        public string RegionName
        {
            get
            {
                return regionName;
            }

            set
            {
                regionName = value;
            }
        }

        [JsonProperty("city_name")]
        public string CityName
        {
            get
            {
                return cityName;
            }

            set
            {
                cityName = value;
            }
        }
    }

    /// <summary>
    /// Location.
    /// </summary>
    public class GeoLocation
    {
        /// <summary>
        /// Nullable so a missing or null coordinate stays distinguishable from a real 0.0 latitude
        /// or longitude.
        /// </summary>
        private double? lat;

        private double? lon;

        /// <summary>
        /// Maps the short key "lat"; the same applies to "lon" below.
        /// </summary>
        [JsonProperty("lat")]
        public double? Lat
        {
            get
            {
                return lat;
            }

            set
            {
                lat = value;
            }
        }

        [JsonProperty("lon")]
        public double? Lon
        {
            get
            {
                return lon;
            }

            set
            {
                lon = value;
            }
        }
    }

    /// <summary>
    /// Host.
    /// </summary>
    public class HostInfo
    {
        /// <summary>
        /// The serialized key is "os" rather than the property name, as set on the property.
        /// </summary>
        private OperatingSystemInfo operatingSystem;

        private UserInfo user;

        /// <summary>
        /// OperatingSystemInfo declares no properties, so anything under "os" is read into an empty
        /// instance and written back as an empty object.
        /// </summary>
        [JsonProperty("os")]
        public OperatingSystemInfo OperatingSystem
        {
            get
            {
                return operatingSystem;
            }

            set
            {
                operatingSystem = value;
            }
        }

        [JsonProperty("user")]
        public UserInfo User
        {
            get
            {
                return user;
            }

            set
            {
                user = value;
            }
        }
    }

    /// <summary>
    /// Operating system.
    /// </summary>
    public class OperatingSystemInfo
    {
    }

    /// <summary>
    /// IP.
    /// </summary>
    public class IpInfo
    {
        /// <summary>
        /// Kept as a string exactly as received; no address parsing happens here.
        /// </summary>
        private string ip;

        private Geo geo;

        [JsonProperty("ip")]
        public string Ip
        {
            get
            {
                return ip;
            }

            set
            {
                ip = value;
            }
        }

        /// <summary>
        /// Property and type share the name Geo; inside this class the name refers to the property
        /// unless qualified.
        /// </summary>
        [JsonProperty("geo")]
        public Geo Geo
        {
            get
            {
                return geo;
            }

            set
            {
                geo = value;
            }
        }
    }

    /// <summary>
    /// User.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Identifier stored as an unparsed string under the key "id".
        /// </summary>
        private string id;

        [JsonProperty("id")]
        public string Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }
    }
}
