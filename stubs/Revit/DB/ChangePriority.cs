// Stands in for Revit's API: Autodesk.Revit.DB.ChangePriority.
namespace Autodesk.Revit.DB;

public enum ChangePriority { GridsLevelsReferencePlanes, Annotations, FloorsRoofsStructuralWalls, Structure, MEPAccessoriesFittingsSegmentsWires, MEPCalculations, MEPFixtures, MEPSystems, RoomsSpacesZones, Views, DoorsOpeningsWindows, InteriorWalls, FreeStandingComponents, Massing }
