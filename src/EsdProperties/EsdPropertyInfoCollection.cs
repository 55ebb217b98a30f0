/*
 * Keeps named property entries, each optionally tied to a view, as child elements of one XML
 * element that is stored as text on a family instance. The store parses that text into a
 * collection or starts an empty one, and it writes the whole element back within a transaction.
 * The collection looks entries up by name and view through a lazily built cache and adds new ones
 * to both the XML and the cache. XmlViewId and XmlBoolValue read typed values from element text
 * and rewrite text that does not parse. ExceptionCollector runs actions, records their failures
 * and rethrows them together when disposed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace EsdProperties
{
    public class EsdPropertyInfoCollection
    {
        private XElement element;
        private List<EsdPropertyInfo> propertyInfos;

        public XElement XElement
        {
            get
            {
                return element;
            }
        }

        /// <summary>
        /// Wrappers are built from the child elements on first use and then reused, so after that
        /// point a new entry must be added to both the XML and this list to keep them in step, as
        /// Create does.
        /// </summary>
        private List<EsdPropertyInfo> LstPropertyInfos
        {
            get
            {
                if (propertyInfos == null)
                {
                    propertyInfos = element.Elements("EsdPropertyInfo").Select(item => new EsdPropertyInfo(item)).ToList();
                }
                return propertyInfos;
            }
        }

        public EsdPropertyInfoCollection(XElement element)
        {
            this.element = element;
        }

        private EsdPropertyInfo Create(string name, ElementId viewId)
        {
            var propertyInfoElement = new XElement("EsdPropertyInfo");
            element.Add(propertyInfoElement);
            var propertyInfo = new EsdPropertyInfo(propertyInfoElement);
            propertyInfo.EsdName.Value = name;
            propertyInfo.EsdViewId.ViewId = viewId;
            LstPropertyInfos.Add(propertyInfo);
            return propertyInfo;
        }

        /// <summary>
        /// Prefers an entry for this exact view and falls back to one with no view. A view-less
        /// entry found this way is bound to the given view, so later lookups for other views no
        /// longer match it and get entries of their own. A new entry is created only when neither
        /// kind exists.
        /// </summary>
        public EsdPropertyInfo GetOrCreate(string name, ElementId viewId)
        {
            EsdPropertyInfo propertyInfo = Get(name, viewId);
            if (propertyInfo != null && propertyInfo.EsdViewId.ViewId == ElementId.InvalidElementId)
            {
                propertyInfo.EsdViewId.ViewId = viewId;
            }
            if (propertyInfo == null)
            {
                propertyInfo = Create(name, viewId);
            }
            Check.Instance.NotNull(propertyInfo, "EsdPropertyInfo cannot be null after procedure execution, no matching record has been found and no new record has been created");
            return propertyInfo;
        }

        public EsdPropertyInfo Get(string strName, ElementId viewId)
        {
            EsdPropertyInfo propertyInfo = null;
            // Deferred query over the cache that each FirstOrDefault below enumerates again; names
            // are compared ordinally and case-sensitively.
            var matchingByName = LstPropertyInfos.Where(item => string.Equals(item.EsdName.Value, strName)); // use cache - performance reasons
            propertyInfo = matchingByName.FirstOrDefault(item => item.EsdViewId.ViewId == viewId); // use cache - performance reasons

            // An entry holding InvalidElementId serves as the view-independent default. Null here
            // means that no entry has this name.
            if (propertyInfo == null)
            {
                propertyInfo = matchingByName.FirstOrDefault(item => item.EsdViewId.ViewId == ElementId.InvalidElementId); // use cache - performance reasons
            }
            return propertyInfo;
        }

        public List<ElementId> GetViewIds()
        {
            // The result includes InvalidElementId when some entry has no view.
            var viewIds = LstPropertyInfos.Select(item => item.EsdViewId.ViewId).Distinct().ToList();
            return viewIds;
        }
    }

    public class EsdPropertyInfoCollectionStore
    {
        private FamilyInstance familyInstance;

        public EsdPropertyInfoCollectionStore(FamilyInstance familyInstance)
        {
            this.familyInstance = familyInstance;
        }

        public EsdPropertyInfoCollection Read()
        {
            EsdPropertyInfoCollection collection = null;
            // The whole collection is one XML string under this key. If nothing is stored or the
            // string is empty, the result is null, and malformed text makes XElement.Parse throw.
            string storedXml = familyInstance.ReadExtendedDataField("EsdPropertyInfoCollection");
            if (!string.IsNullOrEmpty(storedXml))
            {
                collection = new EsdPropertyInfoCollection(XElement.Parse(storedXml));
            }
            return collection;
        }

        public void Write(EsdPropertyInfoCollection esdPropertyInfoCollection, NewTransaction newTransaction)
        {
            // Serializes the full element with all its entries under the same key that Read uses.
            familyInstance.StoreExtendedDataField("EsdPropertyInfoCollection", esdPropertyInfoCollection.XElement.ToString(), newTransaction);
        }

        private EsdPropertyInfoCollection CreateEmpty()
        {
            return new EsdPropertyInfoCollection(new XElement("EsdPropertyInfoCollection", string.Empty));
        }

        /// <summary>
        /// A collection created here exists only in memory until it is passed to Write.
        /// </summary>
        public EsdPropertyInfoCollection ReadOrCreate()
        {
            EsdPropertyInfoCollection collection = Read();
            if (collection == null)
            {
                collection = CreateEmpty();
            }
            Check.Instance.NotNull(collection, "EsdPropertyInfoCollection cannot be null");
            return collection;
        }
    }

    public class XmlViewId
    {
        private XElement element;

        public ElementId ViewId
        {
            get
            {
                int viewIdValue = ElementId.InvalidElementId.IntegerValue;
                // Text that does not parse, such as an empty element or "abc", is rewritten to the
                // invalid id's integer. The getter therefore changes the XML and returns
                // InvalidElementId.
                if (!int.TryParse(element.Value, out viewIdValue))
                {
                    viewIdValue = ElementId.InvalidElementId.IntegerValue;
                    element.Value = ElementId.InvalidElementId.IntegerValue.ToString();
                }
                return new ElementId(viewIdValue);
            }
            set
            {
                element.Value = value.IntegerValue.ToString();
            }
        }

        public XmlViewId(XElement element)
        {
            this.element = element;
        }
    }

    public class XmlBoolValue
    {
        private XElement element;

        public bool Value
        {
            get
            {
                bool boolValue = false;
                // bool.TryParse accepts True or False in any letter case. On failure it leaves
                // boolValue false, and the element text is reset to False.
                if (!bool.TryParse(element.Value, out boolValue))
                {
                    element.Value = false.ToString();
                }
                return boolValue;
            }
            set
            {
                element.Value = value.ToString();
            }
        }

        public XmlBoolValue(XElement element)
        {
            this.element = element;
        }
    }

    /// <summary>
    /// Serves as a using-block scope. Each Execute call runs its delegate and records any exception
    /// instead of letting it escape, so later calls still run, and Dispose rethrows everything that
    /// was recorded.
    /// </summary>
    public class ExceptionCollector : IDisposable
    {
        private List<Exception> exceptions;

        public List<Exception> LstExceptions
        {
            get
            {
                if (exceptions == null)
                {
                    exceptions = new List<Exception>();
                }
                return exceptions;
            }
        }

        private readonly string name;

        public ExceptionCollector(string typeName, string memberName)
        {
            // Type.Delimiter is '.', so the name reads as TypeName.MemberName.
            name = typeName + Type.Delimiter + memberName;
        }

        [DebuggerStepThrough]
        public void Execute(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                LstExceptions.Add(exception);
            }
        }

        [DebuggerStepThrough]
        public T Execute<T>(Func<T> func)
        {
            // On failure the caller receives default(T), such as null or 0, which a caller can
            // mistake for a real result.
            T result = default(T);
            try
            {
                result = func();
            }
            catch (Exception exception)
            {
                LstExceptions.Add(exception);
            }
            return result;
        }

        [DebuggerStepThrough]
        public void Execute(string[] data, Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                AddData(exception, data);
                LstExceptions.Add(exception);
            }
        }

        [DebuggerStepThrough]
        public T Execute<T>(string[] data, Func<T> func)
        {
            T result = default(T);
            try
            {
                result = func();
            }
            catch (Exception exception)
            {
                AddData(exception, data);
                LstExceptions.Add(exception);
            }
            return result;
        }

        /// <summary>
        /// Takes data as key, value pairs: {"a","1","b"} adds only a=1 and drops the unpaired last
        /// item. A repeated key overwrites the earlier value.
        /// </summary>
        private void AddData(Exception exception, string[] data)
        {
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                exception.Data[data[i]] = data[i + 1];
            }
        }

        public void Dispose()
        {
            // Nothing is thrown when every delegate succeeded. With one failure the message is
            // "SubTransaction -" plus the name; with more, the count sits right before the name,
            // so three failures in Foo.Bar give "SubTransaction -3Foo.Bar".
            if (LstExceptions.Any())
            {
                throw new AggregateException(LstExceptions.Count == 1 ? "SubTransaction -" + name : "SubTransaction -" + LstExceptions.Count + name, LstExceptions);
            }
        }
    }
}
