/*
 * Finds the nearest levels below and above a fixed elevation given in millimetres. Level
 * elevations are compared in feet. The sorted level list is read from the document once, on first
 * use, and is not refreshed afterwards. With levels at 0, 3000 and 6000 mm and an elevation of
 * 4500, the level below is 3000, the level above is 6000, and the height is 3000.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class ElevationLevels
    {
        private Document document;
        private double elevationInMm;
        private List<Level> lstLevelsOrderedByElevation;

        private List<Level> LstLevelsOrderedByElevation
        {
            get
            {
                if (this.lstLevelsOrderedByElevation == null) {
                    this.lstLevelsOrderedByElevation = this.document.GetElements<Level>().OrderBy(item => item.ProjectElevation).ToList();
                }
                return this.lstLevelsOrderedByElevation;
            }
        }

        public ElevationLevels(Document document, double elevationInMm)
        {
            this.document = document;
            this.elevationInMm = elevationInMm;
        }
         
        public Level LevelBelow
        {
            get
            {
                // The comparison is strict, so a level exactly at the elevation is neither below
                // nor above. At 3000 in the example, the levels found are 0 and 6000, and the
                // height is 6000.
                return this.LstLevelsOrderedByElevation.LastOrDefault(level => level.ProjectElevation < this.elevationInMm.MmToFeet());
            }
        }

        public Level LevelAbove
        {
            get
            {
                return this.LstLevelsOrderedByElevation.FirstOrDefault(level => level.ProjectElevation > this.elevationInMm.MmToFeet());
            }
        }

        public double? LevelHeight
        {
            get
            {
                double? height = null;
                // The result is null when no level exists on one side, for example for an
                // elevation above the top level.
                if (this.LevelBelow != null && this.LevelAbove != null) {
                    height = (this.LevelAbove.ProjectElevation - this.LevelBelow.ProjectElevation).FeetToMm();
                }
                return height;
            }
        }
    }
}
