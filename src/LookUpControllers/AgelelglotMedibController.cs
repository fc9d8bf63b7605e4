/*
 * Forwards lookup operations for Agelglot Medib entries to AgelelglotMedibEntity: load all, load
 * one by id, check a name for uniqueness, save and update. Each call uses a fresh entity, so a
 * uniqueness check and a save after it are two separate calls with nothing held between them.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.LookUpEntities;

namespace ZENNORIA.LookUpControllers
{
    public class AgelelglotMedibController
    {
        public DataTable LoadAgelglotMedibData()
        {
            AgelelglotMedibEntity AgelglotMedibEntitiy = new AgelelglotMedibEntity();
            return AgelglotMedibEntitiy.LoadAgelglotMedibData();
        }

        /// <summary>
        /// Only medibName is passed, so uniqueness is judged on the name alone, and callers decide
        /// whether to run this check before saving.
        /// </summary>
        public bool IsGivenDataUnique(string medibName)
        {
            AgelelglotMedibEntity AgelglotMedibEntitiy = new AgelelglotMedibEntity();
            return AgelglotMedibEntitiy.IsGivenDataUnique(medibName);
        }

        public bool SaveAgelgilotMedibData(Dictionary<string,string>  medibData)
        {
            AgelelglotMedibEntity AgelglotMedibEntitiy = new AgelelglotMedibEntity();
            return AgelglotMedibEntitiy.SaveAgelgilotMedibData(medibData);
        }

        /// <summary>
        /// Update takes the same dictionary shape as save and does not call IsGivenDataUnique
        /// itself.
        /// </summary>
        public bool UpdateAgelgilotMedibData(Dictionary<string, string> medibData)
        {
            AgelelglotMedibEntity AgelglotMedibEntitiy = new AgelelglotMedibEntity();
            return AgelglotMedibEntitiy.UpdateAgelgilotMedibData(medibData);
        }

        public DataTable LoadAgelglotMedibData(int medibId)
        {
            AgelelglotMedibEntity AgelglotMedibEntitiy = new AgelelglotMedibEntity();
            return AgelglotMedibEntitiy.LoadAgelglotMedibData(medibId);
        }
    }
}
