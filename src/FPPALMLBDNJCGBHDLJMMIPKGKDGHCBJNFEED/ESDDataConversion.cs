using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class ESDDataConversion
    {
        private FamilyInstance _familyInstance;

        private List<string> _lstDtoPropertiesWithoutCorrespondingParameterWriteInESD;

        /// <summary>
        /// List of Dto properties that are no long mapped to a parameter that is written into the ESD, but are still used in StabiCAD.
        /// </summary>
        private List<string> LstDtoPropertiesWithoutCorrespondingParameterWriteInESD
        {
            get
            {
                if (_lstDtoPropertiesWithoutCorrespondingParameterWriteInESD == null)
                {
                    _lstDtoPropertiesWithoutCorrespondingParameterWriteInESD = new List<string>()
                    {
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199530,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199550,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199570,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199592,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199632,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199670,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199702,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199736,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199772,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199818,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199862,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199912,
                        Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199948
                    };
                }
                return _lstDtoPropertiesWithoutCorrespondingParameterWriteInESD;
            }
        }

        public ESDDataConversion(FamilyInstance element)
        {
            CheckHelper.CheckIfNull(element);
            _familyInstance = element;
        }

        /// <summary>
        /// True as long as the old data field is still present; Convert removes it, so a converted
        /// instance reports no further upgrade.
        /// </summary>
        public bool IsUpgradeNeeded => _familyInstance.HasExtendedDataField(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_202984);

        public void Convert()
        {
            // When the old field exists it is always removed below, even when it holds no data or
            // yields no elements to write.
            if (_familyInstance.HasExtendedDataField(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_202984))
            {
                var oldESDData = _familyInstance.ReadExtendedDataField(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_202984);

                if (!string.IsNullOrEmpty(oldESDData))
                {
                    //We need to remove the namespace, since the XML reader does not want to loop the elements
                    oldESDData = StringExtensions.RemovePrefix(oldESDData, Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_202994, StringComparison.OrdinalIgnoreCase);
                    // Throws on malformed XML before anything is written or removed, leaving the
                    // old field in place.
                    XElement root = XElement.Parse(oldESDData);
                    List<XElement> xelements = new List<XElement>();
                    //Start at Root
                    GetXMLElements(root, ref xelements);

                    // With no matching elements nothing new is written, but the old field is still
                    // removed.
                    if (xelements.Any())
                    {
                        // Each converted element is serialized separately and joined with new
                        // lines, so the written value is a list of fragments with no single root.
                        string eSD = String.Join(Environment.NewLine, xelements.Where(item => item != null).Select(item => item.ToString()));
                        ElementParameters.StoreExtendedDataField(_familyInstance, Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203076, eSD, NewTransaction.No);
                    }

                }
                // Runs inside the caller's transaction, so the caller must already have one open.
                TransactionHelper.Do(_familyInstance.Document, NewTransaction.No, () => RemoveOldESDData());
            }
        }

        /// <summary>
        /// loop through all elements an subelements and create a new xml element and xml attribute two differnt ways for each element
        /// </summary>
        /// <param name="element"></param>
        /// <param name="xelements"></param>
        private void GetXMLElements(XElement element, ref List<XElement> xelements)
        {
            CheckHelper.CheckIfNull(element, Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203106);
            CheckHelper.CheckIfNull(xelements, Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203132);
            // A port group is handled whole here and its children are not visited, so its two id
            // tags are written once, as attributes.
            if (element.Name.ToString().Equals(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_182110, StringComparison.OrdinalIgnoreCase))//InputOutputPorts
            {
                //Create new XML
                XElement newElement = new XElement(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203174);

                //DestinationElementControlIdPort
                XElement xElementOldDestinationElementControlIdPort = element.Elements().FirstOrDefault(item => item.Name.ToString().Equals(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_181636, StringComparison.OrdinalIgnoreCase));
                // Both id tags must be present; a port group missing either one stops the
                // conversion.
                CheckHelper.CheckIfNull(xElementOldDestinationElementControlIdPort, Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203106);
                //create a copy of the XML tag (otherwise it would cause a stackoverflow error because it is also part of the first XML)
                var destinationElementControlIdPort = new XElement(new XElement(xElementOldDestinationElementControlIdPort.Name, new XAttribute(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_13382, xElementOldDestinationElementControlIdPort.Value)));//All values are written as XML attributes 
                newElement.Add(destinationElementControlIdPort);

                //SourceElementControlPortId
                XElement xElementOldSourceElementControlIdPort = element.Elements().FirstOrDefault(item => item.Name.ToString().Equals(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199498, StringComparison.OrdinalIgnoreCase));
                CheckHelper.CheckIfNull(xElementOldSourceElementControlIdPort, Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203200);
                //create a copy of the XML tag (otherwise it would cause a stackoverflow error because it is also part of the first XML)
                var sourceElementControlIdPort = new XElement(xElementOldSourceElementControlIdPort.Name, new XAttribute(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_13382, xElementOldSourceElementControlIdPort.Value));
                newElement.Add(sourceElementControlIdPort);

                //add to the list 
                xelements.Add(newElement);
                return;
            }

            //we still need the name for some other
            if (this.LstDtoPropertiesWithoutCorrespondingParameterWriteInESD.Contains(element.Name.ToString()) && !String.IsNullOrEmpty(element.Value))
            {
                //create a copy of the XML tag (otherwise it would cause a stackoverflow error because it is also part of the first XML)
                xelements.Add(new XElement(element.Name, new XAttribute(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_13382, element.Value)));
            }



            // These two names are compared case-sensitively, unlike the other name checks.
            if (String.Equals(element.Name.ToString(), Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199288, StringComparison.Ordinal)
                 || String.Equals(element.Name.ToString(), Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_199230, StringComparison.Ordinal))
            {
                // The port container is rebuilt as one element and its subtree is not searched any
                // further.
                xelements.Add(CreateNewInAndOutPorts(element));
                return;
            }

            //loop through all subelements
            foreach (var childElement in element.Elements())
            {
                GetXMLElements(childElement, ref xelements);
            }
        }

        /// <summary>
        /// Gathers the two kinds of port child under the shared container, first kind before
        /// second, and keeps from each only the one inner tag, rewritten with its value as an
        /// attribute. The container and each port's inner tag must exist, or a null reference is
        /// thrown.
        /// </summary>
        private XElement CreateNewInAndOutPorts(XElement element)
        {
            return new XElement(element.Name, element.Element(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203254).Elements(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203278).Concat(element.Element(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203254).Elements(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_203314)).Select(xElementOldInputOutputPort => new XElement(xElementOldInputOutputPort.Name, new XElement(xElementOldInputOutputPort.Element(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_218184).Name, new XAttribute(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_13382, xElementOldInputOutputPort.Element(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_218184).Value)))).ToArray());
        }

        private void RemoveOldESDData()
        {
            _familyInstance.RemoveExtendedDataField(Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_202984);
        }
    }
}
