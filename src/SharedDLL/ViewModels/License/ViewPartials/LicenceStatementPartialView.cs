using System;
using System.Windows.Controls;

namespace SharedDLL.ViewModels.License.ViewPartials
{
	public static class BuildDateTime
	{
        
        /// <summary>
        /// Gets the link text of the license terms link (all lowercase)
        /// </summary>
        public static string LicenceTermsLinkText => "dravevio lizenzbedingung";

        /// <summary>
        /// Gets the second part of the license terms statement.
        /// </summary>
        /// <value>
        /// The second part of the license terms statement.
        /// </value>
        public static string LicenceTermsSecondPart => "ygwvvdp.";

        /// <summary>
        /// Gets the first part of the license terms statement.
        /// </summary>
        /// <value>
        /// The first part of the license terms statement.
        /// </value>
        public static string LicenceTermsFirstPart(System.Reflection.Assembly assembly)
        {
            var introduction = "Mit der Anmeldung stimmen Sie, ohne die sie RV SwiRaC nicht nutzen können, den " +
                               "\"dravevio lizenzbedingung\"" +
                               " zu. Diese sind verfügbar unter ";
            BuildDateTime.GetBuildDateTime(assembly);
            var refusal = "Wenn Sie der Lizenzbedingung nicht beitimmen, können Sie die RV SwiRaC nicht nutzen.";
            return introduction + ". \n" + refusal + "\n\n";
        }
    
	    /// <summary>
        /// Gets the build date time of an assembly.
        /// </summary>
        /// <param name="assembly">The assembly of which to get the date time.</param>
        /// <returns>The build date time of the assembly.</returns>
        private static DateTime GetBuildDateTime(System.Reflection.Assembly assembly)
        {
            var filePath = assembly.Location;
            // Offset 60 in the DOS header holds the file offset of the PE signature. The COFF
            // TimeDateStamp follows 8 bytes later, after the 4-byte signature, 2-byte machine and
            // 2-byte section count.
            const int peHeaderOffset = 60;
            const int linkerTimestampOffset = 8;
            // Only the first 2048 bytes are read, so the PE header must start before byte 2036.
            // Otherwise ToInt32 throws.
            var buffer = new byte[2048];
            System.IO.FileStream stream = null;
            try
            {
                // ReadWrite sharing lets the file open even while another handle holds it for
                // writing.
                stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                stream.Read(buffer, 0, 2048);
            }
            finally
            {
                stream?.Close();
            }

            var headerStart = BitConverter.ToInt32(buffer, peHeaderOffset);
            var secondsSince1970 = BitConverter.ToInt32(buffer, headerStart + linkerTimestampOffset);
            var linkTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The stamp counts seconds from the Unix epoch in UTC. For example, 86400 gives 2
            // January 1970 00:00 UTC.
            linkTime = linkTime.AddSeconds(secondsSince1970);
            return linkTime;
        }
	}
	
 /// <summary>
    /// Interaction logic for LicenceStatementPartialView.xaml
    /// </summary>
    public partial class LicenceStatementPartialView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenceStatementPartialView"/> class
        /// </summary>
        public LicenceStatementPartialView()
        {
            InitializeComponent();
        }

       
    }
}
