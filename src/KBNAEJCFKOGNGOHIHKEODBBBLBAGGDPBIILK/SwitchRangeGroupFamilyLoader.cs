/*
 * Gathers the part properties of one switch range group, builds one loader object per distinct
 * part family, and calls those loaders in a fixed order with a shared progress count. Load reads
 * the frame and the function groups from the group properties held since construction. Covers,
 * junction boxes and spouts are deduplicated by family name, ignoring case. Mounting plate, floor
 * probe and insert are each taken only from the first function group that has one. Loaders whose
 * ShouldLoadFamily is false are dropped before counting, so the step numbers passed on run from 1
 * to the number of loaders actually called.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ;
using System;
using System.Collections.Generic;
using System.Linq;
using FrameSwitchFamilyLoader = AllreadyRevitAddInConfiguration.FamilyHandling.Switches.FrameSwitchFamilyLoader;

namespace KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK
{
    /// <summary>
    /// Holds only read-only state set in the constructor; each call to Load rebuilds every loader
    /// from that state, so calling it twice repeats the whole sequence.
    /// </summary>
    public class SwitchRangeGroupFamilyLoader
    {
        /// <summary>
        /// Source of the frame properties, the Hosted flag passed to every loader, and every
        /// function group read in Load.
        /// </summary>
        private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SwitchRangeGroupProperties _switchRange;

        private readonly Autodesk.Revit.DB.Document _document;

        private readonly HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter _log;

        private readonly FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads _familyManager;

        private readonly IPartLoaderFeedback _symbolManager;

        /// <summary>
        /// Passed only to CoverAssembly; no other loader receives a folder.
        /// </summary>
        private readonly string _familyFolder;

        /// <summary>
        /// Every argument except familyFolder is required, and a null one throws
        /// ArgumentNullException. familyFolder goes to CheckLocalization first, before any null
        /// check, so any exception from that call comes ahead of the argument checks.
        /// </summary>
        public SwitchRangeGroupFamilyLoader(Autodesk.Revit.DB.Document document, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SwitchRangeGroupProperties switchRange, IPartLoaderFeedback symbolManager, FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads familyManager, string familyFolder, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter log)
        {
            JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA.PathPartChecks.CheckLocalization(familyFolder);
            _document = document ?? throw new System.ArgumentNullException("document");
            _switchRange = switchRange ?? throw new System.ArgumentNullException("switchrange");
            _symbolManager = symbolManager ?? throw new System.ArgumentNullException("symbolManager");
            _familyManager = familyManager ?? throw new System.ArgumentNullException("familyManager");
            _familyFolder = familyFolder;
            _log = log ?? throw new System.ArgumentNullException("log");
        }

        public void Load()
        {
            // Null cover properties are skipped, then covers that share a family name under
            // invariant, case-insensitive comparison collapse to the first one met. For example,
            // names CoverA, covera and CoverB give two loaders, built from the CoverA and CoverB
            // entries. The query is deferred, so Count() below and the foreach each run it afresh,
            // constructing new CoverAssembly objects and reading ShouldLoadFamily again.
            var coverLoaders = _switchRange.FunctionGroupProperties.Select(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FunctionGroupProperties item)
                       {
                           return item.CoverProperties;
                       }).Where(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties item)
                       {
                           return item != null;
                       })
                                                                                             .GroupBy(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties item)
                                                                                                 {
                                                                                                     return item.FamilyName;
                                                                                                 }, StringComparer.InvariantCultureIgnoreCase)
                                                                                             .Select(delegate(System.Linq.IGrouping<string, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties> item)
                                                                                                 {
                                                                                                     return item.First();
                                                                                                 })
                                                                                             .Select((Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties cover) => new CoverAssembly(_document, cover, _symbolManager, _switchRange.Hosted, _familyManager, _familyFolder, _log))
                       .Where(delegate(CoverAssembly item)
                           {
                               return item.ShouldLoadFamily;
                           });
            // Only the first function group with non-null InsertProperties is used, and inserts of
            // later groups are ignored. When no group has one, the pattern fails on null, and
            // insertLoader stays null and is never called because shouldLoadInsert stays false.
            InsertFamilyLoader insertLoader = null;
            bool shouldLoadInsert = false;
            if (_switchRange.FunctionGroupProperties.FirstOrDefault(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FunctionGroupProperties item)
                    {
                        return item.InsertProperties != null;
                    }) is Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FunctionGroupProperties functionGroupProperties)
            {
                insertLoader = new InsertFamilyLoader(_document, functionGroupProperties.InsertProperties, _symbolManager, _switchRange.Hosted, _familyManager, _log);
                shouldLoadInsert = insertLoader.ShouldLoadFamily;
            }

            // Junction boxes are deduplicated by family name in the same way as covers, and this
            // query is likewise run again by Count() and by the loop.
            var junctionBoxLoaders = _switchRange.FunctionGroupProperties.Select(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FunctionGroupProperties item)
                        {
                            return item.JunctionBoxProperties;
                        }).Where(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.JunctionBoxProperties item)
                        {
                            return item != null;
                        })
                                                                                                     .GroupBy(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.JunctionBoxProperties item)
                                                                                                         {
                                                                                                             return item.FamilyName;
                                                                                                         }, StringComparer.InvariantCultureIgnoreCase)
                                                                                                     .Select(delegate(System.Linq.IGrouping<string, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.JunctionBoxProperties> item)
                                                                                                         {
                                                                                                             return item.First();
                                                                                                         })
                                                                                                     .Select((Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.JunctionBoxProperties junctionBox) => new JunctionBoxFamilyLoader(_document, junctionBox, _symbolManager, _familyManager, _switchRange.Hosted, _log))
                        .Where(delegate(JunctionBoxFamilyLoader item)
                            {
                                return item.ShouldLoadFamily;
                            });
            // Spouts are gathered from every non-null junction box, not just the first of each
            // family, so two boxes of the same family both contribute their spouts before
            // deduplication. Each Spouts collection must be non-null, or the inner foreach throws.
            IEnumerable<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.JunctionBoxProperties> junctionBoxes = from item in _switchRange.FunctionGroupProperties.Select(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FunctionGroupProperties item)
                                                                                                                        {
                                                                                                                            return item.JunctionBoxProperties;
                                                                                                                        })
                                                                                                                        where item != null
                                                                                                                        select item;
            List<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties> spouts = new List<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties>();
            foreach (Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.JunctionBoxProperties junctionBox in junctionBoxes)
                foreach (Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties spout in junctionBox.Spouts)
                    spouts.Add(spout);

            // Spouts are deduplicated across all junction boxes by family name, ignoring case. For
            // example, boxes holding spouts S1, S2 and s1, S3 yield loaders for S1, S2 and S3.
            var spoutLoaders = spouts.Where(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties item)
                        {
                            return item != null;
                        })
                                                                                              .GroupBy(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties item)
                                                                                                  {
                                                                                                      return item.FamilyName;
                                                                                                  }, StringComparer.InvariantCultureIgnoreCase)
                                                                                              .Select(delegate(System.Linq.IGrouping<string, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties> item)
                                                                                                  {
                                                                                                      return item.First();
                                                                                                  })
                                                                                              .Select((Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties spout) => new SpoutFamilyLoader(_document, spout, _symbolManager, _familyManager, _switchRange.Hosted, _log))
                        .Where(delegate(SpoutFamilyLoader item)
                            {
                                return item.ShouldLoadFamily;
                            });
            // The frame loader is always built from FrameProperties with no null test here, and it
            // counts as a step only when it reports ShouldLoadFamily.
            FrameSwitchFamilyLoader frameLoader = new FrameSwitchFamilyLoader(_document, _switchRange.FrameProperties, _symbolManager, _switchRange.Hosted, _familyManager, _log);
            bool shouldLoadFamily = frameLoader.ShouldLoadFamily;
            // As with the insert, only the first function group whose MountingPlateProperties is
            // non-null supplies the plate. The null-conditional turns "none found" into null,
            // which fails the pattern and leaves the loader unset.
            MountingPlateFamilyLoader mountingPlateLoader = null;
            bool shouldLoadMountingPlate = false;
            if (_switchRange.FunctionGroupProperties.FirstOrDefault(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FunctionGroupProperties item)
                    {
                        return item.MountingPlateProperties != null;
                    })?.MountingPlateProperties is Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.MountingPlateProperties mountingPlateProperties)
            {
                mountingPlateLoader = new MountingPlateFamilyLoader(_document, mountingPlateProperties, _symbolManager, _familyManager, _switchRange.Hosted, _log);
                shouldLoadMountingPlate = mountingPlateLoader.ShouldLoadFamily;
            }

            // Floor probes follow the same first-match rule as the mounting plate.
            FloorProbeFamilyLoader floorProbeLoader = null;
            bool shouldLoadFloorProbe = false;
            if (_switchRange.FunctionGroupProperties.FirstOrDefault(delegate(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FunctionGroupProperties item)
                    {
                        return item.FloorProbeProperties != null;
                    })?.FloorProbeProperties is Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FloorProbeProperties floorProbeProperties)
            {
                floorProbeLoader = new FloorProbeFamilyLoader(_document, floorProbeProperties, _symbolManager, _familyManager, _switchRange.Hosted, _log);
                shouldLoadFloorProbe = floorProbeLoader.ShouldLoadFamily;
            }

            // Each single part counts as one step when it will load, plus one step per kept cover,
            // junction box and spout loader. For example, if frame, floor probe and insert load,
            // there is no plate, and there are two covers, one junction box and three spouts, the
            // total is 1+0+1+2+1+1+3 = 9.
            int totalLoadingSteps = (shouldLoadFamily ? 1 : 0) + (shouldLoadMountingPlate ? 1 : 0) + (shouldLoadFloorProbe ? 1 : 0) + coverLoaders.Count() + (shouldLoadInsert ? 1 : 0) + junctionBoxLoaders.Count() + spoutLoaders.Count();
            // step is pre-incremented before each call, so the first call receives 1 and the last
            // receives totalLoadingSteps, provided the deferred queries yield the same loaders as
            // when they were counted.
            int step = 0;
            // Call order is frame, mounting plate, floor probe, insert, covers, junction boxes,
            // spouts, which differs from the order of terms in the sum without changing the total.
            // Each guard mirrors one term of the total, so a skipped part uses no step number.
            if (shouldLoadFamily) frameLoader.LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(++step, totalLoadingSteps);
            if (shouldLoadMountingPlate) mountingPlateLoader.LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(++step, totalLoadingSteps);
            if (shouldLoadFloorProbe) floorProbeLoader.LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(++step, totalLoadingSteps);
            if (shouldLoadInsert) insertLoader.LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(++step, totalLoadingSteps);
            // Enumerating coverLoaders reconstructs the CoverAssembly objects, so the instances
            // called here are not the ones counted above.
            foreach (CoverAssembly coverLoader in coverLoaders)
                coverLoader.LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(++step, totalLoadingSteps);

            // Junction boxes are called only after every cover, continuing the same step sequence.
            foreach (JunctionBoxFamilyLoader junctionBoxLoader in junctionBoxLoaders)
                junctionBoxLoader.LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(++step, totalLoadingSteps);

            // Spouts come last, so with stable queries the final call receives a step equal to
            // totalLoadingSteps.
            foreach (SpoutFamilyLoader spoutLoader in spoutLoaders)
                spoutLoader.LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(++step, totalLoadingSteps);
        }
    }
}
