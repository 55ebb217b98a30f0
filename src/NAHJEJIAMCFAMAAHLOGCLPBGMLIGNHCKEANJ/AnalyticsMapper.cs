/*
 * Maps the transmitter's analytics models (entities, downloads, content downloads, app and
 * installer events, and client, platform, version, article, location and parameter models) onto
 * the Ecs document types through AutoMapper-style type maps. The constructor hands
 * MappingActions.Instance.ConfigureMappings to the base mapper, so every type map comes from that
 * single callback. ConfigureMappings creates one map per model pair and chains them with
 * IncludeBase, so a derived map inherits the member rules of the base map it names. Each member
 * rule is handed to one of the Map… methods, and each of these installs a MapFrom expression tree.
 * Two of those trees call this class's private static helpers, which they find by name through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    /// <summary>
    /// Holds no state of its own; all behaviour comes from the base mapper and the configuration
    /// callback passed to it.
    /// </summary>
    internal class AnalyticsMapper : EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.Mapper
    {
        /// <summary>
        /// MappingActions.Instance is assigned in that class's static constructor, so it exists
        /// before this method group is read. All AnalyticsMapper instances therefore share one
        /// configuration callback.
        /// </summary>
        public AnalyticsMapper() : base(MappingActions.Instance.ConfigureMappings)
        {
        }

        /// <summary>
        /// Splits a download's file name into the EcsFile name and extension, with the leading dot
        /// removed from the extension. For example, "report.pdf" gives Name "report" and Extension
        /// "pdf", and "archive.tar.gz" gives "archive.tar" and "gz". A name with no dot, such as
        /// "README", gives Extension "". MapFile calls this through reflection by its exact name
        /// and single string parameter, so renaming it or changing its signature breaks the
        /// configuration.
        /// </summary>
        private static FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile HKLGHMPDHCFFMFNKHDFCHENNDCGCLFKLBMCM(string fileName)
        {
            // A null or empty file name yields no EcsFile at all, so the destination File member
            // is set to null rather than to an object with empty parts.
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
            string extension = System.IO.Path.GetExtension(fileName);
            // Path.GetExtension returns "" when there is no extension, and "".Substring(1) would
            // throw. So the dot is stripped only when something was found, as in ".pdf" becoming
            // "pdf".
            if (!string.IsNullOrEmpty(extension))
            {
                extension = extension.Substring(1);
            }
            return new FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile()
            {
                Name = name,
                Extension = extension
            };
        }
        /// <summary>
        /// Builds the destination Tags list from the source's internal-user flag. It returns null
        /// for users who are not internal, and otherwise a new one-element list holding the string
        /// from the lookup call. MapTags calls it through reflection by name with a single bool
        /// parameter, so its signature must stay as it is.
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
        /// <summary>
        /// Holds the configuration callback and the per-member rule methods. ConfigureMappings
        /// passes these methods to ForMember as delegates bound to Instance.
        /// </summary>
        [System.Serializable]
        private sealed class MappingActions
        {
            /// <summary>
            /// The single shared instance. It is used both by AnalyticsMapper's constructor and
            /// inside ConfigureMappings as the target of every member-rule delegate.
            /// </summary>
            public static readonly AnalyticsMapper.MappingActions Instance;
            /// <summary>
            /// The external call runs before Instance is created, so it has completed by the time
            /// any mapper reads Instance.
            /// </summary>
            static MappingActions()
            {
                PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
                Instance = new AnalyticsMapper.MappingActions();
            }
            /// <summary>
            /// The same external call runs on every construction, including the one that creates
            /// Instance.
            /// </summary>
            public MappingActions()
            {
                PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            }
            /// <summary>
            /// The order of the CreateMap calls matters. Each IncludeBase names a base map that is
            /// created earlier in this method, such as EntityModel to EcsDocument before
            /// DownloadModel to EcsDocument. MemberList.Source makes configuration validation check
            /// that every source member is mapped.
            /// </summary>
            internal void ConfigureMappings(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMapperConfigurationExpression cfg)
            {
                // This root map is included, directly or through other maps, by the download,
                // project, app-event and installer maps, so its Event rule reaches all of them.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.ITypeMapExpression<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument> entityMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>(AutoMapper.MemberList.Source);
                // This is a hand-built destination selector equal to d => d.Event. The same
                // parameter variable is reassigned before each later selector, because each lambda
                // needs a parameter of its own destination type. The parameter's name only affects
                // how the expression is displayed.
                System.Linq.Expressions.ParameterExpression parameter = System.Linq.Expressions.Expression.Parameter(typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // The Event member's rule is supplied by MapEvent. A public getter named get_Event
                // must exist on EcsDocument, or GetMethod returns null and building the expression
                // throws.
                entityMap.ForMember<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent>(System.Linq.Expressions.Expression.Lambda<System.Func<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument).GetMethod("get_Event", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapEvent);
                // Downloads map to the same EcsDocument type as plain entities, with the File
                // member added on top of the inherited Event rule.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.ITypeMapExpression<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument> downloadMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>(AutoMapper.MemberList.Source);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // File comes from MapFile. IncludeBase pulls in the EntityModel map's rules, so a
                // download also gets its Event member filled.
                downloadMap.ForMember<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile>(System.Linq.Expressions.Expression.Lambda<System.Func<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument).GetMethod("get_File", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapFile).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.AppDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsAppDownload>(AutoMapper.MemberList.Source).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                // This is the base for the content-download maps. It adds the Language rule and
                // inherits the download rules (File and Event) through IncludeBase.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.ITypeMapExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload> mepContentBaseMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload>(AutoMapper.MemberList.Source);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                mepContentBaseMap.ForMember<string>(System.Linq.Expressions.Expression.Lambda<System.Func<FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, string>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload).GetMethod("get_Language", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapLanguage).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload>(AutoMapper.MemberList.Source).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload>();
                // The PLI download map is built in stages: User is added first, then Tags, then
                // the base content map is included.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.ITypeMapExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload> pliMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload>(AutoMapper.MemberList.Source);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // The getter is looked up on EcsDocument while the parameter is an
                // EcsContentDownload. Expression.Property accepts this only because an
                // EcsContentDownload is usable as an EcsDocument. The result of ForMember is the
                // same map expression, kept for the next rule.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.ITypeMapExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload> pliUserMap = pliMap.ForMember<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser>(System.Linq.Expressions.Expression.Lambda<System.Func<FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument).GetMethod("get_User", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapUser);
                // A fresh EcsContentDownload parameter is made for the Tags selector, which is
                // again resolved through EcsDocument's getter.
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // Tags comes from MapTags, so only internal users get a tag list. Including the
                // content base map brings in Language, File and Event.
                pliUserMap.ForMember<System.Collections.Generic.IList<string>>(System.Linq.Expressions.Expression.Lambda<System.Func<FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, System.Collections.Generic.IList<string>>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument).GetMethod("get_Tags", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapTags).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.ProjectInformationModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsProjectDetails>(AutoMapper.MemberList.Source).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.AppEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsAppEvent>(AutoMapper.MemberList.Source).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.AppEventPlacerModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsPlacerEvent>(AutoMapper.MemberList.Source).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.AppEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsAppEvent>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.AppEventNodesolverModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsNodeSolverEvent>(AutoMapper.MemberList.Source).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.AppEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsAppEvent>();
                // MemberList.None turns off member validation for this map, so unmapped members on
                // either side are not reported by configuration checks.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.ITypeMapExpression<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsInstallerEvent> installerMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsInstallerEvent>(AutoMapper.MemberList.None);
                // This selector is the same as e => e.Installer on the installer event type.
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsInstallerEvent), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // Installer is filled from the whole source model through MapInstaller. The
                // app-event base is included for the shared event members.
                installerMap.ForMember<ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsInstaller>(System.Linq.Expressions.Expression.Lambda<System.Func<FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsInstallerEvent, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsInstaller>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsInstallerEvent).GetMethod("get_Installer", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapInstaller).IncludeBase<Melvemex.DataAnalytics.Transmitter.Models.AppEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsAppEvent>();
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.ClientModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsClient>(AutoMapper.MemberList.Source);
                // Every platform member other than Name follows the normal by-name rules; only
                // Name gets a custom conversion.
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.ITypeMapExpression<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform> platformMap = ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform>(AutoMapper.MemberList.Source);
                parameter = System.Linq.Expressions.Expression.Parameter(typeof(ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290820));
                // Name comes from MapPlatformName, which converts the source Name through
                // EnumValueText.
                platformMap.ForMember<string>(System.Linq.Expressions.Expression.Lambda<System.Func<ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform, string>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)parameter, typeof(ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform).GetMethod("get_Name", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{parameter}), Instance.MapPlatformName);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.VersionModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsClientVersion>(AutoMapper.MemberList.Source);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.ArticleModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsArticle>(AutoMapper.MemberList.Source);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.MepContentArticleModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsContentArticle>(AutoMapper.MemberList.Source);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.LocationModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsLocation>(AutoMapper.MemberList.Source);
                ((EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IProfileExpression)cfg).CreateMap<Melvemex.DataAnalytics.Transmitter.Models.ParameterModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsParameter>(AutoMapper.MemberList.Source);
            }
            /// <summary>
            /// Sets the destination Event from EntityModel's Event getter. The getter is found with
            /// NonPublic | Instance binding flags, which match only a non-public getter. If that
            /// getter became public, the lookup would return null and Expression.Property would
            /// throw while the maps are being configured.
            /// </summary>
            internal void MapEvent(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent> member = opt;
                // This is the source parameter for the MapFrom lambda. Its name comes from the
                // lookup call and has no effect on the mapping.
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.EntityModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                member.MapFrom<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.EntityModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsEvent>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.EntityModel).GetMethod("get_Event", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] {
        }, null)), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Builds the tree for src =&gt; HKLGHMPDHCFFMFNKHDFCHENNDCGCLFKLBMCM(src.FileName). A
            /// file name of "a.txt" therefore becomes an EcsFile with Name "a" and Extension "txt",
            /// and a null or empty FileName leaves File null.
            /// </summary>
            internal void MapFile(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.DownloadModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                // The helper is found with NonPublic | Static and an exact single string parameter
                // type. Expression.Call with a null instance expression is how a static method is
                // called inside the tree.
                member.MapFrom<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.DownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsFile>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Call((System.Linq.Expressions.Expression)null, typeof(AnalyticsMapper).GetMethod("HKLGHMPDHCFFMFNKHDFCHENNDCGCLFKLBMCM", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new System.Type[] {
        typeof(string)
        }, null), new System.Linq.Expressions.Expression[]{System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.DownloadModel).GetMethod("get_FileName", new System.Type[] {
        }))}), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Fills the destination Language from the source LanguageCode, which by-name matching
            /// would not pair because the names differ. Both getters are found by string name, so
            /// renaming either property breaks this lookup.
            /// </summary>
            internal void MapLanguage(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, string> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, string> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                member.MapFrom<string>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel, string>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadBaseModel).GetMethod("get_LanguageCode", new System.Type[] {
        })), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Builds the tree for src =&gt; new EcsUser { Id = src.StsUserId }. Each mapped PLI
            /// download gets a newly created EcsUser whose only member set here is Id. A null
            /// StsUserId still produces a user object, just with a null Id.
            /// </summary>
            internal void MapUser(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                // Expression.Bind is given the set_Id accessor method rather than a PropertyInfo.
                // The expression API accepts either, and it resolves the method to its property.
                member.MapFrom<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.MemberInit(System.Linq.Expressions.Expression.New(typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser)), new System.Linq.Expressions.MemberBinding[]{
        System.Linq.Expressions.Expression.Bind(typeof(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsUser).GetMethod("set_Id", new System.Type[] {
        typeof(string)
        }), (System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel).GetMethod("get_StsUserId", new System.Type[] {
        })))
        }), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Builds the tree for src =&gt;
            /// FOIAAEMKFIABGDHOFJJNGHFALGJIMAKHGCLG(src.IsInternalUser). With IsInternalUser false,
            /// Tags is set to null; with true, Tags is a new one-item list.
            /// </summary>
            internal void MapTags(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, System.Collections.Generic.IList<string>> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsContentDownload, System.Collections.Generic.IList<string>> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                member.MapFrom<System.Collections.Generic.IList<string>>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel, System.Collections.Generic.IList<string>>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Call((System.Linq.Expressions.Expression)null, typeof(AnalyticsMapper).GetMethod("FOIAAEMKFIABGDHOFJJNGHFALGJIMAKHGCLG", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new System.Type[] {
        typeof(bool)
        }, null), new System.Linq.Expressions.Expression[]{System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel).GetMethod("get_IsInternalUser", new System.Type[] {
        }))}), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Builds the identity lambda src =&gt; src. The whole AppInstallerEventModel is handed
            /// to the Installer member, so that member is produced by mapping the model object
            /// itself into EcsInstaller.
            /// </summary>
            internal void MapInstaller(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsInstallerEvent, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsInstaller> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD.EcsInstallerEvent, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsInstaller> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                member.MapFrom<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel, Melvemex.DataAnalytics.Transmitter.Models.AppInstallerEventModel>>((System.Linq.Expressions.Expression)source, new System.Linq.Expressions.ParameterExpression[]{source}));
            }
            /// <summary>
            /// Builds a tree that calls EnumValueText's method
            /// DLPANBCMJOLJMBEFKOLJCGPDNDOADAFDOHNI, instantiated with PlatformNameModel, on the
            /// source Name, and stores the string result in the destination Name.
            /// </summary>
            internal void MapPlatformName(EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform, string> opt)
            {
                EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMemberConfigurationExpression<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform, string> member = opt;
                System.Linq.Expressions.ParameterExpression source = System.Linq.Expressions.Expression.Parameter(typeof(Melvemex.DataAnalytics.Transmitter.Models.PlatformModel), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290832));
                // Enumerable.Single selects the one static generic method declared on
                // EnumValueText itself that has that name, one type argument, one parameter of
                // that type argument and a string return. If none or several overloads match,
                // Single throws while the maps are being configured. MakeGenericMethod then closes
                // it over PlatformNameModel.
                member.MapFrom<string>(System.Linq.Expressions.Expression.Lambda<System.Func<Melvemex.DataAnalytics.Transmitter.Models.PlatformModel, string>>((System.Linq.Expressions.Expression)System.Linq.Expressions.Expression.Call((System.Linq.Expressions.Expression)null, System.Linq.Enumerable.Single(typeof(EnumValueText).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly), m => m.Name == "DLPANBCMJOLJMBEFKOLJCGPDNDOADAFDOHNI" && m.IsGenericMethodDefinition && m.IsStatic == true && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 1 && m.ReturnType == typeof(string) && System.Linq.Enumerable.SequenceEqual(System.Linq.Enumerable.Select(m.GetParameters(), p => p.ParameterType), new System.Type[] {
        m.GetGenericArguments()[0]
        })).MakeGenericMethod(typeof(Melvemex.DataAnalytics.Transmitter.Models.PlatformNameModel)), new System.Linq.Expressions.Expression[]{System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)source, typeof(Melvemex.DataAnalytics.Transmitter.Models.PlatformModel).GetMethod("get_Name", new System.Type[] {
        }))}), new System.Linq.Expressions.ParameterExpression[]{source}));
            }
        }
    }
}
