using Autodesk.Revit.DB;
using RevitExtensions;
using Xunit;

namespace Tests.Biz
{
    public class ParameterIdentificationTests
    {
        [Fact]
        public void ParameterIsIdentifiedAsBuiltInElseByItsName()
        {
            var element = new Document().Add(new FamilyInstance());
            var mark = element.AddParameter(new InternalDefinition("Mark", BuiltInParameter.ALL_MODEL_MARK), StorageType.String, "A1");
            var own = element.AddParameter(new InternalDefinition("Fixing", BuiltInParameter.INVALID), StorageType.String, "Screw");

            Assert.Equal(BuiltInParameter.ALL_MODEL_MARK, mark.GetParameterIdentification().BuiltInParameter);
            Assert.Equal("Fixing", own.GetParameterIdentification().Name);
            Assert.False(own.GetParameterIdentification().IsBuiltIn);
        }
    }
}
