using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    internal class ELKPEBIALPCGLMDDLCPNIFMJMKKCEDJBHMFN : EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.PODGINHNMFFLBFPLFCCLEOKFCOIJAJABNOBG
    {
        public ELKPEBIALPCGLMDDLCPNIFMJMKKCEDJBHMFN() : base(MappingActions.Instance.ConfigureMappings)
        {
        }

        /// <summary>
        /// Splits a file name into name and extension for the file member of download records. A
        /// null or empty name gives null rather than an object with empty parts, so the destination
        /// member stays null. For example, "report.rfa" gives Name "report" and Extension "rfa",
        /// and "archive.tar.gz" gives Name "archive.tar" and Extension "gz".
        /// </summary>
        private static FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile HKLGHMPDHCFFMFNKHDFCHENNDCGCLFKLBMCM(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            // Any directory part is dropped here, so a full path yields only the last segment's
            // base name.
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
            string extension = System.IO.Path.GetExtension(fileName);
            // A name without a dot gets an empty extension from GetExtension. The guard keeps
            // Substring(1) from running on an empty string, where it would throw
            // ArgumentOutOfRangeException.
            if (!string.IsNullOrEmpty(extension))
            {
                // Strips the leading dot, so ".rfa" becomes "rfa". The receiving side gets the
                // bare extension.
                extension = extension.Substring(1);
            }
            return new FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile()
            {
                Name = name,
                Extension = extension
            };
        }
        /// <summary>
        /// Builds the tag list for content downloads. Only internal users get a one-element list.
        /// Everyone else gets null, not an empty list, so the tags member is left null for them.
        /// </summary>
        private static System.Collections.Generic.IList<string> FOIAAEMKFIABGDHOFJJNGHFALGJIMAKHGCLG(bool isInternalUser)
        {
            if (!isInternalUser)
            {
                return null;
            }
            return new System.Collections.Generic.List<string>()
            {
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(288468)
            };
        }
        [System.Serializable]
        private sealed class MappingActions
        {
            public static readonly ELKPEBIALPCGLMDDLCPNIFMJMKKCEDJBHMFN.MappingActions Instance;
            /// <summary>
            /// The static call runs before Instance is assigned. Anything it triggers must not read
            /// Instance, which is still null at that point.
            /// </summary>
            static MappingActions()
            {
                PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
                // The single shared Instance supplies every member callback passed in
                // ConfigureMappings. Those callbacks hold no state, so sharing one object is
                // enough.
                Instance = new ELKPEBIALPCGLMDDLCPNIFMJMKKCEDJBHMFN.MappingActions();
            }
            public MappingActions()
            {
                PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            }
            /// <summary>
            /// Registers every model-to-record map on the given configuration, all in one pass.
            /// Each map created with MemberList.Source is checked against the source model's
            /// members when the configuration is validated. That means a new public member on a
            /// model needs a matching destination member or an explicit rule, or validation fails.
            /// </summary>
            internal void ConfigureMappings(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.NPCPGDOCNALLMAPEBPKKGHIAJFMDEFFMMGGN cfg)
            {
                // The entity map is the root that the download, project and app event maps below
                // chain back to. It must stay registered for those chains to refer to it.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument> entityMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>(AutoMapper.MemberList.Source);
                // Every member rule needs a fresh parameter typed to that map's destination
                // record. The variable is reassigned before each use because a lambda may only use
                // a parameter of its own input type.
                System.Linq.Expressions.ParameterExpression parameter = System.Linq.Expressions.Expression.Parameter(typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // The Event member of the record is filled by MapEvent rather than by name
                // matching. MapEvent reads a non-public getter on EntityModel.
                entityMap.GLBLOHOFKHFENCNAALHKHMCHDMEDBDKNLFEO<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent>(System.Linq.Expressions.Expression.Lambda<System.Func<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument).GetMethod("get_Event", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapEvent);
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument> downloadMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>(AutoMapper.MemberList.Source);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // The File member is built by MapFile from the model's FileName. The chain then
                // ties this map to the EntityModel map registered above.
                downloadMap.GLBLOHOFKHFENCNAALHKHMCHDMEDBDKNLFEO<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile>(System.Linq.Expressions.Expression.Lambda<System.Func<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument).GetMethod("get_File", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapFile).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.AppDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.LGANCBFMNDPNIMAHFJCOGOKBJIAAAGAHGMAK>(AutoMapper.MemberList.Source).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                // The language rule on this base map also covers the full and PLI content download
                // maps, which chain back to it.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE> mepContentBaseMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE>(AutoMapper.MemberList.Source);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                mepContentBaseMap.GLBLOHOFKHFENCNAALHKHMCHDMEDBDKNLFEO<string>(System.Linq.Expressions.Expression.Lambda<System.Func<FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, string>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE).GetMethod("get_Language", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapLanguage).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE>(AutoMapper.MemberList.Source).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE>();
                // PLI downloads add two rules on top of the content base map: a user built from
                // StsUserId and tags built from IsInternalUser.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE> pliMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE>(AutoMapper.MemberList.Source);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // The getter is looked up on the root record type, not on this map's record type.
                // The lookup resolves only while the content download record inherits that member.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE> pliUserMap = pliMap.GLBLOHOFKHFENCNAALHKHMCHDMEDBDKNLFEO<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser>(System.Linq.Expressions.Expression.Lambda<System.Func<FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument).GetMethod("get_User", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapUser);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // Tags come from FOIAAEMKFIABGDHOFJJNGHFALGJIMAKHGCLG, so external users end up
                // with a null tag list.
                pliUserMap.GLBLOHOFKHFENCNAALHKHMCHDMEDBDKNLFEO<System.Collections.Generic.IList<string>>(System.Linq.Expressions.Expression.Lambda<System.Func<FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, System.Collections.Generic.IList<string>>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument).GetMethod("get_Tags", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapTags).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.ProjectInformationModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.JEOKEJIAHBPBLPFKOGMIFIDCLGBPMCHFGGEN>(AutoMapper.MemberList.Source).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.AppEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.NPCLEPCDHHDNKNFMALIBOFFGCEFDDDBNOGAB>(AutoMapper.MemberList.Source).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.AppEventPlacerModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.GHKCCIJOLONAFLJFAFJBNKCJBLKJDKNKFOIN>(AutoMapper.MemberList.Source).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.AppEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.NPCLEPCDHHDNKNFMALIBOFFGCEFDDDBNOGAB>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.AppEventNodesolverModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.GJHEGKCODJKCMCIDEMJMDBMADOELLOPJKEIK>(AutoMapper.MemberList.Source).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.AppEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.NPCLEPCDHHDNKNFMALIBOFFGCEFDDDBNOGAB>();
                // This is the only model map created with MemberList.None, so its members are not
                // checked during validation. Its Installer member is filled from the whole source
                // model, not from a single member.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.LGPPCLHHDFHIMIOKCMPAEMFOOCCFBNLEDNHP> installerMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.LGPPCLHHDFHIMIOKCMPAEMFOOCCFBNLEDNHP>(AutoMapper.MemberList.None);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.LGPPCLHHDFHIMIOKCMPAEMFOOCCFBNLEDNHP), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                installerMap.GLBLOHOFKHFENCNAALHKHMCHDMEDBDKNLFEO<ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.ONNFALABPPIFJOOBNAKODEPBOGADLAFIPMGI>(System.Linq.Expressions.Expression.Lambda<System.Func<FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.LGPPCLHHDFHIMIOKCMPAEMFOOCCFBNLEDNHP, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.ONNFALABPPIFJOOBNAKODEPBOGADLAFIPMGI>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.LGPPCLHHDFHIMIOKCMPAEMFOOCCFBNLEDNHP).GetMethod("get_Installer", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapInstaller).HHEAJPGDHENPNDHNAKHBHIOCDOJCKHOMLMMI<Melvemex.DataAnalytics.Transmitter.Models.AppEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.NPCLEPCDHHDNKNFMALIBOFFGCEFDDDBNOGAB>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.ClientModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.GPANEDBCHEHKCFMDJAHGNLDBDLHHNNNDMGJC>(AutoMapper.MemberList.Source);
                // The platform name is converted by a generic static method, not copied as it is.
                // See MapPlatformName.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.GBJHFFFPCBNDPLPPEBCKOBKDMIDFEDLLMEPK> platformMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.GBJHFFFPCBNDPLPPEBCKOBKDMIDFEDLLMEPK>(AutoMapper.MemberList.Source);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.GBJHFFFPCBNDPLPPEBCKOBKDMIDFEDLLMEPK), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                platformMap.GLBLOHOFKHFENCNAALHKHMCHDMEDBDKNLFEO<string>(System.Linq.Expressions.Expression.Lambda<System.Func<ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.GBJHFFFPCBNDPLPPEBCKOBKDMIDFEDLLMEPK, string>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.GBJHFFFPCBNDPLPPEBCKOBKDMIDFEDLLMEPK).GetMethod("get_Name", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapPlatformName);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.VersionModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.JMKLICCMFBDKNAIMAFBMDPOFLGLIPNKKCHEP>(AutoMapper.MemberList.Source);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.ArticleModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.FMBKKPOKBKCOLMGMIJJKBAGFFIBCLNALBDKK>(AutoMapper.MemberList.Source);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.MepContentArticleModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EHFMJMDCJMBGJIPDOLFHOCOMECLPOBDBNHKI>(AutoMapper.MemberList.Source);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.LocationModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.LOMHOJIEAICNOIJMEDNEKMFAGDEAEFDEKMFJ>(AutoMapper.MemberList.Source);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG)cfg).JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<Melvemex.DataAnalytics.Transmitter.Models.ParameterModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.IMGEPKBKMGOKDHFMOOFDFHFEEHBDFCOMHKEP>(AutoMapper.MemberList.Source);
            }
            /// <summary>
            /// Points the Event member at the non-public Event getter of EntityModel. The lookup
            /// uses NonPublic | Instance. If that getter becomes public, GetMethod returns null and
            /// Expression.Property throws while the configuration is being built.
            /// </summary>
            internal void MapEvent(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.EntityModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                member.DDIPDGKIKPPICFEKPIFCEMGPKJGDMAMCODMI<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.EntityModel).GetMethod("get_Event", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] {
        }, null)), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// FileName goes through HKLGHMPDHCFFMFNKHDFCHENNDCGCLFKLBMCM, so a null or empty file
            /// name maps to a null File member.
            /// </summary>
            internal void MapFile(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.DownloadModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                // The helper is found by name and by a single string parameter, using NonPublic |
                // Static. Renaming it or changing its signature makes GetMethod return null, and
                // building the expression then throws.
                member.DDIPDGKIKPPICFEKPIFCEMGPKJGDMAMCODMI<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Call((System.Linq.Expressions.Expression)null, typeof(ELKPEBIALPCGLMDDLCPNIFMJMKKCEDJBHMFN).GetMethod("HKLGHMPDHCFFMFNKHDFCHENNDCGCLFKLBMCM", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new System.Type[] {
        typeof(string)
        }, null), new System.Linq.Expressions.Expression[]{System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.DownloadModel).GetMethod("get_FileName", new System.Type[] {
        }))}), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// The record's Language comes from LanguageCode. The names differ, so matching by name
            /// alone would not fill it.
            /// </summary>
            internal void MapLanguage(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, string> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, string> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                member.DDIPDGKIKPPICFEKPIFCEMGPKJGDMAMCODMI<string>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, string>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel).GetMethod("get_LanguageCode", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Builds a new user object per record and sets only Id, from StsUserId. No other
            /// member of the user object is set by this rule.
            /// </summary>
            internal void MapUser(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                member.DDIPDGKIKPPICFEKPIFCEMGPKJGDMAMCODMI<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.MemberInit(System.Linq.Expressions.Expression.New(typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser)), new System.Linq.Expressions.MemberBinding[]{
        System.Linq.Expressions.Expression.Bind(typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser).GetMethod("set_Id", new System.Type[] {
        typeof(string)
        }), (System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel).GetMethod("get_StsUserId", new System.Type[] {
        })))
        }), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// The tag list depends only on IsInternalUser. See
            /// FOIAAEMKFIABGDHOFJJNGHFALGJIMAKHGCLG for the null result given to external users.
            /// </summary>
            internal void MapTags(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, System.Collections.Generic.IList<string>> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.PKINOMAHOMDKBINCNIPFKDMIKPDIDONAGJIE, System.Collections.Generic.IList<string>> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                // The helper is found by name and by a single bool parameter. A changed signature
                // leaves GetMethod returning null and fails at configuration.
                member.DDIPDGKIKPPICFEKPIFCEMGPKJGDMAMCODMI<System.Collections.Generic.IList<string>>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, System.Collections.Generic.IList<string>>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Call((System.Linq.Expressions.Expression)null, typeof(ELKPEBIALPCGLMDDLCPNIFMJMKKCEDJBHMFN).GetMethod("FOIAAEMKFIABGDHOFJJNGHFALGJIMAKHGCLG", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new System.Type[] {
        typeof(bool)
        }, null), new System.Linq.Expressions.Expression[]{System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel).GetMethod("get_IsInternalUser", new System.Type[] {
        }))}), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Maps the whole installer event model into the Installer member. The source parameter
            /// itself is the lambda body, so no single member is read.
            /// </summary>
            internal void MapInstaller(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.LGPPCLHHDFHIMIOKCMPAEMFOOCCFBNLEDNHP, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.ONNFALABPPIFJOOBNAKODEPBOGADLAFIPMGI> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.LGPPCLHHDFHIMIOKCMPAEMFOOCCFBNLEDNHP, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.ONNFALABPPIFJOOBNAKODEPBOGADLAFIPMGI> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                // Because the full model is passed on, the mapping of the Installer member decides
                // which of its members reach the record.
                member.DDIPDGKIKPPICFEKPIFCEMGPKJGDMAMCODMI<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel>>((System.Linq.Expressions.Expression)source, new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Converts the platform name through a generic static method closed over
            /// PlatformNameModel.
            /// </summary>
            internal void MapPlatformName(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.GBJHFFFPCBNDPLPPEBCKOBKDMIDFEDLLMEPK, string> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.GBJHFFFPCBNDPLPPEBCKOBKDMIDFEDLLMEPK, string> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.PlatformModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                // Enumerable.Single throws if no method, or more than one, matches the filter. The
                // filter requires one generic argument, one parameter of that generic type and a
                // string return. Adding an overload that matches the same filter breaks
                // configuration.
                member.DDIPDGKIKPPICFEKPIFCEMGPKJGDMAMCODMI<string>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, string>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Call((System.Linq.Expressions.Expression)null, System.Linq.Enumerable.Single(typeof(NIGBFBFIHIDDPKAIEPOKHLCBJAAFLNOKNPDJ).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly), m => m.Name == "DLPANBCMJOLJMBEFKOLJCGPDNDOADAFDOHNI" && m.IsGenericMethodDefinition && m.IsStatic == true && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 1 && m.ReturnType == typeof(string) && System.Linq.Enumerable.SequenceEqual(System.Linq.Enumerable.Select(m.GetParameters(), p => p.ParameterType), new System.Type[] {
        m.GetGenericArguments()[0]
        })).MakeGenericMethod(typeof(Melvemex.DataAnalytics.Transmitter.Models.PlatformNameModel)), new System.Linq.Expressions.Expression[]{System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.PlatformModel).GetMethod("get_Name", new System.Type[] {
        }))}), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
        }
    }
}
