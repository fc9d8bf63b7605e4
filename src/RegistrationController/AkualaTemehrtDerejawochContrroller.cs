/*
 * Forwards Askuala Temhrt Derejawoch lookup operations to AskualaTemhrtDerejawochEntity, creating
 * a new entity for each call and returning its result unchanged.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntity;

namespace ZENNORIA.RegistrationController
{
    public class AkualaTemehrtDerejawochContrroller
    {
        /// <summary>
        /// The list load is spelled Temhrt while the id load further down uses Temhert, so the two
        /// are separate names, not overloads.
        /// </summary>
        public DataTable LoadAskualaTemhrtDerejawochData()
        {
            AskualaTemhrtDerejawochEntity AtemehtDerejawochEntity = new AskualaTemhrtDerejawochEntity();
            return AtemehtDerejawochEntity.LoadAskualaTemhrtDerejawochData();
        }

        /// <summary>
        /// Save uses SaveAskualTemhirt and update uses UpdateAskualaTemhert; each matches the
        /// entity method it calls, so callers must use these exact spellings.
        /// </summary>
        public bool SaveAskualTemhirtDerejawochData(Dictionary<string,string> askualaDererjawochData)
        {
            AskualaTemhrtDerejawochEntity AtemehtDerejawochEntity = new AskualaTemhrtDerejawochEntity();
            return AtemehtDerejawochEntity.SaveAskualTemhirtDerejawochData(askualaDererjawochData);
        }

        public bool UpdateAskualaTemhertDerejawochData(Dictionary<string,string> updateAskualaDerjawochData)
        {
            AskualaTemhrtDerejawochEntity AtemehtDerejawochEntity = new AskualaTemhrtDerejawochEntity();
            return AtemehtDerejawochEntity.UpdateAskualaTemhertDerejawochData(updateAskualaDerjawochData);
        }

        public DataTable LoadAskualaTemhertDerejawochData(int id)
        {
            AskualaTemhrtDerejawochEntity AtemehtDerejawochEntity = new AskualaTemhrtDerejawochEntity();
            return AtemehtDerejawochEntity.LoadAskualaTemhertDerejawochData(id);
        }

        /// <summary>
        /// Checks the name only, on its own entity instance, separately from any save.
        /// </summary>
        public bool IsGivenDataUnique(string name)
        {
            AskualaTemhrtDerejawochEntity AtemehtDerejawochEntity = new AskualaTemhrtDerejawochEntity();
            return AtemehtDerejawochEntity.IsGivenDataUnique(name);
        }

    }
}
