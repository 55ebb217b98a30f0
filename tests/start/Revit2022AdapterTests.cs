using Autodesk.Revit.ApplicationServices;
using Brimeto.MEP.Revit.APIPlatform;
using DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM;
using Xunit;

namespace Tests.Start
{
    public class Revit2022AdapterTests
    {
        [Fact]
        public void On2022TheUnitsGoThroughTheSpecAndUnitIdsOfTheConverter()
        {
            var application = new Application { VersionNumber = "2022" };

            Assert.IsType<Brimeto.MEP.Revit.APIPlatform.Revit2022.IUnitUtilsImpl>(PlatformClassLoader<IUnitUtils>.LoadForThisVersion(application));
            Assert.Equal(12.0, UnitConverter.ToDisplayUnits(AdaptedDisplayUnitType.DUT_DECIMAL_INCHES, 1.0, application), 9);
            Assert.Equal(1.0, PlatformClassLoader<IUnitUtils>.LoadForThisVersion(application).ConvertToInternalUnits(304.8, AdaptedDisplayUnitType.DUT_MILLIMETERS), 9);
        }
    }
}
