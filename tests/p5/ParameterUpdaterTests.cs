using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DorriZo.Updaters;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.P5
{
    public class ParameterUpdaterTests
    {
        class RecordingMethod : IParameterChangeMethod
        {
            public readonly List<object[]> Calls = new List<object[]>();

            public void Execute(Document document, Element element, Parameter parameter, ScElDocument scElDocument, object lastValue)
            {
                Calls.Add(new object[] { element, parameter.AsDouble(), scElDocument.Document, lastValue });
            }
        }

        [Fact]
        public void ChangedParameterRunsTheMethodsWithTheValueBeforeTheChange()
        {
            var application = new Application();
            var document = new Document(application);
            var element = document.Add(new FamilyInstance());
            var parameter = element.AddParameter(new InternalDefinition("Load", (BuiltInParameter)(-1140104)), StorageType.Double, 1.0);
            var other = element.AddParameter(new InternalDefinition("Other", (BuiltInParameter)(-1140105)), StorageType.Double, 1.0);
            var manager = new ParameterUpdaterManager(new UIControlledApplication(new UIApplication(application)) { ActiveAddInId = new AddInId(Guid.NewGuid()) });
            var method = new RecordingMethod();
            manager.Register();
            try
            {
                manager.AddMethod(method);
                manager.AddParameterTrigger(manager.GetElementDictionary(document).GetOrAdd(element.Id), parameter, null);

                TransactionHelper.Do(document, NewTransaction.Required, () => other.Set(5.0));
                Assert.Empty(method.Calls);

                TransactionHelper.Do(document, NewTransaction.Required, () => parameter.Set(2.0));
                TransactionHelper.Do(document, NewTransaction.Required, () => parameter.Set(3.0));

                Assert.Equal(2, method.Calls.Count);
                Assert.Equal(new object[] { element, 2.0, document, 1.0 }, method.Calls[0]);
                Assert.Equal(2.0, method.Calls[1][3]);
            }
            finally
            {
                manager.Unregister();
            }
        }
    }
}
