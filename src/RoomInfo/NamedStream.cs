/*
 * Pairs a stream with a name, both set once in the constructor and then exposed read-only because
 * the property setters are private.
 */
using System.IO;

namespace RoomInfo
{
    public class NamedStream
    {
        private string m_Name;
        private Stream m_Stream;

        public NamedStream(Stream oStream, string sName)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // The stream is stored as given, and neither argument is checked for null.
            Stream = oStream;
            Name = sName;
        }

        public string Name
        {
            get { return m_Name; }
            private set { m_Name = value; }
        }

        public Stream Stream
        {
            get { return m_Stream; }
            private set { m_Stream = value; }
        }
    }
}
