/*
 * Wraps EPreferedTypeOfFace values in item objects, with one shared list built from the enum on
 * first access. That list omits Undefined, Schedule_OnLine and Schedule_Free, and
 * GetByPreferedTypeOfFace searches only it. Items compare and hash by their enum value, and
 * ToString gives a translated label for the four values it names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.MiriNor.EL.Revit.UL.General;

namespace UserInterface
{
    public class PreferedTypeOfFaceItem : IEquatable<PreferedTypeOfFaceItem>
    {
        /// <summary>
        /// Built lazily by LstPreferedTypeOfFaceObjects and then reused, so every caller gets the
        /// same instances.
        /// </summary>
        private static List<PreferedTypeOfFaceItem> lstPreferedTypeOfFaceObjects;

        private EPreferedTypeOfFace preferedTypeOfFace;

        /// <summary>
        /// Keeps Enum.GetValues order, ascending by underlying value, minus the three excluded
        /// values; a value later added to the enum shows up here automatically but gets the
        /// fallback text from ToString.
        /// </summary>
        public static List<PreferedTypeOfFaceItem> LstPreferedTypeOfFaceObjects
        {
            get
            {
                bool flag = PreferedTypeOfFaceItem.lstPreferedTypeOfFaceObjects == null;
                if (flag)
                {
                    PreferedTypeOfFaceItem.lstPreferedTypeOfFaceObjects =
                        ((IEnumerable<EPreferedTypeOfFace>) Enum
                            .GetValues(typeof(EPreferedTypeOfFace))
                            .Cast<EPreferedTypeOfFace>().ToList()
                        ).Where<EPreferedTypeOfFace>(delegate(EPreferedTypeOfFace item)
                        {
                            bool flag2 = item == EPreferedTypeOfFace.Undefined || item == EPreferedTypeOfFace.Schedule_OnLine || item == EPreferedTypeOfFace.Schedule_Free;
                            return !flag2;
                        }).Select(delegate(EPreferedTypeOfFace item)
                        {
                            return new PreferedTypeOfFaceItem(item);
                        }).ToList<PreferedTypeOfFaceItem>();
                }

                return PreferedTypeOfFaceItem.lstPreferedTypeOfFaceObjects;
            }
        }

        public EPreferedTypeOfFace PreferedTypeOfFace
        {
            get { return this.preferedTypeOfFace; }
        }

        /// <summary>
        /// Private, so items are created only by the list getter.
        /// </summary>
        private PreferedTypeOfFaceItem(EPreferedTypeOfFace preferedTypeOfFace)
        {
            this.preferedTypeOfFace = preferedTypeOfFace;
        }

        /// <summary>
        /// An argument of another type becomes null through as and compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as PreferedTypeOfFaceItem);
        }

        /// <summary>
        /// Hashes the enum value, matching Equals, so equal items land in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return this.PreferedTypeOfFace.GetHashCode();
        }

        public bool Equals(PreferedTypeOfFaceItem other)
        {
            return other != null && other.PreferedTypeOfFace == this.PreferedTypeOfFace;
        }

        /// <summary>
        /// Undefined gives the enum name itself; All, Floor, Wall and Ceiling each get translator
        /// text by their own key; every other value, the schedule values included, falls through to
        /// one fixed CALVARA string.
        /// </summary>
        public override string ToString()
        {
            bool flag = this.preferedTypeOfFace != EPreferedTypeOfFace.Undefined;
            string result;
            if (flag)
            {
                bool flag2 = this.preferedTypeOfFace != EPreferedTypeOfFace.All;
                if (flag2)
                {
                    bool flag3 = this.preferedTypeOfFace != EPreferedTypeOfFace.Floor;
                    if (flag3)
                    {
                        bool flag4 = this.preferedTypeOfFace != EPreferedTypeOfFace.Wall;
                        if (flag4)
                        {
                            bool flag5 = this.preferedTypeOfFace != EPreferedTypeOfFace.Ceiling;
                            if (flag5)
                            {
                                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                                    .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(220210);
                            }

                            result = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator
                                .FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381369050);
                        }
                        else
                        {
                            result = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator
                                .FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381369052);
                        }
                    }
                    else
                    {
                        result = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator
                            .FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381369051);
                    }
                }
                else
                {
                    result = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator
                        .FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381369049);
                }
            }
            else
            {
                result = EPreferedTypeOfFace.Undefined.ToString();
            }

            return result;
        }

        /// <summary>
        /// Returns the cached instance for the value, or null for the three omitted values; reading
        /// the list builds it on first use.
        /// </summary>
        public static PreferedTypeOfFaceItem GetByPreferedTypeOfFace(EPreferedTypeOfFace preferedTypeOfFace)
        {
            return PreferedTypeOfFaceItem.LstPreferedTypeOfFaceObjects.FirstOrDefault(
                delegate(PreferedTypeOfFaceItem item)
                {
                    return item.PreferedTypeOfFace == preferedTypeOfFace;
                });
        }
    }
}
