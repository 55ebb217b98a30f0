using System;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Brimeto.MEP.Revit.APIPlatform;
using DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM;
using Xunit;

namespace Tests.P4
{
    /// <summary>
    /// PlatformClassLoader picks Brimeto.MEP.Revit.APIPlatform.Revit{VersionNumber}.{Interface}Impl
    /// from the add-in assembly; UnitConverter reaches the unit adapter through it.
    /// </summary>
    public class PlatformClassLoaderTests
    {
        [Fact]
        public void LoaderPicksTheAdapterOfTheRunningVersionAndSwapsItWhenTheVersionChanges()
        {
            var application = new Application();
            var document = new Document(application);
            IndependentTag tag;
            Element element;
            using (var transaction = new Transaction(document, "tag"))
            {
                transaction.Start();
                element = document.Add(new Element());
                tag = IndependentTag.Create(document, ElementId.InvalidElementId, new Reference(element), false, TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, XYZ.Zero);
                transaction.Commit();
            }
            var adapter = PlatformClassLoader<IIndependentTag>.LoadForThisVersion(application);
            Assert.IsType<Brimeto.MEP.Revit.APIPlatform.Revit2021.IIndependentTagImpl>(adapter);
            Assert.Contains(element.Id, adapter.GetTaggedLocalElementIds(tag));

            application.VersionNumber = "2020";
            Assert.IsType<Brimeto.MEP.Revit.APIPlatform.Revit2020.IIndependentTagImpl>(PlatformClassLoader<IIndependentTag>.LoadForThisVersion(application));
        }

        [Fact]
        public void UnitConverterConvertsOtherUnitsThroughTheVersionAdapter()
        {
            Assert.Equal(12.0, UnitConverter.ToDisplayUnits(AdaptedDisplayUnitType.DUT_DECIMAL_INCHES, 1.0, new Application()), 9);
        }

        [Fact]
        public void AVersionWithoutAdaptersCannotBeLoaded()
        {
            Assert.ThrowsAny<ArgumentException>(() => PlatformClassLoader<IUnitUtils>.LoadForThisVersion(new Application { VersionNumber = "1999" }));
        }

        [Fact]
        public void OlderAdaptersCastAdaptedUnitsToTheHostUnitOfTheSameName()
        {
            var adapter = new Brimeto.MEP.Revit.APIPlatform.Revit2020.IUnitUtilsImpl();
            Assert.Equal(UnitUtils.ConvertFromInternalUnits(1.0, DisplayUnitType.DUT_WATTS), adapter.ConvertFromInternalUnits(1.0, AdaptedDisplayUnitType.DUT_WATTS), 9);
        }
    }
}
