using System.Collections.Generic;
using System.Text;
using System.Web;
namespace UrlBuilding
{
    /// <summary>
    /// Builds a URL from a composite format plus encoded query pairs. The query separator chosen
    /// depends on whether the format already contains one.
    /// </summary>
    public class UrlBuilder
    {
        readonly IList<System.Tuple<string, string>> parameters;

        readonly string format;

        object[] arguments;

        public UrlBuilder(string format)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            this.format = format;
            parameters = new List<System.Tuple<string, string>>();
        }

        /// <summary>
        /// Skips pairs whose name is blank or whose value is null, so optional values can be
        /// chained in without checks. Only the value is URL-encoded; the name is used as given.
        /// </summary>
        public UrlBuilder AddParameter(string name, object value)
        {
            if( !string.IsNullOrWhiteSpace(name) && value != null )
            {
                parameters.Add( new System.Tuple<string, string>(name, HttpUtility.UrlEncode(value.ToString()) ) );
            }
            return this;
        }

        /// <summary>
        /// Replaces any earlier arguments rather than adding to them. They fill the placeholders in
        /// the format.
        /// </summary>
        public UrlBuilder WithArguments(params object[] args)
        {
            arguments = args;
            return this;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // A blank format adds nothing here, so the result starts directly with the query part.
            if( !string.IsNullOrWhiteSpace(format) )
            {
                builder.AppendFormat(format, arguments);
            }
            if( parameters.Count > 0 )
            {
                // Ordinal comparison matches the separator character exactly, whatever the current
                // culture.
                if( format.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE( 36868 ) , System.StringComparison.Ordinal) < 0)
                {
                    builder.Append( CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE( 36868 ) );
                }
                else
                {
                    builder.Append( CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE( 18652 ) );
                }
                // Each pair is written with a trailing joiner, so pairs can be appended without
                // checking whether one is the last.
                foreach( var item in parameters )
                {
                    builder.AppendFormat( CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE( 267588 ), item.Item1, item.Item2);
                }
                // Drops the joiner left after the final pair. This runs only when at least one
                // pair was written.
                builder.Length--;
            }
            return builder.ToString();
        }
    }
}
