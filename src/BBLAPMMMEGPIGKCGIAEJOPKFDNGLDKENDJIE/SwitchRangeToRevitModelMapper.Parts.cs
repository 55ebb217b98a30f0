namespace BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
    using ENHBIJJBALHGHOOBICDJOKAHDMOHFFLFLMFP;
    using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
    using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

    /// <summary>
    /// The mapper's piece that places the range's parts into its frame, gang by gang, and copies a
    /// matching range's settings onto this one. The obfuscated pieces name the mapper's fields
    /// under the names below.
    /// </summary>
    public partial class SwitchRangeToRevitModelMapper
    {
        private Document DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ => revitDocument;

        private FamilyInstance EBPPPAAAANOLLPNNACBJBEADNPNCEIPAHHIG => MainSwitchRangeFamilyInstance;

        private SwitchRangeGroupProperties HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP => trajectory;

        private LFCJPAOMLPJNNLNEBMNADFDOLOCHJOIIGBKL CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ => RevitSwitchRangeSubComponents;

        private IModelRevitFamilyInstanceHelper GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP => revitFamilyInstanceHelper;

        private IDataBO ANEAANFJNOIGLJGBBICANIDHLCLECOKOGMCD => dataBO;

        /// <summary>
        /// The frame's gangs are as wide as the configured frame's.
        /// </summary>
        private void PlaceFrameGangSubFamilies()
        {
            CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance.SetFrameGangWidthThickness(BayWidth);
        }

        private void PlaceCoverSubFamilies()
        {
            foreach (FunctionGroupProperties gang in trajectory.FunctionGroupProperties.Where(item => item.CoverProperties != null && !item.CoverProperties.SkipPlaceInstance))
            {
                CoverProperties cover = gang.CoverProperties;
                FamilyInstance instance = BHAKNOOPCEBFELFOBOEBECPOGNGJGFDBIFJK(revitComponentManager.GetFamilySymbol(cover.FamilyName, cover.FamilySymbolName), gang.GangNumber, cover);
                RevitSwitchRangeSubComponents.CoverFamilyInstances.Add(new FJNGAAAHJHDJLININAEOLHMKENAFEFAMFJPO(instance, revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance, cover.ElementSize, cover.CoverClass, 1.0));
            }
        }

        /// <summary>
        /// The range's properties carry no end adapter, so there is none to place.
        /// </summary>
        private void PlaceEndAdapterSubFamilies()
        {
        }

        private void PlaceInsertSubFamilies()
        {
            foreach (FunctionGroupProperties gang in trajectory.FunctionGroupProperties.Where(item => item.InsertProperties != null && !item.InsertProperties.SkipPlaceInstance))
            {
                InsertProperties insert = gang.InsertProperties;
                FamilyInstance instance = BMAGKNNNBMKJJLPJMCKMBPNCLFEGFGEHNBKP(revitComponentManager.GetFamilySymbol(insert.FamilyName, insert.FamilySymbolName), gang.GangNumber, insert);
                RevitSwitchRangeSubComponents.InsertFamilyInstances.Add(new KFLKCHOBBLFLGNIBLOOPNIPBALHKLKAIMOGC(instance, revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance, insert.ElementSize, 1.0));
            }
        }

        /// <summary>
        /// A junction box sits on its gang's face of the frame, at the face's centre.
        /// </summary>
        private void PlaceJunctionBoxSubFamilies()
        {
            SwitchFrame frame = RevitSwitchRangeSubComponents.FrameFamilyInstance;
            XYZ start = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.OFENMIFMEIOBNHIFDDPBACIFAOEGJKNAFPLL.PFEOKFBJEFHLKBGPKODEBGMFCJCIGLJNMCOD(frame.FamilyInstance);
            Transform transform = ANEAANFJNOIGLJGBBICANIDHLCLECOKOGMCD.HAOCJMDJFAHBMGJDPCHJHCCCFBBAEHJBGDHD(frame.FamilyInstance).Transform;
            foreach (FunctionGroupProperties gang in trajectory.FunctionGroupProperties.Where(item => item.JunctionBoxProperties != null))
            {
                JunctionBoxProperties box = gang.JunctionBoxProperties;
                GangFace face = frame.FrameExtrusions.FirstOrDefault(item => item.GangNumber == gang.GangNumber);
                if (face == null)
                {
                    throw new FHBIMKPIINIIABMLIGBBMMDGFBJPGJABFIFC.ODGLIELJCNPFIHEBAMNKKPCIMFDALDCCIOOA(1397883132);
                }
                FamilyInstance instance = OKGMDJDLJGCFKCNDNDDOGAHCOGKCGILBDAJO(revitComponentManager.GetFamilySymbol(box.FamilyName, box.FamilySymbolName), transform.OfPoint(face.InsertionPoint), face.Face);
                RevitSwitchRangeSubComponents.JunctionBoxFamilyInstances.Add(new PCKAEKBEGEBDHLDGKBIHIJJEPBKDNFLCPAML(instance, revitFamilyInstanceHelper, start, box.ElementNumber, 1.0));
            }
        }

        private void PlaceMountingPlateSubFamilies()
        {
            foreach (FunctionGroupProperties gang in trajectory.FunctionGroupProperties.Where(item => item.MountingPlateProperties != null && !item.MountingPlateProperties.SkipPlaceInstance))
            {
                MountingPlateProperties plate = gang.MountingPlateProperties;
                FamilyInstance instance = AMNPDGNMBABGFNLHINKDLBILIEANICIKHDFC(revitComponentManager.GetFamilySymbol(plate.FamilyName, plate.FamilySymbolName), gang.GangNumber, plate);
                RevitSwitchRangeSubComponents.MountingPlateFamilyInstances.Add(new SwitchMountingPlate(instance, revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance));
            }
        }

        private void PlaceFloorProbeSubFamilies()
        {
            foreach (FunctionGroupProperties gang in trajectory.FunctionGroupProperties.Where(item => item.FloorProbeProperties != null))
            {
                FloorProbeProperties probe = gang.FloorProbeProperties;
                FamilyInstance instance = IBFBKGBHCLLCBHAIOCKMJHHFHGFDOLBKAGHK(revitComponentManager.GetFamilySymbol(probe.FamilyName, probe.FamilySymbolName), gang.GangNumber, probe);
                RevitSwitchRangeSubComponents.FloorProbeFamilyInstances.Add(new GANKKBLDPKGOHBIOEBNIKGLHBAFDHAGIKBJK(instance, revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance));
            }
        }

        /// <summary>
        /// The placed parts follow the range's mounting height, the main instance with them, and
        /// the range writes its parts' link records.
        /// </summary>
        private void MoveSubComponentsAndOtherElementsToPosition(List<FamilyInstance> junctionBoxes)
        {
            if (trajectory.MountingHeight != null)
            {
                double currentHeight = DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.KHBLKJLAJAECLKJOFPMFEFMAGJKBDGDPDFIB.DAAEIFPKBGGAILFNLOBKCAGMMJLNNHJFEAKL(((LocationPoint)MainSwitchRangeFamilyInstance.Location).Point.Z - (MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.PBMKNDNEPDAEJKFOPABAJLIOIIJJOBPGIBPP.JMOKMFDMKJJEMDKPNBEFAEEDHPCDEGNEKCAE(MainSwitchRangeFamilyInstance)?.Elevation ?? 0));
                GFJAIPNEJMENNGLIIHJBNDMDLJKMAGKBLJOA(junctionBoxes, trajectory.MountingHeight.Value, currentHeight);
            }
            GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP.Write(RevitSwitchRangeSubComponents);
        }

        private void ShowOrHideCoverElements(LFCJPAOMLPJNNLNEBMNADFDOLOCHJOIIGBKL switchRangeSubComponents)
        {
            ShowOrHide(switchRangeSubComponents.CoverFamilyInstances.Select(item => item.FamilyInstance), trajectory.FunctionGroupProperties.Any(item => item.CoverProperties != null && !item.CoverProperties.SkipPlaceInstance));
        }

        /// <summary>
        /// The range's properties carry no end adapter, so there is none to show or hide.
        /// </summary>
        private void ShowOrHideEndAdapterElements(LFCJPAOMLPJNNLNEBMNADFDOLOCHJOIIGBKL switchRangeSubComponents)
        {
        }

        /// <summary>
        /// A range without covers shows its inserts; one with covers hides them behind the covers.
        /// </summary>
        private void ShowOrHideOhneCoverElements(LFCJPAOMLPJNNLNEBMNADFDOLOCHJOIIGBKL switchRangeSubComponents)
        {
            ShowOrHide(switchRangeSubComponents.InsertFamilyInstances.Select(item => item.FamilyInstance), !switchRangeSubComponents.CoverFamilyInstances.Any());
        }

        private void ShowOrHide(IEnumerable<FamilyInstance> instances, bool show)
        {
            List<ElementId> ids = instances.Select(item => item.Id).ToList();
            if (ids.Count == 0)
            {
                return;
            }
            MessageExceptionManager.Wrap(revitDocument, Messages.SwitchRangeToRevitModelMapper_MapSwitchRangeElement_Completing_changes, () =>
            {
                if (show)
                {
                    revitDocument.ActiveView.UnhideElements(ids);
                }
                else
                {
                    revitDocument.ActiveView.HideElements(ids);
                }
            });
        }

        private void PICLAIHDFDDNGKGLDCFOCHFECEAAPEJJFIDG(SwitchFrame source)
        {
            if (source != null)
            {
                CopyParameters(source.FamilyInstance, CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance.FamilyInstance);
            }
        }

        private void CKBKAOCHHJAGGFIDCOGFAJIBMKICGFIHOBJK(FJNGAAAHJHDJLININAEOLHMKENAFEFAMFJPO source, FJNGAAAHJHDJLININAEOLHMKENAFEFAMFJPO target)
        {
            CopyParameters(source.FamilyInstance, target.FamilyInstance);
        }

        private void PKMLOGHMAHIFGOBABKGAMPAFOJOJDBNAJBPG(KFLKCHOBBLFLGNIBLOOPNIPBALHKLKAIMOGC source, KFLKCHOBBLFLGNIBLOOPNIPBALHKLKAIMOGC target)
        {
            CopyParameters(source.FamilyInstance, target.FamilyInstance);
        }

        private void AJPDGICCELAJHBIOGAPHIOGIHAJAGJFHJHEB(PCKAEKBEGEBDHLDGKBIHIJJEPBKDNFLCPAML source, int index)
        {
            CopyParameters(source.FamilyInstance, CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.JunctionBoxFamilyInstanceByDistances[index].FamilyInstance);
        }

        private void CopyParameters(FamilyInstance source, FamilyInstance target)
        {
            MessageExceptionManager.Wrap(revitDocument, Messages.SwitchRangeToRevitModelMapper_MapSwitchRangeElement_Completing_changes, FailurePreprocessorIgnoreDuplicates, () => PGAMOEDCPAFABJIIPNAIDACGDBFHDBNIOBNL(target.Parameters, source.Parameters));
        }

        /// <summary>
        /// Each writable target parameter takes the value of the source parameter of the same name
        /// and storage type.
        /// </summary>
        private void PGAMOEDCPAFABJIIPNAIDACGDBFHDBNIOBNL(ParameterSet targetParameters, ParameterSet sourceParameters)
        {
            foreach (Parameter target in targetParameters)
            {
                Parameter source = sourceParameters.Cast<Parameter>().FirstOrDefault(item => item.Definition.Name == target.Definition.Name && item.StorageType == target.StorageType);
                if (source == null || target.IsReadOnly)
                {
                    continue;
                }
                switch (source.StorageType)
                {
                    case StorageType.Integer:
                        target.Set(source.AsInteger());
                        break;
                    case StorageType.Double:
                        target.Set(source.AsDouble());
                        break;
                    case StorageType.String:
                        target.Set(source.AsString());
                        break;
                    case StorageType.ElementId:
                        target.Set(source.AsElementId());
                        break;
                }
            }
        }

        private sealed class aiy
        {
            public List<PCKAEKBEGEBDHLDGKBIHIJJEPBKDNFLCPAML> HHEMJNDBNOKBFPNAEOIOENAFAPIADHDPAEMF;
        }

        private sealed class aiz
        {
            public int CDENIGMIMKFIEBGNPDHJAINJHMIANMJDLNKM;
            public aiy HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN;

            internal bool EIDPOICNNCBNMKMHDHKNJDPCIBGHPOCIABKH(PCKAEKBEGEBDHLDGKBIHIJJEPBKDNFLCPAML candidate)
            {
                return Math.Abs(candidate.Distance - HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.HHEMJNDBNOKBFPNAEOIOENAFAPIADHDPAEMF[CDENIGMIMKFIEBGNPDHJAINJHMIANMJDLNKM].Distance) < 0.01;
            }
        }

        /// <summary>
        /// Closure state for placing a part on its gang's extrusion of the frame.
        /// </summary>
        private sealed class ajb
        {
            public System.Windows.Media.Color DEDFMHPAOJNILDCEGGHNLPIEIPHHCMMLGHPI;
            public SwitchRangeToRevitModelMapper GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC;
            public FamilySymbol FBAOBJGHLLBNJNECPODOJMFDICHBBILAGOEG;
            public int DHGHNIMHEIJJNHAKGFJLFMODPCHMPNBCAOEI;
            public GangFace HGINNDNJGDKEFJAGGNDNKNFMNKGKICOEJGKD;
            public XYZ EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO;

            /// <summary>
            /// The extrusion of the wanted gang whose material has the part kind's colour.
            /// </summary>
            internal bool CCFGDJPMOPHEGENHEFLBBLMIPBPOBIHHEHKC(GangFace extrusion)
            {
                return extrusion.GangNumber == DHGHNIMHEIJJNHAKGFJLFMODPCHMPNBCAOEI && extrusion.Color.Red == DEDFMHPAOJNILDCEGGHNLPIEIPHHCMMLGHPI.R && extrusion.Color.Green == DEDFMHPAOJNILDCEGGHNLPIEIPHHCMMLGHPI.G && extrusion.Color.Blue == DEDFMHPAOJNILDCEGGHNLPIEIPHHCMMLGHPI.B;
            }

            internal FamilyInstance ECGNFKNHOIFPLAJMFPFNHAADPLOKGEJDHGJB()
            {
                return GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC.DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ.Create.NewFamilyInstance(EIIDBMLOKPIHKOENPFJDMHDJLNHDCCMLCIIO, FBAOBJGHLLBNJNECPODOJMFDICHBBILAGOEG, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
            }
        }

        private sealed partial class ajc
        {
            public SwitchRangeToRevitModelMapper GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC;
            public XYZ ILKJENBDBEJNFHIHEMMEEMGPKJHJDIOLLIAK;
            public FamilySymbol FBAOBJGHLLBNJNECPODOJMFDICHBBILAGOEG;
            public XYZ NAOFMNHLFMMDKKGBOGGIEMHNHFAGKIOEJCFL;
            public Reference FHCIKIGAAKEDHDADKOFDADMNDGHOKJLPALIF;
        }
    }
}
