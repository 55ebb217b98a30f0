/*
 * Keeps one extended-data record per family instance, through the injected accessor, linking a
 * frame to its covers, inserts, junction boxes, mounting plates and floor probes, and each
 * junction box to its spouts. Write fans a group out. The frame's record lists each child kind's
 * UniqueIds joined by a separator from AppSettings, along with a part kind, a value taken from the
 * frame's type, the writing assembly's version and the frame's own UniqueId. Each child's record
 * points back at the frame's UniqueId, while each spout points at its junction box instead. Every
 * read method fetches the record for one instance and returns a single entry, falling back to a
 * fixed default when the record or key is absent. The reads share no state, so they can be called
 * in any order.
 */
namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using CALVARA;
    using Melvemex.Revit.Utils.ExtendedData;
    using FDCFKDOHPLJMHANEBOLEJFMFDBNLBKIJOMFI;
    using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;

    /// <summary>
    /// Holds no state besides the accessor, so every read goes straight to the store and reflects
    /// whatever was last set there.
    /// </summary>
    public class SwitchRangeLinkRecords : ISwitchRangeLinkReader, LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE.IModelRevitFamilyInstanceHelper
    {
        /// <summary>
        /// The one store used for both reading and writing records; set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly IExtendedDataAccessor extendedDataStore;

        /// <summary>
        /// Throws ArgumentNullException when reader is null, so the field is non-null for the
        /// object's whole life.
        /// </summary>
        public SwitchRangeLinkRecords(IExtendedDataAccessor reader)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            if (reader == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236906));
            }

            extendedDataStore = reader;
        }

        /// <summary>
        /// Returns string.Empty when there is no record or no kind entry. Write gives each part
        /// kind its own value, and the frame's kind value is the same string used as the key under
        /// which children store the frame's UniqueId.
        /// </summary>
        public string ReadPartKind(FamilyInstance familyInstance)
        {
            var result = string.Empty;
            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            if (extendedData != null && extendedData.ContainsKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544)))
            {
                result = extendedData.ReadAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544));
            }

            return result;
        }

        /// <summary>
        /// A record without a recorded id yields string.Empty, which differs from a non-empty
        /// UniqueId, so such instances count as lacking their own record. Letter case is ignored
        /// when comparing.
        /// </summary>
        public bool LacksOwnLinkRecord(FamilyInstance familyInstance)
        {
            // Passing null throws from ReadRecordedUniqueId before UniqueId is
            // read.
            return !string.Equals(
                ReadRecordedUniqueId(familyInstance),
                familyInstance.UniqueId,
                StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns 0 when absent. Only cover records carry this entry, written by WriteCovers as
        /// the cover class cast to int.
        /// </summary>
        public int ReadCoverClass(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            var result = 0;
            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            if (extendedData != null && extendedData.ContainsKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236946)))
            {
                result = extendedData.ReadAsInt(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236946));
            }

            return result;
        }

        /// <summary>
        /// Reads the list from the frame's record, which is where WriteFrame stores it; on a cover
        /// or other child the key is absent and an empty array comes back.
        /// </summary>
        public string[] ReadCoverIds(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            return this.ReadStringArray(familyInstance, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236972));
        }

        /// <summary>
        /// Defaults to 1.0, not 0. Only covers, inserts and junction boxes get an element number
        /// written, so the frame, mounting plates, floor probes and spouts read 1.0.
        /// </summary>
        public double ReadElementNumber(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            var result = 1.0;
            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            if (extendedData != null && extendedData.ContainsKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236988)))
            {
                result = extendedData.ReadAsDouble(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236988));
            }

            return result;
        }

        /// <summary>
        /// Read from the frame's record. The same key string is also written as the kind value of
        /// each floor probe.
        /// </summary>
        public string[] ReadFloorProbeIds(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            return this.ReadStringArray(familyInstance, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234010));
        }

        /// <summary>
        /// On a cover, insert, junction box, floor probe or mounting plate, this is the UniqueId of
        /// the owning frame. Spouts store their junction box under a different key; read it with
        /// ReadParentJunctionBoxId.
        /// </summary>
        public string ReadFrameId(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            // Returns string.Empty for the frame itself, whose record has no such key, and for any
            // instance without a record.
            var result = string.Empty;
            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            if (extendedData != null && extendedData.ContainsKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124)))
            {
                result = extendedData.ReadAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124));
            }

            return result;
        }

        /// <summary>
        /// Read from the frame's record; returns the insert UniqueIds in the order WriteInserts
        /// received them.
        /// </summary>
        public string[] ReadInsertIds(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            return this.ReadStringArray(familyInstance, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237020));
        }

        /// <summary>
        /// Read from the frame's record. Spout lists live on each junction box's own record, read
        /// with ReadSpoutIds.
        /// </summary>
        public string[] ReadJunctionBoxIds(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            return this.ReadStringArray(familyInstance, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237038));
        }

        /// <summary>
        /// Only spout records carry this entry, written by WriteSpouts with the junction box's
        /// UniqueId; every other part reads string.Empty.
        /// </summary>
        public string ReadParentJunctionBoxId(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            var result = string.Empty;
            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            if (extendedData != null && extendedData.ContainsKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234220)))
            {
                result = extendedData.ReadAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234220));
            }

            return result;
        }

        /// <summary>
        /// Read from the frame's record. The same key string is also the kind value written on each
        /// mounting plate.
        /// </summary>
        public string[] ReadMountingPlateIds(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            return this.ReadStringArray(familyInstance, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236212));
        }

        /// <summary>
        /// Every record Write produces stores its owner's own UniqueId here, so comparing this
        /// value with the holder's current UniqueId is what LacksOwnLinkRecord relies on.
        /// </summary>
        public string ReadRecordedUniqueId(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            var result = string.Empty;
            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            if (extendedData != null && extendedData.ContainsKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070)))
            {
                result = extendedData.ReadAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070));
            }

            return result;
        }

        /// <summary>
        /// Returns 0 when absent. Only spout records carry this entry, set from each spout's
        /// ExtrusionNumber.
        /// </summary>
        public int ReadExtrusionNumber(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            var result = 0;
            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            if (extendedData != null && extendedData.ContainsKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237102)))
            {
                result = extendedData.ReadAsInt(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237102));
            }

            return result;
        }

        /// <summary>
        /// Call this on a junction box, not the frame: WriteJunctionBoxes stores the spout list on
        /// the box's record.
        /// </summary>
        public string[] ReadSpoutIds(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            return this.ReadStringArray(familyInstance, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237142));
        }

        public Version ReadWriterVersion(FamilyInstance familyInstance)
        {
            if (familyInstance == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            }

            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            // Default used when there is no record or no version entry.
            var version = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237158);
            if (extendedData != null && extendedData.ContainsKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237176)))
            {
                version = extendedData.ReadAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237176));
            }

            return new Version(version);
        }

        /// <summary>
        /// The frame's record is written first and then each child kind's records. Every child
        /// record names the frame's UniqueId, and each list on the frame names the children written
        /// afterwards.
        /// </summary>
        public void Write(SwitchRangeSubComponents switchRangeGroup)
        {
            if (switchRangeGroup == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236870));
            }

            // Null entries are dropped once here, so the lists in the frame's record match exactly
            // the children whose own records are written below.
            var covers = switchRangeGroup.CoverFamilyInstances.Where(item => item != null).ToList();
            var inserts = switchRangeGroup.InsertFamilyInstances.Where(item => item != null).ToList();
            var junctionBoxes = switchRangeGroup.JunctionBoxFamilyInstances.Where(item => item != null).ToList();
            var mountingPlates = switchRangeGroup.MountingPlateFamilyInstances.Where(item => item != null).ToList();
            var floorProbes = switchRangeGroup.FloorProbeFamilyInstances.Where(item => item != null).ToList();

            // The frame takes plain FamilyInstances for inserts, junction boxes, plates and
            // probes, but the cover wrappers themselves.
            this.WriteFrame(switchRangeGroup.FrameFamilyInstance.FamilyInstance, covers, inserts.Select(item => item.FamilyInstance).ToList(), junctionBoxes.Select(item => item.FamilyInstance).ToList(), mountingPlates.Select(item => item.FamilyInstance).ToList(), floorProbes.Select(item => item.FamilyInstance).ToList());
            // Each child writer receives the frame's instance only to store its UniqueId as the
            // back link.
            this.WriteCovers(switchRangeGroup.FrameFamilyInstance.FamilyInstance, covers);
            this.WriteInserts(switchRangeGroup.FrameFamilyInstance.FamilyInstance, inserts);
            this.WriteJunctionBoxes(switchRangeGroup.FrameFamilyInstance.FamilyInstance, junctionBoxes);
            this.WriteMountingPlates(switchRangeGroup.FrameFamilyInstance.FamilyInstance, mountingPlates);
            this.WriteFloorProbes(switchRangeGroup.FrameFamilyInstance.FamilyInstance, floorProbes);
        }

        /// <summary>
        /// Returns an empty array when there is no record or key, and otherwise splits the stored
        /// text on commas. For example, "A,B" gives two entries. A list written with no children is
        /// stored as an empty string, and splitting that gives one empty entry rather than an empty
        /// array.
        /// </summary>
        private string[] ReadStringArray(FamilyInstance familyInstance, string name)
        {
            var result = new string[0];
            var extendedData = extendedDataStore.GetExtendedData(familyInstance);
            if (extendedData != null && extendedData.ContainsKey(name))
            {
                result = extendedData.ReadAsString(name).Split(',');
            }

            return result;
        }

        /// <summary>
        /// For each cover, writes the frame link, its own UniqueId, the cover kind, the element
        /// number and the cover class.
        /// </summary>
        private void WriteCovers(FamilyInstance familyInstance, List<SwitchCover> coverList)
        {
            foreach (var item in coverList)
            {
                // Built fresh for each instance, so the record passed to the store holds only the
                // keys set in this loop pass.
                var extendedData = new ExtendedData();
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124), familyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070), item.FamilyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235616));
                extendedData.WriteAsDouble(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236988), item.ElementNumber);
                // Stored as an int, and read back by ReadCoverClass.
                extendedData.WriteAsInt(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236946), (int)item.CoverClass);
                extendedDataStore.SetExtendedData(item.FamilyInstance, extendedData);
            }
        }

        /// <summary>
        /// Floor probes get only the frame link, their own UniqueId and a kind, so
        /// ReadElementNumber gives 1.0 for them.
        /// </summary>
        private void WriteFloorProbes(FamilyInstance familyInstance, List<SwitchFloorProbe> floorProbeList)
        {
            foreach (var item in floorProbeList)
            {
                var extendedData = new ExtendedData();
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124), familyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070), item.FamilyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234010));
                extendedDataStore.SetExtendedData(item.FamilyInstance, extendedData);
            }
        }

        /// <summary>
        /// Builds the frame's single record: the five child lists, its kind, a value from its type,
        /// the writer version and its own UniqueId.
        /// </summary>
        private void WriteFrame(FamilyInstance familyInstance, List<SwitchCover> coverList, List<FamilyInstance> insertList, List<FamilyInstance> junctionBoxList, List<FamilyInstance> mountingPlateList, List<FamilyInstance> floorProbeList)
        {
            var extendedData = new ExtendedData();
            // Two covers with UniqueIds A and B are stored as A, the configured separator, then B.
            // With no covers the key is still written, holding an empty string.
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236972), string.Join(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(3844)], coverList.Where(item => item != null).Select(item => item.FamilyInstance.UniqueId)));
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237020), string.Join(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(3844)], insertList.Select(item => item.UniqueId)));
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237038), string.Join(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(3844)], junctionBoxList.Select(item => item.UniqueId)));
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236212), string.Join(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(3844)], mountingPlateList.Select(item => item.UniqueId)));
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234010), string.Join(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(3844)], floorProbeList.Select(item => item.UniqueId)));
            // This kind value is the same string that children use as the key for the frame's
            // UniqueId.
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124));

            // Wraps the frame's type so that one value taken from the type can be stored on the
            // frame's record.
            var dczSchalterTypParameter = new SwitchFrameSymbol(familyInstance.Symbol);
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237202), dczSchalterTypParameter.KDCAAEJONNCPLMLAABDONNMJBGEBPINIAILO());

            // This is the version read back by ReadWriterVersion.
            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Taken from the assembly running this code, so the record shows which build wrote it.
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237176), version.ToString());
            // Lets LacksOwnLinkRecord detect a record that does not belong to
            // the element holding it.
            extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070), familyInstance.UniqueId);

            // Nothing here reads the store first, so the frame's record is built only from the
            // lists passed in.
            extendedDataStore.SetExtendedData(familyInstance, extendedData);
        }

        /// <summary>
        /// Each insert gets the frame link, its own UniqueId, the insert kind and its element
        /// number.
        /// </summary>
        private void WriteInserts(FamilyInstance familyInstance, List<SwitchInsert> insertList)
        {
            foreach (var item in insertList)
            {
                var extendedData = new ExtendedData();
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124), familyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070), item.FamilyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234086));
                extendedData.WriteAsDouble(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236988), item.ElementNumber);

                extendedDataStore.SetExtendedData(item.FamilyInstance, extendedData);
            }
        }

        /// <summary>
        /// Each junction box's record is stored first, then its spouts get their own records
        /// linking back to the box.
        /// </summary>
        private void WriteJunctionBoxes(FamilyInstance familyInstance, List<SwitchJunctionBox> junctionBoxList)
        {
            foreach (var item in junctionBoxList)
            {
                var extendedData = new ExtendedData();
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124), familyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070), item.FamilyInstance.UniqueId);
                extendedData.WriteAsDouble(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236988), item.ElementNumber);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234220));

                // A deferred query: its null filter runs again on each enumeration, once for the
                // join below and once inside WriteSpouts.
                var spoutList = item.SpoutFamilyInstances.Where(spout => spout != null);
                // The spout list is stored on the box, not the frame, so WriteFrame never lists
                // spouts.
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237142), string.Join(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(3844)], spoutList.Select(spout => spout.FamilyInstance.UniqueId)));

                extendedDataStore.SetExtendedData(item.FamilyInstance, extendedData);

                this.WriteSpouts(item.FamilyInstance, spoutList);
            }
        }

        /// <summary>
        /// The parent UniqueId goes under the key ReadParentJunctionBoxId reads, not the frame key,
        /// so ReadFrameId returns string.Empty for a spout.
        /// </summary>
        private void WriteSpouts(FamilyInstance familyInstance, IEnumerable<SwitchExtrusion> spoutList)
        {
            foreach (var item in spoutList)
            {
                var extendedData = new ExtendedData();
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234220), familyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070), item.FamilyInstance.UniqueId);
                // Stored as an int, and read back by ReadExtrusionNumber, which gives 0 when it is
                // absent.
                extendedData.WriteAsInt(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237102), item.ExtrusionNumber);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236298));

                extendedDataStore.SetExtendedData(item.FamilyInstance, extendedData);
            }
        }

        /// <summary>
        /// Plates get only the frame link, their own UniqueId and a kind. Their kind value is the
        /// same string as the frame's mounting-plate list key.
        /// </summary>
        private void WriteMountingPlates(FamilyInstance familyInstance, List<SwitchMountingPlate> mountingPlateList)
        {
            foreach (var item in mountingPlateList)
            {
                var extendedData = new ExtendedData();
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124), familyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237070), item.FamilyInstance.UniqueId);
                extendedData.WriteAsString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203544), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236212));

                extendedDataStore.SetExtendedData(item.FamilyInstance, extendedData);
            }
        }
    }
}
