/*
 * Passes reads, saves, updates and a uniqueness check for one kind of record straight through to
 * YeabnetTemhrtDerejawochEntity. Every method builds a fresh entity and returns its result
 * unchanged. The controller therefore holds no state, and callers may invoke its methods in any
 * order.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntity;
 
namespace ZENNORIA.RegistrationController
{            
public class YeabnetTemhrtDerejawochController
    {
        public DataTable LoadAbnetTemhrtDerejawochData()
        {
            YeabnetTemhrtDerejawochEntity yetdEntityObject = new YeabnetTemhrtDerejawochEntity();
            return yetdEntityObject.LoadAbnetTemhrtDerejawochData();
        }
        public bool SaveAbnetTemhirtDerejawochData(Dictionary<string, string> abnetDerejawochData)
        {
            YeabnetTemhrtDerejawochEntity yetdEnytityObject = new YeabnetTemhrtDerejawochEntity();
            return yetdEnytityObject.SaveAbnetTemhirtDerejawochData( abnetDerejawochData);
        }
        /// <summary>
        /// The controller name is spelled Temhert, but it calls the entity's
        /// UpdateAbnetTemhirtDerejawochData, so search by the entity's spelling when tracing this
        /// call.
        /// </summary>
        public bool UpdateAbnetTemhertDerejawochData(Dictionary<string, string> updatedAbnetDerejawochData)
        {
            YeabnetTemhrtDerejawochEntity yetdEntityObject = new YeabnetTemhrtDerejawochEntity();
            return yetdEntityObject.UpdateAbnetTemhirtDerejawochData(updatedAbnetDerejawochData);
        }
        public DataTable LoadYeAbnetTemhertDerejawochData(int id)
        {
            YeabnetTemhrtDerejawochEntity yetd = new YeabnetTemhrtDerejawochEntity();
            return yetd.LoadYeAbnetTemhertDerejawochData(id);
        }
        /// <summary>
        /// No trimming or case change is done here; the name reaches the entity exactly as given.
        /// </summary>
        public bool IsGivenDataUnique(string name)
        {
            YeabnetTemhrtDerejawochEntity yetd = new YeabnetTemhrtDerejawochEntity();
            return yetd.IsGivenDataUnique(name);
        }
    }    
 }
