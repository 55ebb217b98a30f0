/*
 * These classes give typed read and write access to the children of one symbol-defaults XML
 * element, writing every change straight into the caller's XElement tree. SymbolDefaultsSettings
 * wraps the parent element and hands out one wrapper per child (name, viewId, textHeight,
 * position, rotation, visible). Each wrapper is created on first access and cached. If its child
 * element is missing, an empty one is added to the tree first, so reading a property can change
 * the document. Numeric wrappers parse text with the invariant culture, and GeMatrixT3d turns
 * position and rotation into a transform and back.
 */
namespace DRAVEVIO.BF.Revit.SearchandReplaceSymbology.Settings
{
	using System.Globalization;
	using System.Xml.Linq;
	using Autodesk.Revit.DB;
	using Melvemex.Shared.General.GeometrySystem;
	using RvtCSBasic.General;

	/// <summary>
	/// Portion of family Symbol Defaults settings.
	/// </summary>
	public class EsdCoordinate
	{
		/// <summary>
		/// The element whose text holds the number; every get and set goes through it, so no copy
		/// of the value is kept.
		/// </summary>
		XElement root;

		public double Value
		{
			get
			{
				double value = 0;

				// Commas are turned into dots and written back into the element, so reading
				// changes the stored text: "1,5" becomes "1.5" and the getter returns 1.5.
				if (!string.IsNullOrEmpty(this.root.Value))
				{
					this.root.Value = this.root.Value.Replace(",", ".");
				}

				// An empty or unparsable text leaves value at 0 and rewrites the element as "0",
				// so the next read parses cleanly.
				if (!double.TryParse(this.root.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
				{
					root.SetValue(0d);
				}

				return value;
			}
			set
			{
				// SetValue writes the double in XML number format, with a dot as the decimal
				// separator, which the getter parses back.
				root.SetValue(value);
			}
		}

		public EsdCoordinate(XElement element)
		{
			AccessGuard.Instance.Verify();

			root = element;
		}
	}

	/// <summary>
	/// Portion of family Symbol Defaults settings.
	/// </summary>
	public class EsdRotation
	{
		XElement root;

		/// <summary>
		/// Parsed like EsdCoordinate.Value; the GeMatrixT3d getter passes this number to
		/// Transform.CreateRotation as the angle about Z.
		/// </summary>
		public double Value
		{
			get
			{
				double value = 0;

				if (!string.IsNullOrEmpty(this.root.Value))
				{
					this.root.Value = this.root.Value.Replace(",", ".");
				}

				if (!double.TryParse(this.root.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
				{
					root.SetValue(0d);
				}

				return value;
			}
			set
			{
				root.SetValue(value);
			}
		}

		public EsdRotation(XElement element)
		{
			AccessGuard.Instance.Verify();

			root = element;
		}
	}

	/// <summary>
	/// Portion of family Symbol Defaults settings.
	/// </summary>
	public class EsdTextHeight
	{
		XElement root;

		/// <summary>
		/// Same comma fix-up and reset-to-zero rule as EsdCoordinate.Value.
		/// </summary>
		public double Value
		{
			get
			{
				double value = 0;

				if (!string.IsNullOrEmpty(this.root.Value))
				{
					this.root.Value = this.root.Value.Replace(",", ".");
				}

				if (!double.TryParse(this.root.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
				{
					root.SetValue(0d);
				}

				return value;
			}
			set
			{
				root.SetValue(value);
			}
		}

		public EsdTextHeight(XElement element)
		{
			AccessGuard.Instance.Verify();

			root = element;
		}
	}

	/// <summary>
	/// Portion of family Symbol Defaults settings.
	/// </summary>
	public class EsdName
	{
		XElement root;

		/// <summary>
		/// Plain text with no parsing; a newly added empty element reads as an empty string.
		/// </summary>
		public string Value
		{
			get
			{
				return this.root.Value;
			}
			set
			{
				this.root.Value = value;
			}
		}

		public EsdName(XElement element)
		{
			AccessGuard.Instance.Verify();

			root = element;
		}
	}

	/// <summary>
	/// Portion of family Symbol Defaults settings.
	/// </summary>
	public class EsdPosition
	{
		XElement root;
		EsdCoordinate x;
		EsdCoordinate y;

		/// <summary>
		/// Finds or adds the "x" child on first use and keeps that wrapper, so later calls return
		/// the same object bound to the same element.
		/// </summary>
		public EsdCoordinate X
		{
			get
			{
				if (x == null)
				{
					XElement element = root.Element("x");

					if (element == null)
					{
						element = new XElement("x");
						root.Add(element);
					}

					x = new EsdCoordinate(element);
				}

				return x;
			}
		}

		public EsdCoordinate Y
		{
			get
			{
				if (y == null)
				{
					XElement element = root.Element("y");

					if (element == null)
					{
						element = new XElement("y");
						root.Add(element);
					}

					y = new EsdCoordinate(element);
				}

				return y;
			}
		}

		public EsdPosition(XElement element)
		{
			AccessGuard.Instance.Verify();

			root = element;
		}
	}

	/// <summary>
	/// Portion of family Symbol Defaults settings.
	/// </summary>
	public class SymbolDefaultsSettings
	{
		/// <summary>
		/// The parent element; the cached wrapper fields below each point at one of its children.
		/// </summary>
		XElement root;
		EsdName esdName;
		EsdViewId esdViewId;
		EsdTextHeight esdTextHeight;
		EsdPosition esdPosition;
		EsdRotation esdRotation;
		EsdVisible esdVisible;

		public EsdName EsdName
		{
			get
			{
				// Same lazy pattern for every child property: look up the element by name, add it
				// if absent, wrap it once.
				if (esdName == null)
				{
					XElement element = root.Element("name");

					if (element == null)
					{
						element = new XElement("name");
						root.Add(element);
					}

					esdName = new EsdName(element);
				}

				return esdName;
			}
		}

		public EsdViewId EsdViewId
		{
			get
			{
				if (esdViewId == null)
				{
					XElement element = root.Element("viewId");

					if (element == null)
					{
						element = new XElement("viewId");
						root.Add(element);
					}

					esdViewId = new EsdViewId(element);
				}

				return esdViewId;
			}
		}

		public EsdTextHeight EsdTextHeight
		{
			get
			{
				if (esdTextHeight == null)
				{
					XElement element = root.Element("textHeight");

					if (element == null)
					{
						element = new XElement("textHeight");
						root.Add(element);
					}

					esdTextHeight = new EsdTextHeight(element);
				}

				return esdTextHeight;
			}
		}

		public EsdPosition EsdPosition
		{
			get
			{
				if (esdPosition == null)
				{
					XElement element = root.Element("position");

					if (element == null)
					{
						element = new XElement("position");
						root.Add(element);
					}


					esdPosition = new EsdPosition(element);
				}

				return esdPosition;
			}
		}

		public EsdRotation EsdRotation
		{
			get
			{
				if (esdRotation == null)
				{
					XElement element = root.Element("rotation");

					if (element == null)
					{
						element = new XElement("rotation");
						root.Add(element);
					}

					esdRotation = new EsdRotation(element);
				}

				return esdRotation;
			}
		}

		public EsdVisible EsdVisible
		{
			get
			{
				if (esdVisible == null)
				{
					XElement element = root.Element("visible");

					if (element == null)
					{
						element = new XElement("visible");
						root.Add(element);
					}

					esdVisible = new EsdVisible(element);
				}

				return esdVisible;
			}
		}

		public GeMatrixT3d GeMatrixT3d
		{
			get
			{
				// The angle is taken about the Z axis and the origin gets Z = 0, so the result
				// holds only a planar placement.
				Transform result = Transform.CreateRotation(XYZ.BasisZ, EsdRotation.Value);
				result.Origin = new XYZ(EsdPosition.X.Value, EsdPosition.Y.Value, 0);

				return result.ToGeMatrixT3d();
			}

			set
			{
				// Only the origin's X and Y and one rotation angle are stored, so origin Z and any
				// tilt in value are lost on a set-then-get round trip.
				EsdPosition.X.Value = value.Origin.X;
				EsdPosition.Y.Value = value.Origin.Y;
				EsdRotation.Value = MatrixAngles.GetRotation(value);
			}
		}

		/// <summary>
		/// No child elements are read or created here; each one is added later, the first time its
		/// property is used.
		/// </summary>
		public SymbolDefaultsSettings(XElement element)
		{
			AccessGuard.Instance.Verify();

			root = element;
		}
	}
}
