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
    /// The mapper's piece that joins its other pieces: the part generation (GenerateCover, ...)
    /// places the range's parts, and a matching range's settings are copied onto this one.
    /// </summary>
    public partial class SwitchRangeToRevitModelMapper
    {
        /// <summary>
        /// The frame's gangs are as wide as the configured frame's.
        /// </summary>
        private void PlaceFrameGangSubFamilies()
        {
            RevitSwitchRangeSubComponents.FrameFamilyInstance.SetFrameGangWidthThickness(BayWidth);
        }

        private void PlaceCoverSubFamilies() => GenerateCover();

        /// <summary>
        /// The range's properties carry no end adapter, so there is none to place.
        /// </summary>
        private void PlaceEndAdapterSubFamilies()
        {
        }

        private void PlaceInsertSubFamilies() => GenerateInsert();

        private void PlaceJunctionBoxSubFamilies() => GenerateJunctionBox();

        private void PlaceMountingPlateSubFamilies() => GenerateMountingPlate();

        private void PlaceFloorProbeSubFamilies() => GenerateFloorProbe();

        private DorriZo.Framework.FamilyHandling.BBL.PanelLayout FramePanelLayout => new DorriZo.Framework.FamilyHandling.BBL.PanelLayout(MainSwitchRangeFamilyInstance, trajectory.FrameProperties.Orientation);

        /// <summary>
        /// Places a spout for each of the box's spouts that has an extrusion number, on the box's
        /// face named after that number, at the face's centre in model coordinates.
        /// </summary>
        private List<SwitchExtrusion> GenerateSpoutElements(GeometryInstance geometryInstance, JunctionBoxProperties junctionBoxProperties)
        {
            var spouts = new List<SwitchExtrusion>(junctionBoxProperties.Spouts.Count);
            foreach (SpoutProperties spout in junctionBoxProperties.Spouts.Where(item => item.ExtrusionNumber != 0))
            {
                PlanarFace face = dataBO.GetFirstPlanarFace(revitDocument, geometryInstance, spout.ExtrusionNumber.ToString());
                XYZ point = geometryInstance.Transform.OfPoint(dataBO.GetFaceCenter(face));
                Family family = new CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.SpoutFamilyLoader(revitDocument, spout, revitComponentManager, trajectoryMapper, trajectory.Hosted, gapManager).GetOrLoadFamily();
                FamilySymbol symbol = new JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.SpoutTypeUpdater(family, spout, gapManager).LoadSymbol();
                spouts.Add(new SwitchExtrusion(PlaceInstanceOnFace(symbol, point, face), revitFamilyInstanceHelper) { ExtrusionNumber = spout.ExtrusionNumber });
            }
            return spouts;
        }

        /// <summary>
        /// The main instance, its placed parts and the given junction boxes go together to the
        /// range's mounting height above the level, and the range writes its parts' link records.
        /// </summary>
        private void MoveSubComponentsAndOtherElementsToPosition(List<FamilyInstance> junctionBoxes)
        {
            if (trajectory.MountingHeight != null)
            {
                List<FamilyInstance> parts = RevitSwitchRangeSubComponents.CoverFamilyInstances.Cast<SwitchPart>()
                    .Concat(RevitSwitchRangeSubComponents.InsertFamilyInstances)
                    .Concat(RevitSwitchRangeSubComponents.MountingPlateFamilyInstances)
                    .Concat(RevitSwitchRangeSubComponents.FloorProbeFamilyInstances)
                    .Where(item => item != null).Select(item => item.FamilyInstance).Concat(junctionBoxes).ToList();
                MoveToMountingHeight(parts, trajectory.MountingHeight.Value, new LevelHeightProvider(revitDocument).GetHeightAboveLevel(MainSwitchRangeFamilyInstance));
            }
            revitFamilyInstanceHelper.Write(RevitSwitchRangeSubComponents);
        }

        private void ShowOrHideCoverElements(SwitchRangeSubComponents switchRangeSubComponents)
        {
            ShowOrHide(switchRangeSubComponents.CoverFamilyInstances.Select(item => item.FamilyInstance), trajectory.FunctionGroupProperties.Any(item => item.CoverProperties != null && !item.CoverProperties.SkipPlaceInstance));
        }

        /// <summary>
        /// The range's properties carry no end adapter, so there is none to show or hide.
        /// </summary>
        private void ShowOrHideEndAdapterElements(SwitchRangeSubComponents switchRangeSubComponents)
        {
        }

        /// <summary>
        /// A range without covers shows its inserts; one with covers hides them behind the covers.
        /// </summary>
        private void ShowOrHideOhneCoverElements(SwitchRangeSubComponents switchRangeSubComponents)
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

        private void CopyFrameParameters(SwitchFrame source)
        {
            if (source != null)
            {
                CopyParameters(source.FamilyInstance, RevitSwitchRangeSubComponents.FrameFamilyInstance.FamilyInstance);
            }
        }

        private void CopyCoverParameters(SwitchCover source, SwitchCover target)
        {
            CopyParameters(source.FamilyInstance, target.FamilyInstance);
        }

        private void CopyInsertParameters(SwitchInsert source, SwitchInsert target)
        {
            CopyParameters(source.FamilyInstance, target.FamilyInstance);
        }

        private void CopyJunctionBoxParameters(SwitchJunctionBox source, int index)
        {
            CopyParameters(source.FamilyInstance, RevitSwitchRangeSubComponents.JunctionBoxFamilyInstanceByDistances[index].FamilyInstance);
        }

        private void CopyParameters(FamilyInstance source, FamilyInstance target)
        {
            MessageExceptionManager.Wrap(revitDocument, Messages.SwitchRangeToRevitModelMapper_MapSwitchRangeElement_Completing_changes, FailurePreprocessorIgnoreDuplicates, () => CopyParameterValues(target.Parameters, source.Parameters));
        }

        /// <summary>
        /// Each writable target parameter takes the value of the source parameter of the same name
        /// and storage type.
        /// </summary>
        private void CopyParameterValues(ParameterSet targetParameters, ParameterSet sourceParameters)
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
            public List<SwitchJunctionBox> Boxes;
        }

        private sealed class aiz
        {
            public int Index;
            public aiy Outer;

            internal bool IsAtSameDistance(SwitchJunctionBox candidate)
            {
                return Math.Abs(candidate.Distance - Outer.Boxes[Index].Distance) < 0.01;
            }
        }

        /// <summary>
        /// Closure state for placing a part on its gang's extrusion of the frame.
        /// </summary>
        private sealed class ajb
        {
            public System.Windows.Media.Color Color;
            public SwitchRangeToRevitModelMapper Mapper;
            public FamilySymbol Symbol;
            public int GangNumber;
            public GangFace Extrusion;
            public XYZ Point;

            /// <summary>
            /// The extrusion of the wanted gang whose material has the part kind's colour.
            /// </summary>
            internal bool IsWantedExtrusion(GangFace extrusion)
            {
                return extrusion.GangNumber == GangNumber && extrusion.Color.Red == Color.R && extrusion.Color.Green == Color.G && extrusion.Color.Blue == Color.B;
            }

            internal FamilyInstance Place()
            {
                return Mapper.revitDocument.Create.NewFamilyInstance(Point, Symbol, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
            }
        }

        private sealed partial class ajc
        {
            public SwitchRangeToRevitModelMapper Mapper;
            public XYZ Point;
            public FamilySymbol Symbol;
            public XYZ HandOrientation;
            public Reference HostFace;
        }
    }
}
