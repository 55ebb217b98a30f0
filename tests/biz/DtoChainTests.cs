using System;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.EL.InterfaceLayer;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.Shared.InterfaceLayer;
using Xunit;

namespace Tests.Biz
{
    public class DtoChainTests
    {
        private const string Fineness = "IfcProperty.FinenessLevel";

        private static FamilyInstance Luminaire(Document document, double finenessInFeet)
        {
            var family = document.Add(new Family { Name = "Luminaire" });
            var symbol = document.Add(new FamilySymbol { Family = family, Name = "Standard" });
            var instance = document.Add(new FamilyInstance { Symbol = symbol });
            instance.AddParameter(new InternalDefinition(Fineness, BuiltInParameter.INVALID, ParameterType.Length), StorageType.Double, finenessInFeet);
            return instance;
        }

        private static GenericDTO Dto(object fineness)
        {
            var dto = new GenericDTO(new DTOClassDefinition("Luminaire", new[] { new DTOPropertyDefinition(Fineness, EDataType.Double) }));
            dto.set_Values(Fineness, fineness);
            return dto;
        }

        private static void Run(string mapper, string method, params object[] arguments)
        {
            Type type = typeof(GenericDtoExtensions).Assembly.GetType("FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED." + mapper);
            type.GetMethod(method).Invoke(Activator.CreateInstance(type, true), arguments);
        }

        [Fact]
        public void WriterPutsMillimetresIntoTheLengthParameterInFeet()
        {
            var document = new Document();
            var instance = Luminaire(document, 0.0);

            Run("DtoToInstanceWriter", "WriteParameters", instance, Dto(304.8), false, NewTransaction.Yes);

            Assert.Equal(1.0, instance.LookupParameter(Fineness).AsDouble(), 6);
        }

        [Fact]
        public void WriterLeavesTheLengthParameterAloneForANullValue()
        {
            var document = new Document();
            var instance = Luminaire(document, 2.0);

            Run("DtoToInstanceWriter", "WriteParameters", instance, Dto(null), false, NewTransaction.Yes);

            Assert.Equal(2.0, instance.LookupParameter(Fineness).AsDouble(), 6);
        }

        [Fact]
        public void ReaderGivesTheLengthParameterInMillimetres()
        {
            var document = new Document();
            var dto = Dto(null);

            Run("InstanceToDtoReader", "ReadParameters", Luminaire(document, 2.0), dto);

            Assert.Equal(609.6, (double)dto.get_Values(Fineness), 6);
        }

        private class Encoding : IEncoding
        {
            public void GetName(out string outResult) => outResult = "Rooms";
            public void GetCoding(out string outResult) => outResult = "R-###";
            public void GetCount(out int outResult) => outResult = 12;
            public void GetResultProperty(out string outResult) => outResult = "Number";
        }

        [Fact]
        public void ActiveCodingIsKeptOnTheProjectInformation()
        {
            var document = new Document();
            document.ProjectInformation = document.Add(new ProjectInfo());
            var store = new ProjectCodingDictionaryStore(document);
            using (var transaction = new Transaction(document, "coding"))
            {
                transaction.Start();
                store.SaveActiveCoding(new Encoding(), "Spaces");
                transaction.Commit();
            }

            new ProjectCodingDictionaryStore(document).GetActiveCoding("Spaces", out string name, out string coding, out int count, out string resultProperty);

            Assert.Equal(("Rooms", "R-###", 12, "Number"), (name, coding, count, resultProperty));
        }
    }
}
