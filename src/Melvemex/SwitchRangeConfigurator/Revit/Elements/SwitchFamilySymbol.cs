using System;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Revit.Definitions;
using Melvemex.SwitchRangeConfigurator.Revit.Failures;
using Melvemex.SwitchRangeConfigurator.Revit.Parameters;
using Melvemex.SwitchRangeConfigurator.Revit.Transactions;
using Melvemex.SwitchRangeConfigurator.Revit.Units;
using SymbolParameterLookup = Melvemex.SwitchRangeConfigurator.Revit.Symbols.ParameterLookup;

namespace Melvemex.SwitchRangeConfigurator.Revit.Elements {

	/// <summary>
    /// Diese Klasse repräsentiert ein Revit-FamilySymbol und stellt
    /// alle benötigten UpdatableParameter zum Lesen und Setzen zur Verfügung.
    /// </summary>
    public class SwitchFamilySymbol
    {

        private readonly FamilySymbol familySymbol;

        /// <summary>
        /// Erstellt eine neue Instanz dieser Klasse auf Basis der übergebenen Revit-FamilySymbol Instanz.
        /// </summary>
        /// <param name="oFamilySymbol"> Das FamilySymbol-Element von dem diese Instanzklasse erzeugt wird.</param>
        public SwitchFamilySymbol(FamilySymbol oFamilySymbol)
        {
			// The wrapper is useless without a symbol, so a null argument is rejected here rather
			// than at the first parameter access.
			if (oFamilySymbol == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204932));
            }
            // Document and all parameter lookups go through this symbol, so every read and write
            // targets the document that owns it.
            this.familySymbol = oFamilySymbol;
        }


        #region Internals

        /// <summary>
        /// Gets the basic document instance in which is this symbol manipulated
        /// </summary>
        protected Document Document => this.FamilySymbol.Document;


        /// <summary>
        /// Gets the inner symbol for this structure
        /// </summary>
        protected FamilySymbol FamilySymbol => this.familySymbol;
        #endregion Internals


        #region Properties
        /// <summary>
        /// Holt den Parameterwert Schalterart.
        /// </summary>
        public string GetPropertySwitchGear()
        {
            return this.GetParameterPropertySwitchGear().AsString();
        }


        /// <summary>
        /// Holt den Parameterwert Gefertigt nach der Norm.
        /// </summary>
        public string GetPropertyManufacturedAccordingDIN()
        {
            return this.GetParameterPropertyManufacturedAccordingDIN().AsString();
        }


        /// <summary>
        /// Holt den Textwert des Parameters Beschreibung. 
        /// Fehlt der Parameter oder ist kein Wert gesetzt, wird der Vorgabetext geliefert.
        /// </summary>
        public string GetPropertyDescription()
        {
            Parameter p = this.GetParameterPropertyDescription();
            // A missing parameter yields the default text. A present parameter that is empty or
            // whitespace is also replaced below, so callers never get null or blank from this
            // method.
            string retVal = p == null ? CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(220804) : p.AsString();

            if (!string.IsNullOrWhiteSpace(retVal))
            {
                return retVal;
            }

            // This is the same default text as for a missing parameter.
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(220804);
        }


        /// <summary>
        /// Holt den Parameterwert Höhe, umgerechnet aus den internen Einheiten.
        /// </summary>
        public double GetPropertyHeight()
        {
            // The height parameter is expected to exist here. HasPropertyHeightValue lets callers
            // check that first.
            return UnitConversion.FromInternalUnits(this.GetParameterPropertyHeight().AsDouble());
        }


        /// <summary>
        /// Holt den Parameterwert Zeichnungsgröße, umgerechnet aus den internen Einheiten. 
        /// Fehlt der Parameter, wird 0 umgerechnet.
        /// </summary>
        public virtual double GetPropertyDrawingUnit()
        {
            // A missing parameter is treated as 0 internal units before conversion instead of
            // throwing.
            return UnitConversion.FromInternalUnits(this.GetParameterPropertyDrawingUnit()?.AsDouble() ?? 0.0);
        }


        /// <summary>
        /// Holt den Parameterwert Informationslink.
        /// </summary>
        public string GetPropertyInformationLink()
        {
            return this.GetParameterPropertyInformationLink().AsString();
        }


        /// <summary>
        /// Holt den Parameterwert Länge der Zeichnungseinheit, leer wenn der Parameter fehlt.
        /// </summary>
        public string GetPropertyLength()
        {
            // A missing parameter yields an empty string here, unlike GetPropertyNetworkModel,
            // which yields null in that case.
            return this.GetParameterPropertyLength()?.AsString() ?? string.Empty;
        }


        /// <summary>
        /// Holt den Parameterwert Bestellnummer.
        /// </summary>
        public string GetPropertyOrderNumber()
        {
            return this.GetParameterPropertyOrderNumber().AsString();
        }


        /// <summary>
        /// Holt den Parameterwert Zeichnungsgröße Faktor, umgerechnet aus den internen Einheiten.
        /// </summary>
        public double GetPropertyDrawingUnitFactor()
        {
            // As with the drawing size, a missing factor parameter is converted from 0.
            return UnitConversion.FromInternalUnits(this.GetParameterPropertyDrawingUnitFactor()?.AsDouble() ?? 0.0);
        }


        /// <summary>
        /// Holt den Parameterwert Längensymbol der Zeichnungseinheit.
        /// </summary>
        public string GetPropertyLengthSymbol()
        {
            return this.GetParameterPropertyLengthSymbol().AsString();
        }


        /// <summary>
        /// Holt den Parameterwert Gerätekennzeichen.
        /// </summary>
        public string GetPropertyDevicecode()
        {
            return this.GetParameterPropertyDevicecode().AsString();
        }


        /// <summary>
        /// Holt den Parameterwert Leitungsmodell.
        /// </summary>
        public string GetPropertyNetworkModel()
        {
            // The null-conditional means a missing parameter returns null rather than throwing.
            // The other plain string getters throw a NullReferenceException in that case.
            return this.GetParameterPropertyNetworkModel()?.AsString();
        }


        /// <summary>
        /// Holt den Parameterwert Elektro-Paket.
        /// </summary>
        public string GetPropertyElectroIRPackage()
        {
            return this.GetParameterPropertyElectroIRPackage().AsString();
        }


        /// <summary>
        /// Holt das Materialreferenzelement des Parameterwerts Material 
        /// </summary>
        public Material GetPropertyMaterial()
        {
            Material retVal = null;

            ElementId eid = this.GetPropertyMaterialId();

            // Both null and InvalidElementId mean that no material is assigned, and both give a
            // null result.
            if (!(eid == null || eid == ElementId.InvalidElementId))
            {
                // The "as" cast yields null if the id refers to an element that is not a Material.
                retVal = this.Document.GetElement(eid) as Material;
            }

            return retVal;
        }


        /// <summary>
        /// Holt die Ausrichtung anhand der Rotation.
        /// </summary>
        public Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations GetPropertyOrientation()
        {
            // IEEERemainder with π folds any angle into [-π/2, π/2], so the absolute value lies in
            // [0, π/2] and angles half a turn apart give the same orientation. For example, 3.3
            // rad gives 3.3 − π ≈ 0.16, so Horizontal. For 1.7 rad the quotient 0.54 rounds to 1,
            // giving 1.7 − π ≈ −1.44 and an absolute value of 1.44, so Vertical. The rotation is
            // read raw, in Revit's internal angle unit (radians), not through UnitConversion.
            double mod = System.Math.Abs(System.Math.IEEERemainder(this.GetPropertyRotationOffsetY(), System.Math.PI));
            // The comparison is strict, so a deviation of exactly π/4 counts as Vertical.
            if (mod < (System.Math.PI / 4)) // Abweichung unter 45°
            {
                return Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations.Horizontal;
            }
            else
            {
                return Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations.Vertical;
            }
        }


        /// <summary>
        /// Holt den Parameterwert Versatz.
        /// </summary>
        public double GetPropertyOffset()
        {
            // The value is returned raw in internal units, with no UnitConversion, and
            // SetPropertyOffsetValue writes it back raw as well.
            return this.GetParameterPropertyOffset().AsDouble();
        }


        /// <summary>
        /// Holt den Parameterwert Rotations-Offset in x-Richtung.
        /// </summary>
        public double GetPropertyRotationOffsetX()
        {
            // The value is raw, as for the offset; the setter also writes it unconverted.
            return this.GetParameterPropertyRotationOffsetX().AsDouble();
        }


        /// <summary>
        /// Holt den Parameterwert Rotations-Offset in y-Richtung.
        /// </summary>
        public double GetPropertyRotationOffsetY()
        {
            // The value is raw. GetPropertyOrientation relies on it being in internal angle units.
            return this.GetParameterPropertyRotationOffsetY().AsDouble();
        }


        /// <summary>
        /// Holt den Parameterwert Rotations-Offset in z-Richtung, umgerechnet aus den internen Einheiten.
        /// </summary>
        public double GetPropertyRotationOffsetZ()
        {
            // A missing Z rotation offset becomes 0 before conversion. This value is converted,
            // whereas the X and Y offsets are returned raw.
            return UnitConversion.FromInternalUnits(this.GetParameterPropertyRotationOffsetZ()?.AsDouble() ?? 0.0);
        }


        /// <summary>
        /// Holt die Zeichnungsgrößenart.
        /// </summary>
        public string GetPropertyGreatnessType()
        {
            return this.GetParameterPropertyGreatnessType().AsString();
        }


        /// <summary>
        /// Holt den Parameterwert Rotation, umgerechnet aus den internen Einheiten.
        /// </summary>
        public double GetPropertyRotation()
        {
            // A missing rotation parameter is treated as 0 before conversion.
            return UnitConversion.FromInternalUnits(this.GetParameterPropertyRotation()?.AsDouble() ?? 0.0);
        }


        /// <summary>
        /// Holt den Parameterwert Gewerk.
        /// </summary>
        public string GetPropertyTrade()
        {
            return this.GetParameterPropertyTrade().AsString();
        }
        #endregion Properties

        #region Functions

        /// <summary>
        /// Prüft ob der Parameter Höhe vorhanden ist 
        /// </summary>
        /// <returns></returns>
        public bool HasPropertyHeightValue()
        {
            // This only tells whether the built-in height parameter is present on the symbol. It
            // says nothing about whether a value has been set.
            return (this.GetParameterPropertyHeight() != null);
        }


        /// <summary>
        /// Vergleicht Versatz und Rotations-Offsets in x- und y-Richtung mit einem anderen Element, TRUE wenn alle Werte gleich sind
        /// </summary>
        /// <param name="other"> Wert mit dem der Aktuelle verglichen werden soll </param>
        /// <returns> TRUE wenn alle verglichenen Werte gleich sind </returns>
        public bool IsPropertyOffsetValueEqual(SwitchFamilySymbol other)
        {
            // The non-short-circuit & always evaluates all three comparisons, so every parameter
            // is read even after a mismatch. The 0.01 tolerance applies to the raw internal
            // values: offsets and rotation offsets are compared unconverted. For example, 0.004
            // and 0.012 differ by 0.008 and count as equal. The Z rotation offset takes no part in
            // the comparison. other must not be null.
            bool retVal =
               Math.Abs(this.GetPropertyOffset() - other.GetPropertyOffset()) < 0.01 &
               Math.Abs(this.GetPropertyRotationOffsetX() - other.GetPropertyRotationOffsetX()) < 0.01 &
               Math.Abs(this.GetPropertyRotationOffsetY() - other.GetPropertyRotationOffsetY()) < 0.01;
            return retVal;
        }


        /// <summary>
        /// Prüft die Bestellnummer auf Gleichheit.
        /// </summary>
        /// <param name="other">Zu vergleichendes Element.</param>
        /// <returns>TRUE wenn Werte gleich sind, sonst FALSE.</returns>
        public virtual bool IsPropertyOrderNumberValueEqual(SwitchFamilySymbol other)
        {
            // The comparison is ordinal and ignores case, so "ab-1" equals "AB-1". Two null order
            // numbers also count as equal.
            bool retVal =
               string.Equals(this.GetPropertyOrderNumber(), other.GetPropertyOrderNumber(), StringComparison.OrdinalIgnoreCase);
            return retVal;
        }


        /// <summary>
        /// Setzt einen neuen Wert für die Schalterart.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertySwitchGearValue(string value)
        {
            // The parameter is looked up outside the transaction. Only the Set call runs inside
            // the transaction, which is named by the string table entry.
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234298);
            Parameter p = this.GetParameterPropertySwitchGear();
            // Each setter opens its own transaction, so setting several values means several
            // separate undo steps. No failure preprocessor is attached.
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für Gefertigt nach der Norm.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyManufacturedAccordingDINValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234354);
            Parameter p = this.GetParameterPropertyManufacturedAccordingDIN();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für die Höhe, umgerechnet in die internen Einheiten.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyHeightValue(double value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234396);
            Parameter p = this.GetParameterPropertyHeight();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // The value is converted to internal units, mirroring GetPropertyHeight.
                p.Set(UnitConversion.ToInternalUnits(value));
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für die Zeichnungsgröße, umgerechnet in die internen Einheiten, sofern der Parameter beschreibbar ist.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyDrawingUnitValue(double value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234448);
            Parameter p = this.GetParameterPropertyDrawingUnit();
            // The parameter must exist at this point. Only a read-only parameter is skipped, and
            // then without opening any transaction or raising an error.
            if (!p.IsReadOnly)
            {
                TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
                {
                    // The value is converted to internal units before it is written, mirroring
                    // GetPropertyDrawingUnit.
                    p.Set(UnitConversion.ToInternalUnits(value));
                }, null, null);
            }
        }


        /// <summary>
        /// Setzt einen neuen Wert für den Informationslink.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyInformationLinkValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234476);
            Parameter p = this.GetParameterPropertyInformationLink();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für die Länge der Zeichnungseinheit.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyLengthValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234516);
            Parameter p = this.GetParameterPropertyLength();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für die Bestellnummer.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyOrderNumberValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234554);
            Parameter p = this.GetParameterPropertyOrderNumber();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für den Zeichnungsgröße Faktor, umgerechnet in die internen Einheiten.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyDrawingUnitFactorValue(double value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234594);
            Parameter p = this.GetParameterPropertyDrawingUnitFactor();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // The value is converted to internal units, mirroring
                // GetPropertyDrawingUnitFactor, which converts back.
                p.Set(UnitConversion.ToInternalUnits(value));
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für das Längensymbol der Zeichnungseinheit.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyLengthSymbolValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234624);
            Parameter p = this.GetParameterPropertyLengthSymbol();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für das Gerätekennzeichen.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyDevicecodeValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234666);
            Parameter p = this.GetParameterPropertyDevicecode();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für das Leitungsmodell.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyNetworkModelValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234738);
            Parameter p = this.GetParameterPropertyNetworkModel();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für das Elektro-Paket.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyElectroIRPackageValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234790);
            Parameter p = this.GetParameterPropertyElectroIRPackage();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für das Material.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyMaterialValue(Material value)
        {
            // A null material is mapped to InvalidElementId, so passing null clears the material
            // assignment.
            SetPropertyMaterialValue((value != null) ? value.Id : ElementId.InvalidElementId);
        }


        /// <summary>
        /// Setzt einen neuen Wert für das Material.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyMaterialValue(ElementId value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234834);
            Parameter p = this.GetParameterPropertyMaterial();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // The id is written as an element reference. InvalidElementId leaves the parameter
                // without a material.
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für die Ausrichtung.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyOrientationValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234874);
            Parameter p = this.GetParameterPropertyOrientation();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // The orientation is written as a string. GetPropertyOrientation does not read it
                // back; it derives the orientation from the Y rotation offset instead.
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für den Versatz.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyOffsetValue(double value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234902);
            Parameter p = this.GetParameterPropertyOffset();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // The value is written unconverted, matching the raw GetPropertyOffset.
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für den Rotations-Offset in x-Richtung.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyRotationOffsetXValue(double value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234960);
            Parameter p = this.GetParameterPropertyRotationOffsetX();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // The value is written raw, as for the offset.
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für den Rotations-Offset in y-Richtung.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyRotationOffsetYValue(double value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235018);
            Parameter p = this.GetParameterPropertyRotationOffsetY();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // The value is written raw. Changing it changes the result of
                // GetPropertyOrientation.
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für den Rotations-Offset in z-Richtung, umgerechnet in die internen Einheiten.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyRotationOffsetZValue(double value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235076);
            Parameter p = this.GetParameterPropertyRotationOffsetZ();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // Unlike X and Y, the Z offset is converted to internal units.
                p.Set(UnitConversion.ToInternalUnits(value));
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für die Zeichnungsgrößenart.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyGreatnessTypeValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235124);
            Parameter p = this.GetParameterPropertyGreatnessType();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für die Rotation, umgerechnet in die internen Einheiten.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyRotationValue(double value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235154);
            Parameter p = this.GetParameterPropertyRotation();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                // The value is converted to internal units, mirroring GetPropertyRotation.
                p.Set(UnitConversion.ToInternalUnits(value));
            }, null, null);
        }


        /// <summary>
        /// Setzt einen neuen Wert für das Gewerk.
        /// </summary>
        /// <param name="value">Neuer Wert.</param>
        public void SetPropertyTradeValue(string value)
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235182);
            Parameter p = this.GetParameterPropertyTrade();
            TransactionWrapper.Wrap(this.Document, name, FailuresPreprocessors.None, () =>
            {
                p.Set(value);
            }, null, null);
        }


        #endregion Functions
        #region PrivateFunctions


        private ElementId GetPropertyMaterialId()
        {
            // The material parameter must exist here, otherwise AsElementId throws before the null
            // check in GetPropertyMaterial is reached.
            return this.GetParameterPropertyMaterial().AsElementId();
        }
        private Parameter GetParameterPropertySwitchGear()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.SwitchGear);
        }

        private Parameter GetParameterPropertyManufacturedAccordingDIN()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.ManufacturedAccordingDIN);
        }


        private Parameter GetParameterPropertyHeight()
        {
            // The built-in parameter is addressed by its numeric id. get_Parameter returns null if
            // the symbol does not carry it.
            return this.FamilySymbol.get_Parameter((BuiltInParameter)(-1001320));
        }

        private Parameter GetParameterPropertyDrawingUnit()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.DrawingUnit);
        }


        private Parameter GetParameterPropertyInformationLink()
        {
            // The built-in parameter is addressed by its numeric id. The getter and setter use it
            // without a null check.
            return this.FamilySymbol.get_Parameter((BuiltInParameter)(-1010103));
        }


        private Parameter GetParameterPropertyLength()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.Length);
        }

        private Parameter GetParameterPropertyOrderNumber()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.OrderNumber);
        }

        private Parameter GetParameterPropertyDrawingUnitFactor()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.DrawingUnitFactor);
        }


        private Parameter GetParameterPropertyLengthSymbol()
        {
            // The built-in parameter is addressed by its numeric id, in the same way as the
            // information link.
            return this.FamilySymbol.get_Parameter((BuiltInParameter)(-1010108));
        }


        private Parameter GetParameterPropertyDevicecode()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.Devicecode);
        }


        private Parameter GetParameterPropertyNetworkModel()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.NetworkModel);
        }


        private Parameter GetParameterPropertyElectroIRPackage()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.ElectroIRPackage);
        }


        private Parameter GetParameterPropertyMaterial()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.Material);
        }

        private Parameter GetParameterPropertyOrientation()
        {
            // This call passes a built-in parameter id to ParameterLookup, whereas the other
            // lookups here use UpdatableParameters.
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, (BuiltInParameter)(-1010109));
        }


        private Parameter GetParameterPropertyOffset()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.Offset);
        }


        private Parameter GetParameterPropertyRotationOffsetX()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.RotationOffsetX);
        }

        private Parameter GetParameterPropertyRotationOffsetY()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.RotationOffsetY);
        }

        private Parameter GetParameterPropertyRotationOffsetZ()
        {
            // The Z rotation offset is resolved through the symbol-specific lookup with
            // SymbolParameters, not through UpdatableParameters.
            return SymbolParameterLookup.ReferencesFor(this.FamilySymbol, SymbolParameters.RotationOffsetZ);
        }

        private Parameter GetParameterPropertyGreatnessType()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.GreatnessType);
        }

        private Parameter GetParameterPropertyRotation()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.Rotation);
        }

        private Parameter GetParameterPropertyDescription()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.Description);
        }

        private Parameter GetParameterPropertyTrade()
        {
            return ParameterLookup.ReferencesFor((Element)this.FamilySymbol, UpdatableParameters.Trade);
        }
		#endregion PrivateFunctions
	}
}
