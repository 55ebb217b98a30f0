/*
 * Builds a URL string from a composite format, its arguments and a list of query parameters.
 * AddParameter and WithArguments return the builder for chaining, and ToString does all the
 * assembly. Parameter values are URL-encoded as they are added, and the separators and pair format
 * are read through FormOf each time ToString runs.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
namespace UrlBuilding
{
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

        public UrlBuilder AddParameter(string name, object value)
        {
            // Pairs with a blank name or a null value are dropped without error. Only the value is
            // encoded; the name is kept as given.
            if( !string.IsNullOrWhiteSpace(name) && value != null )
            {
                parameters.Add( new System.Tuple<string, string>(name, HttpUtility.UrlEncode(value.ToString()) ) );
            }
            return this;
        }

        public UrlBuilder WithArguments(params object[] args)
        {
            arguments = args;
            return this;
        }

        /// <summary>
        /// The query separators and the pair format are hidden strings; the add-in's config gives
        /// each its form, keyed by the hidden string.
        /// </summary>
        private static string FormOf( int id )
        {
            string hidden = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE( id );
            return AppSettings.Instance[hidden] ?? hidden;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            if( !string.IsNullOrWhiteSpace(format) )
            {
                builder.AppendFormat(format, arguments ?? new object[0]);
            }
            if( parameters.Count > 0 )
            {
                // This checks the raw format, not the formatted text, so a separator that arrives
                // only through an argument does not count.
                if( format.IndexOf(FormOf( 36868 ) , System.StringComparison.Ordinal) < 0)
                {
                    builder.Append( FormOf( 36868 ) );
                }
                else
                {
                    builder.Append( FormOf( 18652 ) );
                }
                foreach( var item in parameters )
                {
                    builder.AppendFormat( FormOf( 267588 ), item.Item1, item.Item2);
                }
                // This drops the last character written by the final pair, so the pair form must
                // end in a one-character separator. For example, two parameters append two pairs,
                // and then one trailing character is cut.
                builder.Length--;
            }
            return builder.ToString();
        }
    }
}
