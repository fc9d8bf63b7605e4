/*
 * Forwards Agelglot Zerf operations to AgelglotZerfEntity, one new entity per call. Besides list
 * and single loads, save, update and a name uniqueness check, it offers two lookups that map a
 * value to a string and a name to an id. Results come back unchanged, so a name or value with no
 * match returns whatever the entity gives.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntity;

namespace ZENNORIA.RegistrationController
{
    public class AgelglotZerfController
    {
        public DataTable LoadAgelglotZerfData()
        {
            AgelglotZerfEntity AgelglotZerfEntitiy = new AgelglotZerfEntity();
            return AgelglotZerfEntitiy.LoadAgelglotZerfData();
        }

        /// <summary>
        /// The lowercase z in SaveAgelgilotzerfData matches the entity method it calls, so this
        /// spelling must be used.
        /// </summary>
        public bool SaveAgelgilotzerfData(Dictionary<string,string> agelglotZerfData)
        {
            AgelglotZerfEntity AgelglotZerfEntitiy = new AgelglotZerfEntity();
            return AgelglotZerfEntitiy.SaveAgelgilotzerfData(agelglotZerfData);
        }

        public bool UpdateAgelgilotZerfData(Dictionary<string, string> updatedAgelglotZerf)
        {
            AgelglotZerfEntity AgelglotZerfEntitiy = new AgelglotZerfEntity();
            return AgelglotZerfEntitiy.UpdateAgelgilotZerfData(updatedAgelglotZerf);
        }

        public DataTable LoadAgelglotZerfData(int id)
        {
            AgelglotZerfEntity AgelglotZerfEntitiy = new AgelglotZerfEntity();
            return AgelglotZerfEntitiy.LoadAgelglotZerfData(id);
        }

        public bool IsGivenDataUnique(string name)
        {
            AgelglotZerfEntity AgelglotZerfEntitiy = new AgelglotZerfEntity();
            return AgelglotZerfEntitiy.IsGivenDataUnique(name);
        }

        /// <summary>
        /// Maps an int value to a string through the entity, and hands any null or empty result
        /// straight to the caller.
        /// </summary>
        public string GetSiraZerfByValue(int value)
        {
            AgelglotZerfEntity AgelglotZerfEntitiy = new AgelglotZerfEntity();
            return AgelglotZerfEntitiy.GetSiraZerfByValue(value);
        }

        /// <summary>
        /// Works in the other direction, from name to an int id, and returns that id as is with no
        /// default applied here.
        /// </summary>
        public int GetIdByName(string name)
        {
            AgelglotZerfEntity AgelglotZerfEntitiy = new AgelglotZerfEntity();
            return AgelglotZerfEntitiy.GetIdByName(name);
        }
    }
}
