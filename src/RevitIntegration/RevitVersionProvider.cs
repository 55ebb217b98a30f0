/*
 * Describes the running Revit host's version by matching its build string against a fixed table of
 * build records. The constructor stores the UIControlledApplication, and every method then reads
 * version data through its ControlledApplication. GetVersionDescription scans the table in order,
 * using MatchesCurrentBuild as the test. It combines the first hit's Version and BuildVersion with
 * the live build string, or falls back to the host's own VersionName when nothing matches.
 * GetVersionNumber skips the table entirely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using RevitIntegration;
using RuntimeSupport;
using StringResources;
using RevitBuildInfo = Versioning.VersionInfo;
namespace RevitIntegration
{
    /// <summary>
    /// Implements IRevitVersionProvider and holds only the build table and the application handle,
    /// both fixed once construction finishes.
    /// </summary>
    public class RevitVersionProvider : IRevitVersionProvider
    {
        /// <summary>
        /// Per-instance lookup table whose text is fetched through EncodedStrings.Get while the
        /// object is built. Entry order matters. Matching takes the first entry whose BuildNumber
        /// occurs anywhere inside the host's VersionBuild. So an earlier entry whose BuildNumber is
        /// contained in a later entry's BuildNumber is chosen first, and the later one never
        /// matches.
        /// </summary>
        readonly List<RevitBuildInfo> 
            knownBuilds = 
                new List<RevitBuildInfo>
        {
            new RevitBuildInfo(EncodedStrings.Get(255170),EncodedStrings.Get(255238),EncodedStrings.Get(255262)),
            new RevitBuildInfo(EncodedStrings.Get(255292),EncodedStrings.Get(255360),EncodedStrings.Get(255384)),
            new RevitBuildInfo(EncodedStrings.Get(255414),EncodedStrings.Get(255460),EncodedStrings.Get(255480)),
            new RevitBuildInfo(EncodedStrings.Get(255510),EncodedStrings.Get(255556),EncodedStrings.Get(255578)),
            new RevitBuildInfo(EncodedStrings.Get(255608),EncodedStrings.Get(255650),EncodedStrings.Get(255672)),
            new RevitBuildInfo(EncodedStrings.Get(255702),EncodedStrings.Get(255748),EncodedStrings.Get(255770)),
            new RevitBuildInfo(EncodedStrings.Get(255800),EncodedStrings.Get(255842),EncodedStrings.Get(255864)),
            new RevitBuildInfo(EncodedStrings.Get(255894),EncodedStrings.Get(255936),EncodedStrings.Get(255958)),
            new RevitBuildInfo(EncodedStrings.Get(255988),EncodedStrings.Get(256056),EncodedStrings.Get(256080)),
            new RevitBuildInfo(EncodedStrings.Get(256110),EncodedStrings.Get(256168),EncodedStrings.Get(256192)),
            new RevitBuildInfo(EncodedStrings.Get(256222),EncodedStrings.Get(256280),EncodedStrings.Get(256304)),
            new RevitBuildInfo(EncodedStrings.Get(256334),EncodedStrings.Get(256376),EncodedStrings.Get(256402)),
            new RevitBuildInfo(EncodedStrings.Get(256432),EncodedStrings.Get(256478),EncodedStrings.Get(256504)),
            new RevitBuildInfo(EncodedStrings.Get(256534),EncodedStrings.Get(256576),EncodedStrings.Get(256602)),
            new RevitBuildInfo(EncodedStrings.Get(256632),EncodedStrings.Get(256678),EncodedStrings.Get(256704)),
            new RevitBuildInfo(EncodedStrings.Get(256734),EncodedStrings.Get(256780),EncodedStrings.Get(256806)),
            new RevitBuildInfo(EncodedStrings.Get(256836),EncodedStrings.Get(256882),EncodedStrings.Get(256908)),
            new RevitBuildInfo(EncodedStrings.Get(256938),EncodedStrings.Get(257006),EncodedStrings.Get(257030)),
            new RevitBuildInfo(EncodedStrings.Get(257060),EncodedStrings.Get(257118),EncodedStrings.Get(257142)),
            new RevitBuildInfo(EncodedStrings.Get(257172),EncodedStrings.Get(257230),EncodedStrings.Get(257254)),
            new RevitBuildInfo(EncodedStrings.Get(257284),EncodedStrings.Get(257342),EncodedStrings.Get(257364)),
            new RevitBuildInfo(EncodedStrings.Get(257394),EncodedStrings.Get(257454),EncodedStrings.Get(257480)),
            new RevitBuildInfo(EncodedStrings.Get(257510),EncodedStrings.Get(257570),EncodedStrings.Get(257596)),
            new RevitBuildInfo(EncodedStrings.Get(257626),EncodedStrings.Get(257686),EncodedStrings.Get(257712)),
            new RevitBuildInfo(EncodedStrings.Get(257742),EncodedStrings.Get(257802),EncodedStrings.Get(257828)),
            new RevitBuildInfo(EncodedStrings.Get(257858),EncodedStrings.Get(257918),EncodedStrings.Get(257944)),
            new RevitBuildInfo(EncodedStrings.Get(257974),EncodedStrings.Get(258034),EncodedStrings.Get(258060)),
            new RevitBuildInfo(EncodedStrings.Get(258090),EncodedStrings.Get(258150),EncodedStrings.Get(258176)),
            new RevitBuildInfo(EncodedStrings.Get(258206),EncodedStrings.Get(258288),EncodedStrings.Get(258314)),
            new RevitBuildInfo(EncodedStrings.Get(258344),string.Empty,EncodedStrings.Get(258412)),
            new RevitBuildInfo(EncodedStrings.Get(258442),string.Empty,EncodedStrings.Get(258504)),
            new RevitBuildInfo(EncodedStrings.Get(258534),string.Empty,EncodedStrings.Get(258596)),
            new RevitBuildInfo(EncodedStrings.Get(258626),string.Empty,EncodedStrings.Get(258688)),
            new RevitBuildInfo(EncodedStrings.Get(258718),string.Empty,EncodedStrings.Get(258780)),
            new RevitBuildInfo(EncodedStrings.Get(258810),string.Empty,EncodedStrings.Get(258858)),
            new RevitBuildInfo(EncodedStrings.Get(258888),string.Empty,EncodedStrings.Get(258950)),
            new RevitBuildInfo(EncodedStrings.Get(258980),string.Empty,EncodedStrings.Get(259062)),
            new RevitBuildInfo(EncodedStrings.Get(259092),string.Empty,EncodedStrings.Get(259154)),
            new RevitBuildInfo(EncodedStrings.Get(259184),string.Empty,EncodedStrings.Get(259266)),
            new RevitBuildInfo(EncodedStrings.Get(259296),string.Empty,EncodedStrings.Get(259358)),
            new RevitBuildInfo(EncodedStrings.Get(259388),string.Empty,EncodedStrings.Get(259470)),
            new RevitBuildInfo(EncodedStrings.Get(259500),string.Empty,EncodedStrings.Get(259562)),
            new RevitBuildInfo(EncodedStrings.Get(259592),string.Empty,EncodedStrings.Get(259674)),
            new RevitBuildInfo(EncodedStrings.Get(259704),string.Empty,EncodedStrings.Get(259766)),
            new RevitBuildInfo(EncodedStrings.Get(259796),string.Empty,EncodedStrings.Get(259852)),
            new RevitBuildInfo(EncodedStrings.Get(259882),string.Empty,EncodedStrings.Get(259946)),
            new RevitBuildInfo(EncodedStrings.Get(259976),string.Empty,EncodedStrings.Get(260060)),
            new RevitBuildInfo(EncodedStrings.Get(260090),string.Empty,EncodedStrings.Get(260154)),
            new RevitBuildInfo(EncodedStrings.Get(260184),string.Empty,EncodedStrings.Get(260268)),
            new RevitBuildInfo(EncodedStrings.Get(260298),string.Empty,EncodedStrings.Get(260362)),
            new RevitBuildInfo(EncodedStrings.Get(260392),string.Empty,EncodedStrings.Get(260476)),
            new RevitBuildInfo(EncodedStrings.Get(260506),string.Empty,EncodedStrings.Get(260570)),
            new RevitBuildInfo(EncodedStrings.Get(260600),string.Empty,EncodedStrings.Get(260684)),
            new RevitBuildInfo(EncodedStrings.Get(260714),string.Empty,EncodedStrings.Get(260778)),
            new RevitBuildInfo(EncodedStrings.Get(260808),string.Empty,EncodedStrings.Get(260892))
        };

        /// <summary>
        /// Set once by the constructor and non-null from then on. Each query reads
        /// ControlledApplication from it at call time, so results come from the host and are not
        /// held in this class.
        /// </summary>
        readonly UIControlledApplication application;
        public RevitVersionProvider(UIControlledApplication a)
        {
            // Runs before the argument check, so it executes even when construction then fails
            // with ArgumentNullException.
            AssemblyInit.Run();
            // Rejecting null here lets every other method dereference application without its own
            // check.
            if(a == null)
            {
                throw new ArgumentNullException(EncodedStrings.Get(252874));
            }
            application = a;
        }
        public string GetVersionDescription()
        {
            // FirstOrDefault walks knownBuilds in declaration order and yields null when no entry
            // matches. For example, with a host VersionBuild of "abc-123", an entry whose
            // BuildNumber is "123" matches, and so does one with "c-1". Whichever of the two is
            // listed first is returned.
            RevitBuildInfo obj = 
                knownBuilds
                .FirstOrDefault(MatchesCurrentBuild);
            // Both branches end with the same separator key and the host's VersionBuild. A table
            // hit replaces VersionName with the entry's Version and BuildVersion, joined by that
            // separator, so the result has three parts instead of two.
            return obj != null ? 
                obj.Version + EncodedStrings.Get(4182) + 
                obj.BuildVersion + EncodedStrings.Get(4182) + 
                application.ControlledApplication.VersionBuild :
                application.ControlledApplication.VersionName + 
                EncodedStrings.Get(4182) +
                application.ControlledApplication.VersionBuild;
        }
        public string GetVersionNumber()
        {
            // Returns the host's VersionNumber unchanged without consulting knownBuilds, so a
            // build absent from the table still yields a number here.
            return application.ControlledApplication.VersionNumber;
        }
        /// <summary>
        /// Used as the FirstOrDefault predicate. It is a substring test rather than equality, so an
        /// entry's BuildNumber need only appear somewhere within VersionBuild. string.Contains with
        /// a string argument compares ordinally and is case-sensitive.
        /// </summary>
        bool MatchesCurrentBuild(RevitBuildInfo a)
        {
            return application.ControlledApplication
                .VersionBuild.Contains(a.BuildNumber);
        }
    }
}
