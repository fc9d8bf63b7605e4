/*
 * Forwards Kifya name lookup operations to KifyaNamesEntities, creating a new instance for each
 * call: uniqueness check, save, list load, update and single load.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.LookUpEntities;


namespace ZENNORIA.LookUpControllers
{
    public class KifyaNamesController
    {
        public bool IsGivenDataUnique(string name)
        {
            KifyaNamesEntities kEntity = new KifyaNamesEntities();
            return kEntity.IsGivenDataUnique(name);
        }

        public bool SaveKifyaNamesData(Dictionary<string,string> nameData)
        {
            KifyaNamesEntities kEntity = new KifyaNamesEntities();
            return kEntity.SaveKifyaNamesData(nameData);
        }

        /// <summary>
        /// The full list and the single record are loaded through differently named methods,
        /// LoadKifyaNames and LoadKifyaNamesInformation, not through overloads.
        /// </summary>
        public DataTable LoadKifyaNames()
        {
            KifyaNamesEntities kEntity = new KifyaNamesEntities();
            return kEntity.LoadKifyaNames();
        }

        /// <summary>
        /// Named UpdateKifyaNameData, with a singular Name, while the save is SaveKifyaNamesData;
        /// each name matches the entity method it calls.
        /// </summary>
        public bool UpdateKifyaNameData(Dictionary<string,string> kfyaNames)
        {
            KifyaNamesEntities kEntity = new KifyaNamesEntities();
            return kEntity.UpdateKifyaNameData(kfyaNames);
        }

        public DataTable LoadKifyaNamesInformation(int kifyaId)
        {
            KifyaNamesEntities kEntity = new KifyaNamesEntities();
            return kEntity.LoadKifyaNamesInformation(kifyaId);
        }

    }
}
