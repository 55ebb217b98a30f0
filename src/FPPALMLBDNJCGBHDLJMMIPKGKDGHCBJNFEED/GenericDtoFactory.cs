/*
 * Builds GenericDTO objects from class definitions looked up through
 * DictionaryServiceAccess.Instance, either by numeric id or by class name, through one lazily
 * created factory instance. Every public entry point ends in CreateDto, which returns null when
 * the dictionary or the class definition is missing. Otherwise it can stamp the new DTO with two
 * values: the dictionary's name and the class definition's name. CreateById and Create stamp them,
 * and CreateWithoutDefaults does not.
 */
using ALCS;
using CALVARA;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.Shared.General.TransferLayer;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED {
    public class GenericDtoFactory {
        private static GenericDtoFactory instance;

        public static GenericDtoFactory Instance {
            get {
                // The single instance is made on first access; the private constructor stops other
                // code from creating more.
                if (instance == null)
                    instance = new GenericDtoFactory();

                return instance;
            }
        }

        private GenericDtoFactory() {
        }

        public GenericDTO CreateById(int id) {
            return CreateDto(DictionaryServiceAccess.Instance.ELDictionary, DictionaryServiceAccess.Instance.GetClassDefinition(id), bDefaultValue:true);
        }

        public GenericDTO CreateWithoutDefaults(string className) {
            return Create(className, bDefaultValue:false);
        }

        public GenericDTO Create(string className) {
            return Create(className, bDefaultValue:true);
        }

        private GenericDTO Create(string className, bool bDefaultValue) {
            return CreateDto(DictionaryServiceAccess.Instance.ELDictionary, DictionaryServiceAccess.Instance.GetClassDefinition(className), bDefaultValue);
        }

        private GenericDTO CreateDto(DTODictionary dictionary, DTOClassDefinition classDefinition, bool bDefaultValue) {
            GenericDTO dto = null;

            if (dictionary != null && classDefinition != null) {
                dto = new GenericDTO(classDefinition);
            }

            // dto is still null when either lookup returned null, so no values are set and the
            // caller receives null.
            if (bDefaultValue && dto != null) {
                dto.set_Values(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199994), dictionary.Name);
                dto.set_Values(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(200008), classDefinition.Name);
            }

            return dto;
        }
    }
}
