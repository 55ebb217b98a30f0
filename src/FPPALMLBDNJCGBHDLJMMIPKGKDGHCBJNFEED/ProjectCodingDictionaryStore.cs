/*
 * Keeps coding settings in a property tree stored on the document's ProjectInformation element
 * under one fixed key. SaveActiveCoding loads that tree, or starts an empty one. It writes a
 * branch named by the caller that holds the active encoding name, plus a sub-branch per encoding
 * with its coding, count and result property, and then saves the tree back. The read methods
 * reload the tree on every call through FindCodingBranch, so they see the latest saved state and
 * nothing is cached.
 */
using Autodesk.Revit.DB;
using GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB = DorriZo.DeSerializator.JSerializer;
using Melvemex.EL.InterfaceLayer;
using Melvemex.Shared.InterfaceLayer;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class ProjectCodingDictionaryStore : ICodingDictionaryBranchReaderWriter
    {
        /// <summary>
        /// Document whose ProjectInformation holds the stored tree; it is set once in the
        /// constructor and required to be non-null.
        /// </summary>
        private Document document;
        #region Public Methods

        public ProjectCodingDictionaryStore(Document a)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(a, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181500));
            document = a;
        }
        public void SaveActiveCoding(IEncoding a, string b)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(a, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181520));
            var d = new ElementDataStorage(document.ProjectInformation);
            // When nothing has been stored yet, a new empty root is created so the first save
            // still succeeds.
            var e = d.Load(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181542)) ?? new GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB(null);
            ICOMPropertyBranch f = null;
            e.AddBranch(b, out f);
            a.GetName(out string g);
            // Records which encoding is active under branch b; FindCodingBranch reads this same
            // key when no encoding name is given.
            f.AddKeyValueString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181600), g);
            ICOMPropertyBranch h = null;
            f.AddBranch(g, out h);
            a.GetCoding(out string i);
            h.AddKeyValueString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181636), i);
            a.GetCount(out int j);
            h.AddKeyValueInt(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181652), j);
            a.GetResultProperty(out string k);
            h.AddKeyValueString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181678), k);
            // The whole loaded root is written back, so branches that were already in the storage
            // are kept.
            d.Save(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181542), e);
        }

        public void GetActiveCoding(string a, out string b, out string c, out int d, out string e)
        {
            ICOMPropertyBranch f;
            string g = null;
            // The outputs default to null and 0, which is what callers get when no active coding
            // is stored for a.
            e = null;
            b = c = g;
            d = 0;
            f = FindCodingBranch(a, null);
            if(f != null)
            {
                // b receives the sub-branch name, which SaveActiveCoding set to the encoding name.
                f.GetName(out b);
                f.GetAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181636), string.Empty, out c);
                f.GetAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181678), string.Empty, out e);
                f.GetAsInt(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181652), 0, out d);
            }
        }
        public void GetCodingCount(IEncoding a, string b, out int c)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(a, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181520));
            // -1 means the branch or encoding was not found; a found branch without a count key
            // yields 0 instead.
            c = -1;
            a.GetName(out string d);
            var e = FindCodingBranch(b, d);
            if (e != null)
            {
                e.GetAsInt(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181652), 0, out c);
            }
        }
        #endregion Public Methods
        #region Private Methods

        private GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB LoadCodingRoot()
        {
            var a = new ElementDataStorage(document.ProjectInformation);
            return a.Load(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181542)) ?? new GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB(null);
        }
        /// <summary>
        /// Resolves root, then branch a, then sub-branch b, and returns null if branch a is
        /// missing. When b is null, the active encoding name stored in branch a is used: after
        /// saving encoding X under branch a, FindCodingBranch(a) returns the X sub-branch.
        /// </summary>
        private ICOMPropertyBranch FindCodingBranch(string a, string b = null)
        {
            ICOMPropertyBranch c = null;
            var e = LoadCodingRoot();
            ICOMPropertyBranch d = null;
            e.FindBranch(a, out d);
            if(d != null )
            {
                if(b == null)
                {
                    d.GetAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181600), string.Empty, out b);
                }
                d.FindBranch(b, out c);
            }
            return c;
        }
        #endregion Private Methods
    }
}
