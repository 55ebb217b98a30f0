/*
 * Reports switch range configurations and app activity as events through an injected transmitter.
 * Each event is tagged with the project's unique identifier from the project context. A full
 * configuration is sent as the frame plus every distinct mounting plate, floor probe, cover,
 * insert, junction box and spout. Each of these becomes its own placement event carrying the
 * configuration's X, Y and Z truncated to integers. A change between two configurations sends only
 * the parts of the first configuration whose composite keys are absent from the second, plus the
 * frame when its GTIN differs. Project information goes out at most once per project identifier
 * for the tracker's lifetime, and start, logout and other app events are forwarded directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.DataAnalytics.Transmitter.Models;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

namespace FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ {
    using ParameterModel = Melvemex.DataAnalytics.Transmitter.Models.ParameterModel;
    using AppEventAppender = NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ.IEventTransmitter;
    using ProjectContext = IProjectContext;
    using ProjectInformation = KODLGMKHFKHCIJPIFHLFNFONKEFMCAIHNEFL.ProjectInformation;
    using Strings = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP;
    /// <summary>
    /// The only state kept across calls is the injected transmitter, the project context and the
    /// list of handled project identifiers. Element deduplication lists are local to each call, so
    /// calling TrackConfiguration twice with the same configuration transmits the same events
    /// twice.
    /// </summary>
    public class SwitchRangeUsageTracker : NLBGKDJLFHHLPLNBDOKFMIEOJCHFDENBDBGP {
        readonly AppEventAppender _appEventAppender;
        /// <summary>
        /// Project identifiers that TrackProjectInformation has already processed. The list only
        /// grows, and each lookup scans it linearly.
        /// </summary>
        readonly List<string> _sentProjectIds;
        readonly ProjectContext _projectContext;
        public SwitchRangeUsageTracker(AppEventAppender appEventAppender, ProjectContext projectContext) {
            _sentProjectIds = new List<string>();
            // Both dependencies are required. The parameter text for each exception comes from the
            // Strings lookup rather than a literal.
            if (appEventAppender == null) {
                throw new ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(245844));
            }
            if (projectContext == null) {
                throw new ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(245910));
            }
            _appEventAppender = appEventAppender;
            _projectContext = projectContext;
        }
        /// <summary>
        /// Sends a full snapshot of one configuration. A null argument throws before any event is
        /// transmitted.
        /// </summary>
        public void TrackConfiguration(SwitchRangeGroupProperties swrConfigurator) {
            if (swrConfigurator == null) {
                throw new ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(245950));
            }
            SendConfiguration(swrConfigurator);
        }
        /// <summary>
        /// Sends only what the first configuration adds relative to the second, and both must be
        /// non-null. The first configuration also supplies the frame, series, product line and
        /// coordinates for every event sent.
        /// </summary>
        public void TrackConfiguration(SwitchRangeGroupProperties fromSwrConfigurator, SwitchRangeGroupProperties toSwrConfigurator) {
            if (fromSwrConfigurator == null) {
                throw new ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237450));
            }
            if (toSwrConfigurator == null) {
                throw new ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(246006));
            }
            SendConfiguration(fromSwrConfigurator, toSwrConfigurator);
        }
        /// <summary>
        /// Sends project information at most once per project identifier.
        /// </summary>
        public void TrackProjectInformation() {
            string projectUniqueId = _projectContext.ProjectUniqueIdentifier;
            if (_sentProjectIds.Contains(projectUniqueId)) {
                return;
            }
            // The identifier is recorded before the information is fetched. A project whose
            // information is null or not sendable is therefore still marked, and later calls
            // return early even if its information changes.
            _sentProjectIds.Add(projectUniqueId);
            ProjectInformation projectInformation = _projectContext.GetProjectInformation();
            if (projectInformation == null) {
                return;
            }
            // When CanBeSent is false nothing is transmitted, and the project stays marked as
            // handled.
            if (projectInformation.CanBeSent) {
                SendProjectInformation(projectInformation);
            }
        }
        /// <summary>
        /// Start, logout and custom events read the project identifier at the moment of the call,
        /// so they follow whichever project the context currently reports.
        /// </summary>
        public void TrackStart() {
            _appEventAppender.Transmit(new AppEventModel(AppEventType.Start) { ProjectId = _projectContext.ProjectUniqueIdentifier });
        }
        public void TrackEvent(AppEventType type, string customProperty) {
            // Enum.IsDefined rejects values cast from integers that match no AppEventType member,
            // and such a value raises ArgumentNullException before anything is transmitted.
            if (!Enum.IsDefined(typeof(AppEventType), type)) {
                throw new ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(246068));
            }
            _appEventAppender.Transmit(new AppEventModel(type) { ProjectId = _projectContext.ProjectUniqueIdentifier });
        }
        public void TrackLogout() {
            _appEventAppender.Transmit(new AppEventModel(AppEventType.Logout) { ProjectId = _projectContext.ProjectUniqueIdentifier });
        }
        /// <summary>
        /// Sends one event per distinct cover key among function groups that have a cover. The key
        /// joins GTIN, position and gang number, so the same cover article at two positions or on
        /// two gangs is sent twice, while exact repeats are skipped.
        /// </summary>
        void SendCovers(SwitchRangeGroupProperties currentConfigurator) {
            List<FunctionGroupProperties> spoutsFunctions = (from f in currentConfigurator.FunctionGroupProperties where f.CoverProperties != null select f)
                .ToList();
            // Holds keys already sent in this call only. It is sized to the candidate count and
            // discarded when the method returns.
            List<string> sendedElements = new List<string>(spoutsFunctions.Count);
            foreach (FunctionGroupProperties fp in spoutsFunctions) {
                string key =  GetCoverKey(fp);
                if (sendedElements.Contains(key)) {
                    continue;
                }
                // Coordinates come from the configuration, not the function group, so every
                // element of one configuration is reported at the same location. Covers take their
                // series from the frame rather than from the cover.
                SendElement(fp.CoverProperties, currentConfigurator.FrameProperties.Series,
                    currentConfigurator.FrameProperties.ProductLineName,
                    currentConfigurator.X, currentConfigurator.Y, currentConfigurator.Z);
                sendedElements.Add(key);
            }
        }
        /// <summary>
        /// Floor probes are keyed by GTIN and gang number only, so two function groups with the
        /// same probe on the same gang produce a single event.
        /// </summary>
        void SendFloorProbes(SwitchRangeGroupProperties currentConfigurator) {
            List<FunctionGroupProperties> floorProbeFunctions = (
                from f in currentConfigurator.FunctionGroupProperties where f.FloorProbeProperties != null
                select f)
                .ToList();
            List<string> sendedElements = new List<string>(floorProbeFunctions.Count);
            foreach (FunctionGroupProperties fp in floorProbeFunctions) {
                string key =  GetFloorProbeKey(fp);
                if (sendedElements.Contains(key)) {
                    continue;
                }
                SendElement(fp.FloorProbeProperties, currentConfigurator.FrameProperties.ProductLineName,
                    currentConfigurator.X, currentConfigurator.Y,
                    currentConfigurator.Z);
                sendedElements.Add(key);
            }
        }
        /// <summary>
        /// Inserts are keyed like covers, by GTIN, position and gang number.
        /// </summary>
        void SendInserts(SwitchRangeGroupProperties currentConfigurator) {
            List<FunctionGroupProperties> insertFunctions = (
                from f in currentConfigurator.FunctionGroupProperties where f.InsertProperties != null
                select f)
                .ToList();
            List<string> sendedElements = new List<string>(insertFunctions.Count);
            foreach (FunctionGroupProperties fp in insertFunctions) {
                string key =  GetInsertKey(fp);
                if (sendedElements.Contains(key)) {
                    continue;
                }
                SendElement(fp.InsertProperties, currentConfigurator.FrameProperties.ProductLineName,
                    currentConfigurator.X, currentConfigurator.Y,
                    currentConfigurator.Z);
                sendedElements.Add(key);
            }
        }
        /// <summary>
        /// Junction boxes can span several gangs. After a box is sent, its GTIN is marked for every
        /// gang it covers, so a later group on a covered gang with the same box is not sent again.
        /// </summary>
        void SendJunctionBoxes(SwitchRangeGroupProperties currentConfigurator) {
            List<FunctionGroupProperties> junctionBoxFunctions = (
                from f in currentConfigurator.FunctionGroupProperties where f.JunctionBoxProperties != null
                select f).ToList();
            List<string> sendedElements = new List<string>(junctionBoxFunctions.Count);
            foreach (FunctionGroupProperties fp in junctionBoxFunctions) {
                string key = GetJunctionBoxKey(fp.JunctionBoxProperties,
                    fp.GangNumber);
                if (sendedElements.Contains(key)) {
                    continue;
                }
                SendElement(fp.JunctionBoxProperties, currentConfigurator.FrameProperties.ProductLineName,
                    currentConfigurator.X, currentConfigurator.Y,
                    currentConfigurator.Z);
                // Marks gangs from GangNumber up to GangNumber plus ElementNumberIntegralPart
                // minus one. For a box at gang 2 with an integral part of 3, keys for gangs 2, 3
                // and 4 are added. With an integral part of 0 or less nothing is marked, so a
                // later group with the same key is sent again.
                for (int i = fp.GangNumber; i < fp.GangNumber + fp.JunctionBoxProperties.ElementNumberIntegralPart;
                     i++) {
                    key = GetJunctionBoxKey(fp.JunctionBoxProperties, i);
                    sendedElements.Add(key);
                }
            }
        }
        /// <summary>
        /// Needs at least one function group, because index 0 is read before any filtering.
        /// </summary>
        void SendMountingPlates(SwitchRangeGroupProperties currentConfigurator) {
            // When the first group's plate is mapped with the frame, one plate event is sent per
            // frame gang and the per-group loop is skipped. For a three-gang frame that gives
            // three identical events.
            if (currentConfigurator.FunctionGroupProperties[0].MountingPlateProperties != null &&
                currentConfigurator.FunctionGroupProperties[0].MountingPlateProperties.IsMappedWithFrame) {
                SendMounting(currentConfigurator.FunctionGroupProperties[0]
                    .MountingPlateProperties,
                    (currentConfigurator.FrameProperties.NumberOfGangs), currentConfigurator.X,
                    currentConfigurator.Y, currentConfigurator.Z);
                return;
            }
            // Otherwise each distinct plate, keyed by GTIN and gang number, is sent once. Plate
            // events use the plate's own series and product line.
            List<FunctionGroupProperties> mountingPlateFunctions = (
                from f in currentConfigurator.FunctionGroupProperties where f.MountingPlateProperties != null
                select f).ToList();
            List<string> sendedElements = new List<string>(mountingPlateFunctions.Count);
            foreach (FunctionGroupProperties fp in mountingPlateFunctions) {
                string key = GetMountingPlateKey(fp);
                if (sendedElements.Contains(key)) {
                    continue;
                }
                SendElement(fp.MountingPlateProperties,
                    currentConfigurator.X,
                    currentConfigurator.Y, currentConfigurator.Z);
                sendedElements.Add(key);
            }
        }
        /// <summary>
        /// Spouts are read from junction boxes, so only groups with a junction box contribute, and
        /// an empty Spouts collection adds nothing. The key joins description, GTIN, GLN, extrusion
        /// number and gang number, so identical spouts on different gangs are each sent.
        /// </summary>
        void SendSpouts(SwitchRangeGroupProperties currentConfigurator) {
            List<FunctionGroupProperties> spoutsFunctions = (from f in currentConfigurator.FunctionGroupProperties where f.JunctionBoxProperties != null select f)
                .ToList();
            List<string> sendedElements = new List<string>();
            foreach (FunctionGroupProperties fp in spoutsFunctions) {
                foreach (SpoutProperties spout in fp.JunctionBoxProperties.Spouts) {
                    string key =GetSpoutKey(spout, fp.GangNumber);
                    if (sendedElements.Contains(key)) {
                        continue;
                    }
                    SendElement(spout, currentConfigurator.FrameProperties.ProductLineName,
                        currentConfigurator.X, currentConfigurator.Y,
                        currentConfigurator.Z);
                    sendedElements.Add(key);
                }
            }
        }
        /// <summary>
        /// All key builders join their parts with the same separator from the Strings lookup.
        /// string.Join writes a null part as an empty string.
        /// </summary>
        string GetCoverKey(FunctionGroupProperties functionGroup) {
            return string.Join(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4300), functionGroup.CoverProperties.GTIN, functionGroup.CoverProperties.Position,
                functionGroup.GangNumber);
        }
        string GetFloorProbeKey(FunctionGroupProperties functionGroup) {
            return string.Join(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4300), functionGroup.FloorProbeProperties.GTIN,
                functionGroup.GangNumber);
        }
        string GetInsertKey(FunctionGroupProperties functionGroup) {
            return string.Join(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4300), functionGroup.InsertProperties.GTIN,
                functionGroup.InsertProperties.Position,functionGroup.GangNumber);
        }
        /// <summary>
        /// Takes the gang position as a separate argument so SendJunctionBoxes can build a key for
        /// each gang a box covers.
        /// </summary>
        string GetJunctionBoxKey(JunctionBoxProperties junctionBox, int elementPosition) {
            return string.Join(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4300), junctionBox.GTIN, elementPosition);
        }
        string GetMountingPlateKey(FunctionGroupProperties functionGroup) {
            return string.Join(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4300), functionGroup.MountingPlateProperties.GTIN,
                functionGroup.GangNumber);
        }
        string GetSpoutKey(SpoutProperties spout, int gangNumber) {
            return string.Join(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4300), spout.ArticleDescription, spout.GTIN, spout.GLN, spout.ExtrusionNumber,
                gangNumber);
        }
        /// <summary>
        /// Collects spouts from the given groups keyed by GetSpoutKey, keeping the first spout for
        /// each key. Every group passed must have a junction box, which the filters in
        /// SendNewSpouts ensure.
        /// </summary>
        Dictionary<string, SpoutProperties> GanerateSpoutClaches(List<FunctionGroupProperties> functionGroups) {
            var spouts = new Dictionary<string, SpoutProperties>();
            foreach (FunctionGroupProperties fp in functionGroups) {
                foreach (SpoutProperties spout in fp.JunctionBoxProperties.Spouts) {
                    string key = GetSpoutKey(spout, fp.GangNumber);
                    if (!spouts.ContainsKey(key)) {
                        spouts.Add(key, spout);
                    }
                }
            }
            return spouts;
        }
        /// <summary>
        /// Copies each parameter into a transport model. ElementId is converted with ToString,
        /// while the other fields are assigned unchanged.
        /// </summary>
        void SendProjectInformation(ProjectInformation projectInformation) {
            _appEventAppender.Transmit(new ProjectInformationModel {
                ProjectId = projectInformation.ProjectId,
                Parameters = projectInformation.Parameters
                    .Select(p => new ParameterModel {
                        Value = p.Value,
                        Type = p.Type,
                        Name = p.Name,
                        ElementId = p.ElementId.ToString(),
                        Guid = p.Guid
                    }).ToList()
            });
        }
        /// <summary>
        /// Sends the frame first, then mounting plates only when HasMountingPlate is true, then
        /// floor probes, covers, inserts, junction boxes and spouts. Each step keeps its own set of
        /// sent keys, so duplicates are removed within a category but not across categories.
        /// </summary>
        void SendConfiguration(SwitchRangeGroupProperties currentConfigurator) {
            SendElement(currentConfigurator.FrameProperties, currentConfigurator.X, currentConfigurator.Y,
                currentConfigurator.Z);
            if (currentConfigurator.HasMountingPlate) {
                SendMountingPlates(currentConfigurator);
            }
            SendFloorProbes(currentConfigurator);
            SendCovers(currentConfigurator);
            SendInserts(currentConfigurator);
            SendJunctionBoxes(currentConfigurator);
            SendSpouts(currentConfigurator);
        }
        /// <summary>
        /// The dictionary built from the second configuration is the baseline, and inserts of the
        /// first configuration whose key is absent from it are sent. Example: if the first has
        /// insert keys A and B and the second has only B, just A is sent.
        /// </summary>
        void SendNewInserts(SwitchRangeGroupProperties fromSwrConfigurator, SwitchRangeGroupProperties toSwrConfigurator) {
            // Grouping by key and keeping the first group of each stops ToDictionary from throwing
            // on a repeated key.
            Dictionary<string, InsertProperties> 
                previousInserts = (from functionGroup in toSwrConfigurator.FunctionGroupProperties
                                    where functionGroup.InsertProperties != null
                                    group functionGroup by GetInsertKey(functionGroup)
                    into g
                                    select g.First())
                .ToDictionary(f => GetInsertKey(f), f => f.InsertProperties);
            Dictionary<string, InsertProperties>
                newInserts = (from functionGroup in fromSwrConfigurator.FunctionGroupProperties
                    where functionGroup.InsertProperties != null
                    group functionGroup by GetInsertKey(functionGroup)
                    into g
                    select g.First())
                .ToDictionary(f => GetInsertKey(f), f => f.InsertProperties);
            foreach (KeyValuePair<string, InsertProperties> insert in newInserts
                         .Where(item => !previousInserts.ContainsKey(item.Key))) {
                SendElement(insert.Value,
                    fromSwrConfigurator.FrameProperties.ProductLineName,fromSwrConfigurator.X, fromSwrConfigurator.Y, fromSwrConfigurator.Z);
            }
        }
        /// <summary>
        /// Unlike SendJunctionBoxes, these keys use only each group's own gang number, so the span
        /// of a multi-gang box plays no part in the comparison.
        /// </summary>
        void SendNewJunctionBoxes(SwitchRangeGroupProperties fromSwrConfigurator, SwitchRangeGroupProperties toSwrConfigurator) {
            Dictionary<string, JunctionBoxProperties>
                previousJunctionBoxes = (
                from functionGroup in toSwrConfigurator.FunctionGroupProperties
                where functionGroup.JunctionBoxProperties != null
                group functionGroup by GetJunctionBoxKey(functionGroup.JunctionBoxProperties,
                    functionGroup.GangNumber)
                into g
                select g.First())
                .ToDictionary(
                    f => GetJunctionBoxKey(f.JunctionBoxProperties, f.GangNumber),
                    f => f.JunctionBoxProperties);
            Dictionary<string, JunctionBoxProperties>
                newJunctionBoxes = (
                    from functionGroup in fromSwrConfigurator.FunctionGroupProperties
                    where functionGroup.JunctionBoxProperties != null
                    group functionGroup by GetJunctionBoxKey(functionGroup.JunctionBoxProperties, functionGroup.GangNumber)
                    into g
                    select g.First())
                .ToDictionary(
                    f => GetJunctionBoxKey(f.JunctionBoxProperties, f.GangNumber),
                    f => f.JunctionBoxProperties);
            foreach (KeyValuePair<string, JunctionBoxProperties> junctionBox in newJunctionBoxes
                         .Where(item => !previousJunctionBoxes.ContainsKey(item.Key))) {
                SendElement(junctionBox.Value, fromSwrConfigurator.FrameProperties.ProductLineName,
                    fromSwrConfigurator.X, fromSwrConfigurator.Y, fromSwrConfigurator.Z);
            }
        }
        /// <summary>
        /// Builds the article and location models and transmits a placement event. The casts to int
        /// truncate toward zero, so 12.9 becomes 12 and -3.7 becomes -3. Junction boxes keep their
        /// own series but take the product line passed in.
        /// </summary>
        void SendElement(JunctionBoxProperties junctionBox, string productLine, double x, double y, double z) {

            ArticleModel article = new ArticleModel {
                Manufacturer = junctionBox.Manufacturer,
                Gln = junctionBox.GLN,
                ArticleNumber = junctionBox.ManufacturerArticleNumber,
                Gtin = junctionBox.GTIN,
                Description = junctionBox.ArticleDescription,
                Series = junctionBox.Series,
                ProductLine = productLine
        };

            ElementModel element = new ElementModel {
                Article = article,
                Location = new LocationModel {
                    X = (int)x,
                    Y = (int)y,
                    Z = (int)z
                }
            };

            _appEventAppender.Transmit(new AppEventPlacerModel {
                Element = element,
                ProjectId = _projectContext.ProjectUniqueIdentifier
            });
        }
        /// <summary>
        /// Covers use the series and product line passed in, not their own.
        /// </summary>
        void SendElement(CoverProperties cover, string series, string productLine, double x, double y, double z) {
            ArticleModel article = new ArticleModel {
                Manufacturer = cover.Manufacturer,
                Gln = cover.GLN,
                ArticleNumber = cover.ManufacturerArticleNumber,
                Gtin = cover.GTIN,
                Description = cover.ArticleDescription,
                Type = cover.ManufacturerType,
                Series = series,
                ProductLine = productLine
            };

            ElementModel element = new ElementModel {
                Article = article,
                Location = new LocationModel {
                    X = (int)x,
                    Y = (int)y,
                    Z = (int)z
                }
            };

            _appEventAppender.Transmit(new AppEventPlacerModel {
                Element = element,
                ProjectId = _projectContext.ProjectUniqueIdentifier
            });
        }
        /// <summary>
        /// Inserts set no series, and their product line comes from the caller.
        /// </summary>
        void SendElement(InsertProperties insert,
            string productLine, double x, double y, double z) {
            ArticleModel article = new ArticleModel {
                Manufacturer = insert.Manufacturer,
                Gln = insert.GLN,
                ArticleNumber = insert.ManufacturerArticleNumber,
                Gtin = insert.GTIN,
                Description = insert.ArticleDescription,
                Type = insert.ManufacturerType,
                ProductLine = productLine
            };

            ElementModel element = new ElementModel {
                Article = article,
                Location = new LocationModel {
                    X = (int)x,
                    Y = (int)y,
                    Z = (int)z
                }
            };

            _appEventAppender.Transmit(new AppEventPlacerModel {
                Element = element,
                ProjectId = _projectContext.ProjectUniqueIdentifier
            });
        }
        /// <summary>
        /// The frame supplies every article field itself, including series and product line.
        /// </summary>
        void SendElement(FrameProperties frame, double x, double y, double z) {
            ArticleModel article = new ArticleModel {
                Manufacturer = frame.Manufacturer,
                Gln = frame.GLN,
                ArticleNumber = frame.ManufacturerArticleNumber,
                Gtin = frame.GTIN,
                Description = frame.ArticleDescription,
                Type = frame.ManufacturerType,
                Series = frame.Series,
                ProductLine = frame.ProductLineName
            };

            ElementModel element = new ElementModel {
                Article = article,
                Location = new LocationModel {
                    X = (int)x,
                    Y = (int)y,
                    Z = (int)z
                }
            };

            _appEventAppender.Transmit(new AppEventPlacerModel {
                Element = element,
                ProjectId = _projectContext.ProjectUniqueIdentifier
            });
        }
        /// <summary>
        /// Mounting plates also fill every article field from themselves. Both the
        /// mapped-with-frame path and the per-group path reach this overload.
        /// </summary>
        void SendElement(MountingPlateProperties mountingPlateProperties, double x, double y, double z) {
            ArticleModel article = new ArticleModel {
                Manufacturer = mountingPlateProperties.Manufacturer,
                Gln = mountingPlateProperties.GLN,
                ArticleNumber = mountingPlateProperties.ManufacturerArticleNumber,
                Gtin = mountingPlateProperties.GTIN,
                Description = mountingPlateProperties.ArticleDescription,
                Type = mountingPlateProperties.ManufacturerType,
                Series = mountingPlateProperties.Series,
                ProductLine = mountingPlateProperties.ProductLineName
            };

            ElementModel element = new ElementModel {
                Article = article,
                Location = new LocationModel {
                    X = (int)x,
                    Y = (int)y,
                    Z = (int)z
                }
            };

            _appEventAppender.Transmit(new AppEventPlacerModel {
                Element = element,
                ProjectId = _projectContext.ProjectUniqueIdentifier
            });
        }
        /// <summary>
        /// Floor probes, like inserts, set no series and take the product line from the caller.
        /// </summary>
        void SendElement(FloorProbeProperties floorProbeProperties, string productLine, double x, double y, double z) {
            ArticleModel article = new ArticleModel {
                Manufacturer = floorProbeProperties.Manufacturer,
                Gln = floorProbeProperties.GLN,
                ArticleNumber = floorProbeProperties.ManufacturerArticleNumber,
                Gtin = floorProbeProperties.GTIN,
                Description = floorProbeProperties.ArticleDescription,
                Type = floorProbeProperties.ManufacturerType,
                ProductLine = productLine
            };

            ElementModel element = new ElementModel {
                Article = article,
                Location = new LocationModel {
                    X = (int)x,
                    Y = (int)y,
                    Z = (int)z
                }
            };

            _appEventAppender.Transmit(new AppEventPlacerModel {
                Element = element,
                ProjectId = _projectContext.ProjectUniqueIdentifier
            });
        }
        /// <summary>
        /// Covers the same categories as the full send, with two differences. Mounting plates are
        /// compared whatever HasMountingPlate says, and floor probes come after covers and inserts.
        /// </summary>
        void SendConfiguration(SwitchRangeGroupProperties fromSwrConfigurator, SwitchRangeGroupProperties toSwrConfigurator) {
            SendChangedFrame(fromSwrConfigurator, toSwrConfigurator);
            SendNewMountingPlates(fromSwrConfigurator, toSwrConfigurator);
            SendNewCovers(fromSwrConfigurator, toSwrConfigurator);
            SendNewInserts(fromSwrConfigurator, toSwrConfigurator);
            SendNewFloorProbes(fromSwrConfigurator, toSwrConfigurator);
            SendNewJunctionBoxes(fromSwrConfigurator, toSwrConfigurator);
            SendNewSpouts(fromSwrConfigurator, toSwrConfigurator);
        }
        void SendChangedFrame(SwitchRangeGroupProperties fromSwrConfigurator,
            SwitchRangeGroupProperties toSwrConfigurator) {
            // The comparison is ordinal and ignores case, so GTINs that differ only in letter case
            // count as the same frame. When they differ, the first configuration's frame is sent
            // with its coordinates.
            if (!string.Equals(fromSwrConfigurator.FrameProperties.GTIN, toSwrConfigurator.FrameProperties.GTIN,
                    StringComparison.OrdinalIgnoreCase)) {
                SendElement(fromSwrConfigurator.FrameProperties, fromSwrConfigurator.X, fromSwrConfigurator.Y, fromSwrConfigurator.Z);
            }
        }
        void SendNewMountingPlates(SwitchRangeGroupProperties fromSwrConfigurator,
            SwitchRangeGroupProperties toSwrConfigurator) {
            // The mapped-with-frame check reads only the first configuration's first group, so
            // that configuration needs at least one group.
            if (fromSwrConfigurator.FunctionGroupProperties[0].MountingPlateProperties != null &&
                fromSwrConfigurator.FunctionGroupProperties[0].MountingPlateProperties.IsMappedWithFrame) {
                int fromItemsNumber =
                    (fromSwrConfigurator.FrameProperties.NumberOfGangs);
                int toItemsNumber =
                    (toSwrConfigurator.FrameProperties.NumberOfGangs);
                MountingPlateProperties mountingPlate = fromSwrConfigurator
                    .FunctionGroupProperties[0].MountingPlateProperties;
                // With a similar plate on both sides, only the gang difference is sent. Going from
                // 4 gangs to 2 sends 2 plate events, while equal counts or a larger second
                // configuration send none because the loop in SendMounting never runs. Otherwise
                // one event per gang of the first configuration is sent.
                if (fromSwrConfigurator.HasSimilarMountingPlate(toSwrConfigurator)) {
                    SendMounting(mountingPlate, fromItemsNumber - toItemsNumber, fromSwrConfigurator.X,
                        fromSwrConfigurator.Y, fromSwrConfigurator.Z);
                } else {
                    SendMounting(mountingPlate, fromItemsNumber, fromSwrConfigurator.X,
                        fromSwrConfigurator.Y, fromSwrConfigurator.Z);
                }
                return;
            }
            // Plates not mapped with the frame use the same keyed difference as the other
            // categories, keyed by GTIN and gang number.
            Dictionary<string, MountingPlateProperties> previousMountingPlates = (
                    from function in toSwrConfigurator.FunctionGroupProperties
                    where function.MountingPlateProperties != null
                    group function by GetMountingPlateKey(function)
                    into g
                    select g.First())
                .ToDictionary(f => GetMountingPlateKey(f), f => f.MountingPlateProperties);
            Dictionary<string, MountingPlateProperties> newMountingPlates = (
                    from function in fromSwrConfigurator.FunctionGroupProperties
                    where function.MountingPlateProperties != null
                    group function by GetMountingPlateKey(function)
                    into g
                    select g.First())
                .ToDictionary(f => GetMountingPlateKey(f), f => f.MountingPlateProperties);
            foreach (KeyValuePair<string, MountingPlateProperties> mountingPlate in newMountingPlates
                         .Where(item => !previousMountingPlates.ContainsKey(item.Key))) {
                SendElement(mountingPlate.Value, fromSwrConfigurator.X, fromSwrConfigurator.Y,
                    fromSwrConfigurator.Z);
            }
        }
        /// <summary>
        /// Sends identical events, one per unit. A quantity of zero or less sends nothing.
        /// </summary>
        void SendMounting(MountingPlateProperties mountingPlate, int mountingPlateQuantity, double x, double y, double z) {
            for (int i = 0; i < mountingPlateQuantity; i++) {
                SendElement(mountingPlate, x, y, z);
            }
        }
        void SendNewSpouts(SwitchRangeGroupProperties fromSwrConfigurator, SwitchRangeGroupProperties toSwrConfigurator) {
            // Only groups whose junction box has at least one spout are kept, so groups with empty
            // spout lists never reach the dictionaries.
            List<FunctionGroupProperties> oldSpouts = (from oldFunctionGroupProperties in toSwrConfigurator.FunctionGroupProperties
                    where oldFunctionGroupProperties.JunctionBoxProperties != null && oldFunctionGroupProperties.JunctionBoxProperties.Spouts.Count > 0
                    select oldFunctionGroupProperties)
                .ToList();
            List<FunctionGroupProperties> newSpouts = (from newFunctionGroupProperties in fromSwrConfigurator.FunctionGroupProperties
                    where newFunctionGroupProperties.JunctionBoxProperties != null && newFunctionGroupProperties.JunctionBoxProperties.Spouts.Count > 0
                    select  newFunctionGroupProperties)
                .ToList();
            Dictionary<string, SpoutProperties> previousSpouts = GanerateSpoutClaches(oldSpouts);
            // Sends spouts whose key, gang number included, is missing from the second
            // configuration. A spout that only moved to another gang is therefore sent.
            foreach (KeyValuePair<string, SpoutProperties> spout in GanerateSpoutClaches(newSpouts)
                         .Where(item => !previousSpouts.ContainsKey(item.Key))) {
                SendElement(spout.Value, fromSwrConfigurator.FrameProperties.ProductLineName,
                    fromSwrConfigurator.X, fromSwrConfigurator.Y, fromSwrConfigurator.Z);
            }
        }
        /// <summary>
        /// Spouts carry their own series and take the product line from the caller. The article
        /// number is left empty.
        /// </summary>
        void SendElement(SpoutProperties spout, string productLine, double x, double y, double z) {
            ArticleModel articleModel = new ArticleModel {
                Manufacturer = spout.Manufacturer,
                Gln = spout.GLN,
                ArticleNumber = string.Empty,
                Gtin = spout.GTIN,
                Description = spout.ArticleDescription,
                Series = spout.Series,
                ProductLine = productLine
            };

            ElementModel elementModel = new ElementModel {
                Article = articleModel,
                Location = new LocationModel {
                    X = (int)x,
                    Y = (int)y,
                    Z = (int)z
                }
            };
            _appEventAppender.Transmit(new AppEventPlacerModel {
                Element = elementModel,
                ProjectId = _projectContext.ProjectUniqueIdentifier
            });
        }
        void SendNewCovers(SwitchRangeGroupProperties fromSwrConfigurator,
            SwitchRangeGroupProperties toSwrConfigurator) {
            // Cover keys include position and gang, so a cover that only changed position or gang
            // is reported as new.
            Dictionary<string, CoverProperties> 
                previousCovers = (from functionGroup in toSwrConfigurator.FunctionGroupProperties
                    where functionGroup.CoverProperties != null
                    group functionGroup by GetCoverKey(functionGroup)
                    into g
                    select g.First())
                .ToDictionary(f => GetCoverKey(f), f => f.CoverProperties);
            Dictionary<string, CoverProperties>
                newCovers = (from functionGroup in fromSwrConfigurator.FunctionGroupProperties
                    where functionGroup.CoverProperties != null
                    group functionGroup by GetCoverKey(functionGroup) into g
                    select g.First())
                .ToDictionary(f => GetCoverKey(f), f => f.CoverProperties);
            foreach (KeyValuePair<string, CoverProperties> cover in newCovers
                         .Where(item => !previousCovers.ContainsKey(item.Key))) {
                SendElement(cover.Value, fromSwrConfigurator.FrameProperties.Series,
                    fromSwrConfigurator.FrameProperties.ProductLineName, fromSwrConfigurator.X, fromSwrConfigurator.Y, fromSwrConfigurator.Z);
            }
        }
        /// <summary>
        /// Floor probe keys ignore position, so only a new GTIN or gang produces an event.
        /// </summary>
        void SendNewFloorProbes(SwitchRangeGroupProperties fromSwrConfigurator,
            SwitchRangeGroupProperties toSwrConfigurator) {
            Dictionary<string, FloorProbeProperties>
                previousFloorProbes = (from functionGroup in toSwrConfigurator.FunctionGroupProperties
                where functionGroup.FloorProbeProperties != null
                    group functionGroup by GetFloorProbeKey(functionGroup) into g
                    select g.First())
                .ToDictionary(f => GetFloorProbeKey(f),
                    f => f.FloorProbeProperties);
            Dictionary<string, FloorProbeProperties>
                newFloorProbes = (from functionGroup in fromSwrConfigurator.FunctionGroupProperties
                    where functionGroup.FloorProbeProperties != null
                    group functionGroup by GetFloorProbeKey(functionGroup) into g
                    select g.First())
                .ToDictionary(f => GetFloorProbeKey(f),
                    f => f.FloorProbeProperties);
            foreach (KeyValuePair<string, FloorProbeProperties> floorProbe in newFloorProbes
                         .Where(item => !previousFloorProbes.ContainsKey(item.Key))) {
                SendElement(floorProbe.Value, fromSwrConfigurator.FrameProperties.ProductLineName,fromSwrConfigurator.X, 
                    fromSwrConfigurator.Y, fromSwrConfigurator.Z);
            }
        }
    }
}
